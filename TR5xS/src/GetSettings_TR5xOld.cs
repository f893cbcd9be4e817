/*
 * Provides a settings-read handler for old TR5x units that always returns false with the
 * DIFCODE_COM_ERROR message.
 */
using System;
using Td5xFibCom_CS.dll.Td5xCom;



namespace TR5xS
{
	class GetSettings_TR5xOld : GetSettingsBase
    {
        public GetSettings_TR5xOld(Form1 f) : base(f) { }
  
		public override Boolean GetRecSettingsClick(ref String mesStr)
        {
            Boolean ret = false;
            mesStr = TR5xS.Properties.Message.DIFCODE_COM_ERROR;

            return ret;
        }

         
    }
}

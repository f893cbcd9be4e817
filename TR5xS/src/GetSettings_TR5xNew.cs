/*
 * Reads the recording settings of a new-type TR5x device and shows them on the form.
 * GetRecSettingsClick tries up to twice, with fresh request and port objects each time. On success
 * it also reads the IrDA setting, stores the header in m_gInfo, displays it converted to the
 * common form and applies the IrDA setting to the controls. mesStr gets COM_END only on success
 * and is left as passed otherwise.
 */
using TR5xS.Properties;
using Td5xFibCom_CS.dll.Td5xCom;

namespace TR5xS
{
    public class GetSettings_TR5xNew : GetSettingsBase
    {
        public GetSettings_TR5xNew(Form1 f)
            : base(f)
        {
            _dispsettings = new DispSettings_TR5xNew(f);
        }

        public override bool GetRecSettingsClick(ref string mesStr)
        {
            bool funcFlag = false;
            const int QUANTITY_OF_COM_RETRY = 2;

            for (int i = 0; i < QUANTITY_OF_COM_RETRY; i++)
            {
                CGet5sHeader_Data m_ghd5SData = new CGet5sHeader_Data();
                CSet5sHeader_Data m_shd5SData = new CSet5sHeader_Data();
                CGet5iIrDA_Data irdaSt = new CGet5iIrDA_Data();

                var com = new Com_Wrapper(_form.selectMInfo.sComPortKind_prp);

                if (funcFlag = com.Get5sHeader_FibCom(m_shd5SData, m_ghd5SData, true))
                {
                    com.Get5iIrDAEnable_FibCom(irdaSt);
                    m_gInfo.SetHeaderInfo_TR5S(m_ghd5SData);
                    _dispsettings.DispSettings(_form.hFunc.ChgHeaderData_TR5SToALL(m_ghd5SData));
                    _form.SetIrDASettings_ToCnt(irdaSt.IrdaSetting);
                }

                if (funcFlag)
                {
                    break;
                }
            }
            if (funcFlag)
            {
                mesStr = Message.COM_END;
            }

            return funcFlag;

        }
    }
}

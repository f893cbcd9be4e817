/*
 * Reads a logger's raw data block through Com_Wrapper, choosing the call and the conversion by the
 * series code, and turns the reply into the common CGetAll5RawData_Data form. The constructor does
 * the whole exchange before it returns. It builds the wrapper for the selected port kind, runs the
 * read, then passes the result to the callback. Each series branch makes at most two attempts and
 * stops at the first success.
 */
using System;
using System.Threading;
using Td5xFibCom_CS.dll.Td5xCom;

namespace TR5xS
{
	public class ComGetRawData
	{
        /// <summary>
        /// Supplies the port kind used when the constructor builds the wrapper.
        /// </summary>
        private SelectMachineKind selectMInfo = SelectMachineKind.GetInstance();

		public delegate void ComGetRawDataDelegate(CGetAll5RawData_Data grawData);
		private ComGetRawDataDelegate m_FinishDelegate;

		private CSetAll5RawData_Data m_srawData;
		private CGetAll5RawData_Data m_grawData;

        private Com_Wrapper _com_wrap;

        private ComCodeSelect com = ComCodeSelect.GetInstance();
        private CGetAll5HeaderFunc hFunc = new CGetAll5HeaderFunc();
        private CSetAll5HeaderFunc shFunc = new CSetAll5HeaderFunc();

		public ComGetRawData(ComGetRawDataDelegate d, CSetAll5RawData_Data srawData, bool portFlag)
		{
			_com_wrap = new Com_Wrapper(selectMInfo.sComPortKind_prp);
			m_FinishDelegate = d;
			m_srawData = srawData;
			m_grawData = new CGetAll5RawData_Data();
			Dll_GetRawData(portFlag);
			// Called whether or not the read succeeded; after two failed attempts it receives the
			// conversion of the second reply.
			m_FinishDelegate(m_grawData);
		}

		//RTR-5x、TR-5x、TR-5xSのRawデータ取得
		private Boolean Dll_GetRawData(bool portFlag)
		{
			Boolean ret = false;
			Boolean IDCodecheckFlag = true;
			if (com.GetSeriesCode() == MachineKind.RTR5x)
			{
				for (int i = 0; i < 2; i++)
				{
					CGetR5RawData_Data Graw = new CGetR5RawData_Data();
					CSetR5RawData_Data Sraw = shFunc.GetRawDataInfo_RTR5(m_srawData);
					ret = _com_wrap.GetR5RawData_FibCom(Sraw, Graw, IDCodecheckFlag, portFlag);
					m_grawData = hFunc.ChgRawData_RTR5ToALL( Graw );
					if (ret)
					{
						break;
					}
					// Cleared after a failed attempt, so the retry in the RTR5x and TR5xS branches
					// passes false.
					IDCodecheckFlag = false;
				}
			}
            else if (com.GetSeriesCode() == MachineKind.TR5xS)
            {
                for (int i = 0; i < 2; i++)
                {
                    // Waits 100 ms before every TR5xS attempt, including the first.
                    Thread.Sleep(100);
                    CGet5sRawData_Data Graw = new CGet5sRawData_Data();
                    CSet5sRawData_Data Sraw = shFunc.GetRawDataInfo_TR5S(m_srawData);
                    ret = _com_wrap.Get5sRawData_FibCom(Sraw, Graw, IDCodecheckFlag, portFlag);
                    m_grawData = hFunc.ChgRawData_TR5SToALL(Graw);
                    if (ret)
                    {
                        break;
                    }
                    IDCodecheckFlag = false;
                }
            }
            else if (com.GetSeriesCode() == MachineKind.TR5x)
            {
                for (int i = 0; i < 2; i++)
                {
                    CGet5RawData_Data Graw = new CGet5RawData_Data();
                    CSet5RawData_Data Sraw = shFunc.GetRawDataInfo_TR5(m_srawData);
                    // BlockNum is copied from the request again after the conversion.
                    Sraw.BlockNum = m_srawData.BlockNum;
                    ret = _com_wrap.Get5RecRawData_FibCom(Sraw, Graw );
                    m_grawData = hFunc.ChgRawData_TR5ToALL(Graw);
                    if (ret)
                    {
                        break;
                    }
                    IDCodecheckFlag = false;
                }
            }
			// False when no attempt succeeded or when the series code matches none of the three
			// branches.
			return ret;
		}
	}
}

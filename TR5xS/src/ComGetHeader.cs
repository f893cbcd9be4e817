/*
 * Reads the recording header from the device of the selected series and hands it to the caller's
 * delegate before the constructor returns. The constructor makes the port wrapper, runs
 * Dll_GetHeader and then invokes the delegate with m_ghdData whether or not the read worked. On
 * failure the delegate gets the empty object made in the constructor. Each series reads its own
 * header type and converts it to the common CGetAll5Header_Data.
 */
using System;

using System.Windows.Forms;



using Td5xFibCom_CS.dll.Td5xCom;

namespace TR5xS
{
	/// <summary>
	/// ComGetHeader の概要の説明です。
	/// </summary>
	public class ComGetHeader
	{

		#region 委譲デリゲートの定義

		public delegate void ComGetHeaderDelegate(CGetAll5Header_Data ghdData);

		#endregion

		#region 引数の定義

		private delegate void MsgBoxDelegate(string msg, IWin32Window owner);

		private ComGetHeaderDelegate m_FinishDelegate;

		private CSetAll5Header_Data m_shdData;

		private CGetAll5Header_Data m_ghdData;

		private Com_Wrapper _com_wrap;
		private CGetAll5HeaderFunc hFunc = new CGetAll5HeaderFunc();

		private CSetAll5HeaderFunc shFunc = new CSetAll5HeaderFunc();

		#endregion
		
		private SelectMachineKind selectMInfo = SelectMachineKind.GetInstance();

		private ComCodeSelect com = ComCodeSelect.GetInstance();

        /// <summary>
		/// 機種シリーズに応じてヘッダデータを取得し、結果をデリゲートへ渡す
        /// </summary>
        /// <param name="d"></param>
        /// <param name="shdData"></param>

		public ComGetHeader(ComGetHeaderDelegate d , CSetAll5Header_Data shdData)
		{
			_com_wrap = new Com_Wrapper(selectMInfo.sComPortKind_prp);

			#region 引数等の初期化

			m_FinishDelegate = d;

			m_shdData = shdData;
			m_ghdData = new CGetAll5Header_Data();

			#endregion

			Dll_GetHeader();

			m_FinishDelegate.Invoke(m_ghdData);
		}

		private bool Dll_GetHeader()
		{
			bool ret = false;
		
            // Stored before any traffic; CmnFuncRecGetData.CalcRecStartTime counts back from this
            // time when the header gives no usable start.
            UTCTime.GetInstance().startTime = DateTime.UtcNow;

            if (com.GetSeriesCode() == MachineKind.TR5x)
            {
                CGet5HeaderData_Data m_5ghdData = new CGet5HeaderData_Data();
                CSetR5Header_Data shd5SData = new CSetR5Header_Data();

                if (ret = _com_wrap.Get5RecHeaderData_FibCom(m_5ghdData))
                {
                    m_ghdData = hFunc.ChgHeaderData_TR5ToALL(m_5ghdData);
                }

            }
            else if (com.GetSeriesCode() == MachineKind.TR5xS)
            {
            	// Makes up to two attempts, rebuilding the request from m_shdData each time, and
            	// stops at the first success.
            	for (int i = 0; i < 2; i++)
            	{
					CGet5sHeader_Data m_ghd5SData = new CGet5sHeader_Data();
					CSet5sHeader_Data m_shd5SData = shFunc.GetHeaderInfo_TR5S(m_shdData);

					if (ret = _com_wrap.Get5sHeaderData_FibCom(m_shd5SData , m_ghd5SData))
					{
						// The start time is corrected by ComBaseFunc.GetPulseRecStartTime, from
						// the channel type and the interval, before the header is converted.
						m_ghd5SData.RecStartTime = ComBaseFunc.GetPulseRecStartTime(
																			m_ghd5SData.chType1,
																			m_ghd5SData.Interval,
																			m_ghd5SData.RecStartTime);

						m_ghdData = hFunc.ChgHeaderData_TR5SToALL(m_ghd5SData);
					}

					if (ret)
					{
						break;
					}
            	}

            }
            else if (com.GetSeriesCode() == MachineKind.RTR5x)
			{
				CGetR5Header_Data m_grhData = new CGetR5Header_Data();     //CGetDataのインスタンスを生成

                CSetR5Header_Data shdRData = shFunc.GetHeaderInfo_RTR5(m_shdData);      //--CSetAll5Header_Data→CSetR5Header_Dataへ

				if (ret = _com_wrap.GetR5Header_FibCom(shdRData, m_grhData , true))        //--CSetR5Header_Data→CGetR5Header_DataヘッダデータのGet
				{
					m_ghdData = hFunc.ChgHeaderData_RTR5ToALL(m_grhData);      //--CGetR5Header_Data→CGetAll5Header_Dataの変換          

				}
			}

			// Only the TR5x, TR5xS and RTR5x series can succeed; any other series leaves ret
			// false. The constructor ignores this value.
			return ret;
		}
	}
}

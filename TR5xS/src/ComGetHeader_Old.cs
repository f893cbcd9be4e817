/*
 * Reads a TR5x header synchronously in its constructor and passes both the request and the result
 * to the delegate. The delegate is called even if the read fails, with whatever the read left in
 * the new header object. DataGetCmd_Old drives it this way and then uses the same request for the
 * raw data.
 */
using System;

using System.Windows.Forms;

using Td5xFibCom_CS.dll.Td5xCom;

namespace TR5xS
{
	/// <summary>
	/// ComGetHeader の概要の説明です。
	/// </summary>
	public class ComGetHeader_Old : Control
	{
		#region 委譲デリゲートの定義

		public delegate void ComGetHeaderDelegate(Td5xFibCom_CS.dll.Td5xCom.CSet5RawData_Data  srawData , Td5xFibCom_CS.dll.Td5xCom.CGet5HeaderData_Data ghdData);
        #endregion 委譲デリゲートの定義

        #region 引数の定義
        private ComGetHeaderDelegate m_FinishDelegate;

        private Td5xFibCom_CS.dll.Td5xCom.CSet5RawData_Data m_sRawData;
        private Td5xFibCom_CS.dll.Td5xCom.CGet5HeaderData_Data m_ghdData;


        private SelectMachineKind selectMInfo = SelectMachineKind.GetInstance();

        private Com_Wrapper _com_wrap;

        #endregion     
        
        /// <summary>
        /// ヘッダデータを取得し、結果をデリゲートへ渡す
        /// </summary>
        /// <param name="d"></param>
        /// <param name="sRawData"></param>

        public ComGetHeader_Old(ComGetHeaderDelegate d , Td5xFibCom_CS.dll.Td5xCom.CSet5RawData_Data sRawData)
        {
            _com_wrap = new Com_Wrapper(selectMInfo.sComPortKind_prp);

            #region 引数等の初期化

            m_FinishDelegate = d;

            m_sRawData    = sRawData;
            m_ghdData     = new CGet5HeaderData_Data();

            #endregion 引数等の初期化


            // Base time that CmnFuncRecGetData counts back from when the header holds no usable
            // start time.
            UTCTime.GetInstance().startTime = DateTime.UtcNow;

            // The result of the read is not checked.
            _com_wrap.Get5HeaderData_FibCom(m_sRawData , m_ghdData);

            m_FinishDelegate.Invoke(m_sRawData , m_ghdData);

        }
        
	}
}

/*
 * Fetches the TR5x recording data for a given request and hands it to a delegate before the
 * constructor returns, converted to the common CGetAll5RawData_Data form. DataGetCmd_Old creates
 * it from its header callback and passes the same request object that was used for the header.
 */
using Td5xFibCom_CS.dll.Td5xCom;

namespace TR5xS
{
    /// <summary>
    /// ComGetRawData の概要の説明です
    /// </summary>
    public class ComGetRawData_Old
    {
        #region 委譲デリゲートの定義

        public delegate void ComGetRawDataDelegate(CGetAll5RawData_Data grawData);

        #endregion 委譲デリゲートの定義

        #region 引数の定義

        private ComGetRawDataDelegate m_FinishDelegate;

        private Td5xFibCom_CS.dll.Td5xCom.CSet5RawData_Data m_srawData;
        private CGetAll5RawData_Data                        m_grawData;

        private SelectMachineKind selectMInfo = SelectMachineKind.GetInstance();

        private Com_Wrapper _com_wrap;

        private CGetAll5HeaderFunc hFunc = new CGetAll5HeaderFunc();

        #endregion 引数の定義

        /// <summary>
        /// 機種毎にファイルを取得する
        /// </summary>
        /// <param name="d"></param>
        /// <param name="srawData"></param>

        public ComGetRawData_Old(ComGetRawDataDelegate d, Td5xFibCom_CS.dll.Td5xCom.CSet5RawData_Data srawData)
        {
            _com_wrap = new Com_Wrapper(selectMInfo.sComPortKind_prp);

            #region 引数等の初期化

            m_FinishDelegate = d;
            m_srawData = srawData;
            m_grawData = new CGetAll5RawData_Data();

            #endregion 引数等の初期化

            Dll_GetRawData();

            m_FinishDelegate.Invoke(m_grawData);
        }

        #region ファイル取得

        /// <summary>
        /// ファイルを取得するDLLを使用する
        /// </summary>
        private bool Dll_GetRawData()
        {
            bool ret = false;
            Td5xFibCom_CS.dll.Td5xCom.CGet5RawData_Data getTR51;

            getTR51 = new Td5xFibCom_CS.dll.Td5xCom.CGet5RawData_Data();

            ret = _com_wrap.Get5RecRawData_FibCom(m_srawData, getTR51);

            m_grawData = hFunc.ChgRawData_TR5ToALL(getTR51);
            return ret;
        }

        #endregion ファイル取得
    }
}

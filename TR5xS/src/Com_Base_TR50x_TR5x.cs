/*
 * Asks a device reached through a Com_Wrapper of the given port kind for its model.
 * GetMachineCode() maps the model-code reply to a ComMachineKind. The ref overload reads current
 * data first and calls GetMachineCode() only when that data carries model byte 0.
 */
using Td5xFibCom_CS.dll.Td5xCom;

namespace TR5xS
{
    /// <summary>
    /// TR50xｖ1.1以下仕様通信基底クラス
    /// </summary>
    internal class Com_Base_TR50x_TR5x
    {
        private Com_Wrapper com_wrap;

        public Com_Base_TR50x_TR5x(ComPortKind pk)
        {
            com_wrap = new Com_Wrapper(pk);
        }
        /// <summary>
        /// 簡易手動選択時に機種判定用
        /// </summary>
        /// <param name="mCode">機種コード</param>
        /// <returns>選択された機種を無視した機種</returns>
        public ComMachineKind GetMachineCode(ref byte mCode)
        {
            CGet5NowData_Data g = new CGet5NowData_Data();
            ComMachineKind mk = ComMachineKind.NoCode;
            if (com_wrap.Get5NowData_FibCom(g))
            {
                mCode = g.mCodeData;
                // Only a zero model byte leads on to the code query. A nonzero byte is passed out
                // through mCode while the result stays NoCode, as it also does when the first read
                // fails.
                if (g.mCodeData == 0)
                {
                    mk = GetMachineCode();
                }
            }
            return mk;
        }

        /// <summary>
        /// 通信ポートを使用して機種判定を行う
        /// </summary>
        /// <returns>機種判定情報</returns>
        public ComMachineKind GetMachineCode()
        {
            CGet5Code_Data g = new CGet5Code_Data();
            ComMachineKind mk = ComMachineKind.NoCode;
            if (com_wrap.Get5Code_FibCom(g))
            {
                mk = ComBaseFunc.GetMachineKind_FromCode_TR5x(g.m_5Code);
            }
            return mk;
        }
    }
}

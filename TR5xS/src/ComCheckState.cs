namespace TR5xS
{
    /// <summary>
    /// 通信ポート状態　省略型　宣言変数群
    /// </summary>
    public class ComCheckState
    {
        /// <summary>
        /// ポート状態
        /// </summary>
        public ComPortKind pKind;
        /// <summary>
        /// 通信記録計インジケータ
        /// </summary>
        public ComMachineKind mComKind;
        /// <summary>
        /// 記録状態
        /// </summary>
        public ComCommandState cmdState;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ComCheckState()
        {
            // All three fields start at their "none" values, so a state that was never updated can
            // be told apart from a real port or command.
            pKind = ComPortKind.NoPort;
            cmdState = ComCommandState.NoCommand;
            mComKind = ComMachineKind.NoCode;
        }
    }
}

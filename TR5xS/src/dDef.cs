namespace TR5xS
{
    /// <summary>
    /// 固定ディメンジョンＵＩ用
    /// </summary>
    public class dDef : dDef_Common
    {
        #region　定数
        /// <summary>
        /// 初期ウィンドウサイズ
        /// </summary>
        public const int DefWindowSizeW = 740;
        /// <summary>
        /// 初期ウィンドウサイズ
        /// </summary>
        public const int DefWindowSizeH = 560;

        /// <summary>
        /// 通常のタブコントロールサイズ
        /// </summary>
        public const int MainTabSizeW = 492;
        /// <summary>
        /// 通常のタブコントロールサイズ
        /// </summary>
        public const int MaintabSizeH = 390;

        #endregion
    }
}

namespace TR5xS
{
    /// <summary>
    /// 記録開始タブのHelp (全機種共通)
    /// </summary>
    public class RecStartHelpBase
    {
        public RecStartHelpBase()
        {
        }

        /// <summary>
        /// 記録開始のHelpページを表示する
        /// </summary>
        public virtual void DispHelp()
        {
            new MyHelpChm(Properties.HelpHtml.RecStart, true);
        }
    }
}

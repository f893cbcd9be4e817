/*
 * Sets which items on the main form's menu strip are shown or usable, depending on the machine
 * kind. MenuBase keeps the form and gives subclasses a shared visibility reset. Each subclass
 * overrides SetControlState_Menu: it runs that reset first, then turns back on the items its kind
 * needs. Menu_RVR52x shows two more graph items, while Menu_TR5xOld keeps only the reset.
 * SetControlStat_TR50C_MenuEnable is separate: it reads the port kind from the SelectMachineKind
 * singleton.
 */
namespace TR5xS
{
    /// <summary>
    /// メニュー表示基底クラス
    /// </summary>
    public class MenuBase
    {
        protected Form1 _form;

        public MenuBase(Form1 f)
        {
            this._form = f;
        }
        /// <summary>
        /// 各機種毎にメニュー画面表示設定する
        /// </summary>
        public virtual void SetControlState_Menu()
        {
        }

        /// <summary>
        /// 全機器共通メニュー画面表示設定する
        /// </summary>
        protected void SetControlState_AllMenu_VisibleFalse()
        {
            // The OpenGraph item is the one item left visible. Every other item listed here,
            // separators included, is hidden, so each subclass starts from the same baseline.
            this._form.OpenGraph_Menu_Strip.Visible = true;
            this._form.OpenGraphM_Menu_Strip.Visible = false;
            this._form.OpenGraphE_Menu_Strip.Visible = false;
            this._form.RemoteRegist_Menu_Strip.Visible = false;
            this._form.toolStripSeparator3.Visible = false;

            this._form.Adjustment_Menu_Strip.Visible = false;
            this._form.ArmSet_Menu_Strip.Visible = false;
            this._form.LCDDisplay_Menu_Strip.Visible = false;
            this._form.SensorSet_Menu_Strip.Visible = false;
            this._form.IrdaSet_IToolStripMenuItem.Visible = false;
            this._form.toolStripSeparator4.Visible = false;

            this._form.ChgScale_CToolStripMenuItem.Visible = false;
        }
        /// <summary>
        /// TR50C用共通メニュー画面表示設定する
        /// </summary>
        protected void SetControlStat_TR50C_MenuEnable()
        {
            // Any recorded port kind other than NoPort enables the adjustment, arm and IrDA items.
            // With NoPort they are disabled, and their Visible state is not changed here.
            bool offFlg = (SelectMachineKind.GetInstance().sComPortKind_prp == ComPortKind.NoPort ? false : true);
            this._form.Adjustment_Menu_Strip.Enabled = offFlg;
            this._form.ArmSet_Menu_Strip.Enabled = offFlg;
            this._form.IrdaSet_IToolStripMenuItem.Enabled = offFlg;

        }
    }

    public class Menu_RVR52x : MenuBase
    {
        public Menu_RVR52x(Form1 f)
            : base(f)
        {
        }

        public override void SetControlState_Menu()
        {
            // The reset has to run first, because running it after the next two lines would hide
            // them again.
            base.SetControlState_AllMenu_VisibleFalse();

            this._form.OpenGraphM_Menu_Strip.Visible = true;
            this._form.OpenGraphE_Menu_Strip.Visible = true;

        }
    }

    public class Menu_TR5xOld : MenuBase
    {
        //共通メニュー制御
        public Menu_TR5xOld(Form1 f)
            : base(f)
        {
        }

        public override void SetControlState_Menu()
        {
            base.SetControlState_AllMenu_VisibleFalse();
        }
    }
}

/*
 * Menu setup for newer TR5x devices. The base class leaves SetControlState_Menu empty, and the
 * TR5xi subclass overrides it to reset all menus, then show the separator, adjustment, alarm and
 * infrared-settings items and apply the TR50C enable states.
 */
using TR5xS.Properties;   //リソース()

using Td5xFibCom_CS.dll.Td5xCom;


namespace TR5xS
{
    public class Menu_TR5xNew : MenuBase
    {
        public Menu_TR5xNew(Form1 f)
            : base(f)
        {

        }

        protected void SetMenu_TR5xNew()
        {
            SetControlState_AllMenu_VisibleFalse();
            _form.toolStripSeparator3.Visible = true;
            _form.Adjustment_Menu_Strip.Visible = true;
            _form.ArmSet_Menu_Strip.Visible = true;   //RD用

            _form.IrdaSet_IToolStripMenuItem.Visible = true;  //赤外線設定
            SetControlStat_TR50C_MenuEnable();
        }

        public override void SetControlState_Menu()
        {
        }
    }

    public class Menu_TR5xi : Menu_TR5xNew
    {
        public Menu_TR5xi(Form1 f)
            : base(f)
        {

        }

        public override void SetControlState_Menu()
        {
            SetMenu_TR5xNew();

        }
    }
}

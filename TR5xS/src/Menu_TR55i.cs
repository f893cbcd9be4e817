/*
 * Menu setup for TR55i models. It applies the TR5xNew menu state, then also shows the scale-change
 * item, both graph menu entries and a separator.
 */
using System.Windows.Forms;

namespace TR5xS
{
    public class Menu_TR55i : Menu_TR5xNew
    {
        public Menu_TR55i(Form1 f) : base(f)
        {
        }

        public override void SetControlState_Menu()
        {
            SetMenu_TR5xNew();
            _form.toolStripSeparator4.Visible = true;
            _form.ChgScale_CToolStripMenuItem.Visible = true;
            _form.OpenGraph_Menu_Strip.Visible = true;
            _form.OpenGraphM_Menu_Strip.Visible = true;
        }
    }
}

/*
 * Base for the newer display variants. After the base constructor runs, this constructor disables
 * AllWarnTimeBtn, AllRecStDetailSettings, Adjustment_Menu_Strip, ArmSet_Menu_Strip and
 * IrdaSet_IToolStripMenuItem when the selected port kind is TR50C. For other port kinds their
 * Enabled state is left unchanged, and nothing here turns them back on.
 */
using System.Windows.Forms;
using System.Xml.Serialization;

namespace TR5xS {
    class DispForm_TR5xNew : DispFormBase {
        public DispForm_TR5xNew( Form1 f ) : base( f ) {
            SetInvisibleTR5xNewFuncWithTR50C();
        }

        protected void SetInvisibleTR5xNewFuncWithTR50C() {
            if ( _form.selectMInfo.sComPortKind_prp == ComPortKind.TR50C )
            {
                _form.AllWarnTimeBtn.Enabled = false;
                _form.AllRecStDetailSettings.Enabled = false;
                _form.Adjustment_Menu_Strip.Enabled = false;
                _form.ArmSet_Menu_Strip.Enabled = false;
                _form.IrdaSet_IToolStripMenuItem.Enabled = false;
            }

        }
    }
}

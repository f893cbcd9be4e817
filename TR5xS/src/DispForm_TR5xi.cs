/*
 * Builds on DispForm_TR5xNew, so the TR50C restriction applies here too. The window title comes
 * from APLNAME_5i_TEXT. DispRecStartPanel shows TR5S_01_Panel at the position of Base_01_Panel and
 * TR5xi_panel at the position of Base_RVR52_Panel, shows the stop, get-settings and detail buttons
 * with the detail caption from RecStartWarnBtn, and shows UnitNamgeGroupBox.
 */
using System.Text;
using System.Windows.Forms;

namespace TR5xS {
    class DispForm_TR5xi : DispForm_TR5xNew
    {

        public DispForm_TR5xi( Form1 f ) : base( f ) { }

        public override void SetFormDisp() {
            _form.Text = MyResources.GetString( "APLNAME_5i_TEXT" );
        }

        public override void DispRecStartPanel() {
            _form.TR5xi_panel.Visible = true;

            _form.TR5S_01_Panel.Visible = true;
            _form.TR5S_01_Panel.Location = _form.Base_01_Panel.Location;
            _form.AllRecStGetSettingsBtn.Visible = true;
            _form.AllRecStStopBtn.Visible = true;
            _form.AllRecStDetailSettings.Visible = true;
            _form.AllRecStDetailSettings.Text = MyResources.GetString( "RecStartWarnBtn" );

            _form.TR5xi_panel.Location = _form.Base_RVR52_Panel.Location;
            _form.UnitNamgeGroupBox.Visible = true;
        }
    }
}

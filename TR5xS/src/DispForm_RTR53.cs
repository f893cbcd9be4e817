/*
 * Sets the window title from the resource APLNAME_R53_TEXT and lays out the recording-start area.
 * RTR51_RegInfo_panel is shown at the position of Base_01_Panel, the stop, get-settings and detail
 * buttons are shown, and the detail button takes its caption from RecStartDetailBtn.
 */
using System.Text;
using System.Windows.Forms;

namespace TR5xS {
    class DispForm_RTR53 : DispFormBase
    {

        public DispForm_RTR53( Form1 f ) : base( f ) { }

        
        public override void SetFormDisp() {
            _form.Text = MyResources.GetString( "APLNAME_R53_TEXT" );
        }

        public override void DispRecStartPanel() {
            _form.RTR51_RegInfo_panel.Visible = true;
            _form.RTR51_RegInfo_panel.Location = _form.Base_01_Panel.Location;

            _form.AllRecStStopBtn.Visible = true;
            _form.AllRecStGetSettingsBtn.Visible = true;
            _form.AllRecStDetailSettings.Visible = true;
            _form.AllRecStDetailSettings.Text = MyResources.GetString( "RecStartDetailBtn" );
        }

    }
}

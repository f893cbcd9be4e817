/*
 * Adjusts the main form for TR5xS: it sets the window title and, on the recording-start tab, swaps
 * in the TR5S panel and shows the bulk action buttons.
 */
namespace TR5xS {
    internal class DispForm_TR5xS : DispForm_TR5xNew {
        public DispForm_TR5xS(Form1 f)
            : base(f) {
        }

        public override void SetFormDisp() {
            _form.Text = MyResources.GetString("APLNAME_5S_TEXT");
        }

        public override void DispRecStartPanel() {
            _form.TR5xi_panel.Visible = false;
            _form.TR5S_01_Panel.Visible = true;
            // The TR5S panel takes the position of Base_01_Panel, so it appears in that slot in
            // place of the hidden TR5xi panel.
            _form.TR5S_01_Panel.Location = _form.Base_01_Panel.Location;

            _form.AllRecStGetSettingsBtn.Visible = true;
            _form.AllRecStStopBtn.Visible = true;
            _form.AllRecStDetailSettings.Visible = true;

            _form.AllRecStDetailSettings.Text = MyResources.GetString("RecStartWarnBtn");
            // 通信可能の場合のみ詳細設定を有効かする２０１４＿０３０４
            // (&=: a TR50C port keeps it disabled, as the base constructor set it)
            _form.AllRecStDetailSettings.Enabled &= (_form.selectMInfo.sComPortKind_prp != ComPortKind.NoPort);
        }
    }
}

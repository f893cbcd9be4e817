/*
 * Only sets the main window title to the APLNAME_DUMMY resource text.
 */
namespace TR5xS {
    internal class DispForm_Dummy : DispFormBase {
        public DispForm_Dummy(Form1 f) : base(f) {
        }

        public override void SetFormDisp() {
            _form.Text = MyResources.GetString("APLNAME_DUMMY");
        }
    }
}

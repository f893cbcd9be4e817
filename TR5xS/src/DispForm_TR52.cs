/*
 * Sets the main form's title from resources and selects the machine name entry at index 2.
 */
namespace TR5xS
{
    internal class DispForm_TR52 : DispForm_TR5xOld
    {
        public DispForm_TR52(Form1 f) : base(f)
        {
        }


        public override void SetFormDisp()
        {
            _form.Text = MyResources.GetString("APLNAME_5_TEXT");
            _form.MachineName_ComboBox.SelectedIndex = 2;
        }
    }
}

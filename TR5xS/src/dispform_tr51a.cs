/*
 * Sets the main form's title from the APLNAME_5_TEXT resource and selects entry index 1 in its
 * machine-name combo box.
 */
using System.Text;
using System.Windows.Forms;
using System.Resources;
using Td5xFibCom_CS.dll.Td5xCom;

namespace TR5xS
{
    class DispForm_TR51A:DispForm_TR5xOld
    {
        public DispForm_TR51A(Form1 f)
            : base(f)
        {
        }

        public override void SetFormDisp()
        {
            this._form.Text = MyResources.GetString("APLNAME_5_TEXT");
            this._form.MachineName_ComboBox.SelectedIndex = 1;
        }
    }
}

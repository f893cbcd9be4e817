/*
 * Settings display for older TR5x units. It changes only how a stored interval selects a combo
 * entry.
 */
namespace TR5xS {
    public class DispSettings_TR5xOld : DispSettingsBase {
        public DispSettings_TR5xOld(Form1 f)
            : base(f) {
        }

        public override void SetRecIntvl_ToCnt() {
            var xPos = 0;
            xPos = m_Intvl.GetCombNum_old(m_gInfo.Interval_prp);
            // A position outside the list, such as -1, leaves the current selection as it was.
            if (0 <= xPos && xPos < _form.RecIntvlComboBox.Items.Count) {
                _form.RecIntvlComboBox.SelectedIndex = xPos;
            }
        }
    }
}

/*
 * Settings display for TR55i that keeps DispSettingsBase behavior unchanged.
 */
namespace TR5xS {
    public class DispSettings_TR55i : DispSettingsBase {
        public DispSettings_TR55i(Form1 f) : base(f) {
        }
    }
}

/*
 * Settings display for TR5xi that inherits all DispSettingsBase behavior unchanged.
 */
namespace TR5xS {
    public class DispSettings_TR5xi : DispSettingsBase {
        public DispSettings_TR5xi(Form1 f)
            : base(f) {
        }
    }
}

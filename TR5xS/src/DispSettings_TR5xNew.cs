/*
 * Uses every DispSettingsBase setter unchanged; only a constructor is declared.
 */
using System.Windows.Forms;

namespace TR5xS {
    public class DispSettings_TR5xNew : DispSettingsBase {

        public DispSettings_TR5xNew( Form1 f ) : base( f ) {
        }
    }
}

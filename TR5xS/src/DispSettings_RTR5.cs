/*
 * A settings display for RTR5 that keeps DispSettingsBase behaviour unchanged.
 */
using System.Windows.Forms;


namespace TR5xS
{
    public class DispSettings_RTR5 : DispSettingsBase
    {
        public DispSettings_RTR5(Form1 f)
            : base(f)
        {
        }

    }
}

/*
 * Adds nothing to RecStartHelpBase; only a constructor is declared.
 */
using System.Windows.Forms;

namespace TR5xS
{
    public class RecStartHelp_RVR5 : RecStartHelpBase
    {

        public RecStartHelp_RVR5() : base()
        {
        }


    }
}

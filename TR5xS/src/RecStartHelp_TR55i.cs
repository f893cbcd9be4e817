/*
 * TR-55i help class that relies entirely on the base class.
 */
using System.Windows.Forms;

namespace TR5xS
{
    /// <summary>
    /// 記録各社ヘルプ : TR_55i
    /// </summary>
    public class RecStartHelp_TR55i : RecStartHelpBase
    {
		public RecStartHelp_TR55i() : base()
		{
        }
    }
}

/*
 * Sends no command: RecStopClick reports success while handing back the DIFCODE_COM_ERROR message.
 */
using System.Windows.Forms;
using System.Xml.Serialization;

namespace  TR5xS
{
    public class RecStop_TR5xOld : RecStopBase
    {
        public override bool RecStopClick(ref string mesStr)
        {
            mesStr = Properties.Message.DIFCODE_COM_ERROR;
            return true;
        }
    }
}

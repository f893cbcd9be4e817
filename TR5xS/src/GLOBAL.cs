/*
 * Holds a shared lock object and a message-box callback signature.
 */
using System.Windows.Forms;

namespace TR5xS
{
    public static class GLOBAL
    {
        public static object myLock;
    }

    internal delegate void MsgBoxDelegate(string msg, IWin32Window owner, bool errflag);
}

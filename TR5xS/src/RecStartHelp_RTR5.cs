/*
 * Empty subclass of RecStartHelpBase; every member comes from that base.
 */
using System.Windows.Forms;
using Td5xFibCom_CS.dll.Td5xCom;

namespace TR5xS
{
    //中身はほぼ継承
    /// <summary>
    /// RTR5用Help関数一式
    /// </summary>
    public class RecStartHelp_RTR5 : RecStartHelpBase
    {
        public RecStartHelp_RTR5()
        {
        }
    }
}

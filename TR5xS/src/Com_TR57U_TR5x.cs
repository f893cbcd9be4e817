/*
 * Front for the RTR57U port. GetMachineCode writes a trace line to aaalog.txt and forwards to
 * Com_Base_TR57x_TR5x; the base's ref overload is not exposed here.
 */
using System.Windows.Forms;
using Td5xFibCom_CS.dll.Td5xCom;

namespace TR5xS {
    class Com_TR57U_TR5x {
        Com_Base_TR57x_TR5x _combase;

        public Com_TR57U_TR5x() {
            _combase = new Com_Base_TR57x_TR5x( ComPortKind.RTR57U );
        }

        public ComMachineKind GetMachineCode() {
            MyTrace.GetInstance().TraceToText( "aaalog.txt", "TR57U-TR5x GetMachineCode" );
            return _combase.GetMachineCode();
        }
    }
}

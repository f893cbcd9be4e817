/*
 * Front for the RTR57C port that forwards both GetMachineCode overloads to Com_Base_TR57x_TR5x.
 * Only the parameterless overload writes a trace line to aaalog.txt first; the ref overload passes
 * mCode and collectorID through.
 */
using System.Windows.Forms;
using Td5xFibCom_CS.dll.Td5xCom;

namespace TR5xS {
    class Com_TR57C_TR5x {
        Com_Base_TR57x_TR5x _combase;

        public Com_TR57C_TR5x() {
            _combase = new Com_Base_TR57x_TR5x( ComPortKind.RTR57C );
        }

        public ComMachineKind GetMachineCode( ref byte mCode, ref byte collectorID ) {
            return _combase.GetMachineCode( ref mCode, ref collectorID );
        }

        public ComMachineKind GetMachineCode() {
            MyTrace.GetInstance().TraceToText( "aaalog.txt", "TR57C-TR5xS GetMachineCode" );
            return _combase.GetMachineCode();
        }
    }
}

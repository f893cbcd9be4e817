/*
 * Front for the TR50U2 port. Each GetMachineCode overload writes a trace line to aaalog.txt and
 * then forwards to a Com_Base_TR50x_TR5x built for ComPortKind.TR50U2; the ref overload passes
 * mCode through.
 */
namespace TR5xS {
    class Com_TR50U2_TR5x {
        Com_Base_TR50x_TR5x _combase;

        public Com_TR50U2_TR5x() {
            _combase = new Com_Base_TR50x_TR5x(ComPortKind.TR50U2);
        }

        public ComMachineKind GetMachineCode( ref byte mCode) {
            MyTrace.GetInstance().TraceToText("aaalog.txt", "TR50U2-TR5x GetMachineCode(Code)");
            return _combase.GetMachineCode(ref mCode);
        }

        public ComMachineKind GetMachineCode() {
            MyTrace.GetInstance().TraceToText("aaalog.txt", "TR50U2-TR5x GetMachineCode");
            return _combase.GetMachineCode();
        }
    }
}

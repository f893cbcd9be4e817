/*
 * A thin TR50C front for the shared model-code reader. It builds a Com_Base_TR50x_TR5x for the
 * TR50C port kind, writes a trace line to aaalog.txt, and forwards each GetMachineCode call
 * unchanged.
 */
using Td5xFibCom_CS.dll.Td5xCom;

namespace TR5xS
{
    /// <summary>
    /// Com_TR50C_TR5x仕様通信クラス
    /// </summary>
    internal class Com_TR50C_TR5x
    {
        private Com_Base_TR50x_TR5x _combase;

        public Com_TR50C_TR5x()
        {
            _combase = new Com_Base_TR50x_TR5x(ComPortKind.TR50C);
        }
        public ComMachineKind GetMachineCode(ref byte mCode)
        {
            MyTrace.GetInstance().TraceToText("aaalog.txt", "TR50C-TR5x GetMachineCode(Code)");
            return _combase.GetMachineCode(ref mCode);
        }

        public ComMachineKind GetMachineCode()
        {
            MyTrace.GetInstance().TraceToText("aaalog.txt", "TR50C-TR5x GetMachineCode");
            return _combase.GetMachineCode();
        }
    }
}

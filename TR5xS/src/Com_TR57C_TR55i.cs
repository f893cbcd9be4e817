/*
 * Identifies a TR-55i reached through the RTR-57C port by delegating to the shared TR-57x base
 * class.
 */
using Td5xFibCom_CS.dll.Td5xCom;

namespace TR5xS
{
    class Com_TR57C_TR55i
    {
        private Com_Base_TR57x_TR55i _combase;
        public Com_TR57C_TR55i()
        {
            _combase = new Com_Base_TR57x_TR55i(ComPortKind.RTR57C);
        }

        public ComMachineKind GetMachineCode()
        {
            // A trace line is written before each identification attempt.
            MyTrace.GetInstance().TraceToText("aaalog.txt", "TR57C-TR55i GetMachineCode");
            return _combase.GetMachineCode();
        }
    }
}

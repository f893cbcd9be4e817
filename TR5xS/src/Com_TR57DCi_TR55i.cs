/*
 * Identifies a TR-55i reached through the TR-57DCi port by delegating to the shared TR-57x base
 * class, writing a trace line first.
 */
namespace TR5xS
{
    class Com_TR57DCi_TR55i
    {
        private Com_Base_TR57x_TR55i _combase;
        public Com_TR57DCi_TR55i()
        {
            _combase = new Com_Base_TR57x_TR55i(ComPortKind.TR57DCi);
        }

        public ComMachineKind GetMachineCode()
        {
            MyTrace.GetInstance().TraceToText("aaalog.txt","TR57DCi-TR55i GetMachineCode");
            return _combase.GetMachineCode();
        }
    }
}

/*
 * TR-55i identification through the RTR-57U port; it always reports NoCode.
 */
namespace TR5xS
{
    class Com_TR57U_TR55i
    {
        public ComMachineKind GetMachineCode()
        {
            return ComMachineKind.NoCode;
        }
    }
}

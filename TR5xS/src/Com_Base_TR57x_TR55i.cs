/*
 * Specialization of the TR-57x relay class for TR-55i units that only forwards the port kind.
 */
namespace TR5xS
{
    class Com_Base_TR57x_TR55i : Com_Base_TR57x_TR5xS
    {
        public Com_Base_TR57x_TR55i(ComPortKind pk)
            :base(pk)
        {

        }
    }
}

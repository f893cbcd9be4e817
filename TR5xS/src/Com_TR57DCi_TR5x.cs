/*
 * Reuses Com_TR57C_TR5x unchanged, including its RTR57C port kind; only a constructor is declared.
 */
using Td5xFibCom_CS.dll.Td5xCom;

namespace TR5xS {
    class Com_TR57DCi_TR5x : Com_TR57C_TR5x {

        public Com_TR57DCi_TR5x() : base(){

        }

    }
}

/*
 * Inherits all behaviour from Com_Base_TR50x_TR5xS. Its constructor passes pk to the base and also
 * keeps its own Com_Wrapper for the same port kind.
 */
using Td5xFibCom_CS.dll.Td5xCom;

namespace TR5xS {
    class Com_Base_TR50x_TR55i : Com_Base_TR50x_TR5xS
    {
        Com_Wrapper com_wrap;
        public Com_Base_TR50x_TR55i( ComPortKind pk ) : base( pk ){
            com_wrap = new Com_Wrapper( pk );
        }
    }
}

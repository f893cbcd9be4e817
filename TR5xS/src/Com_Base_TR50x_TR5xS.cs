/*
 * Talks to a device through a Com_Wrapper bound to one port kind. SetBaudRateTR5xS converts a
 * numeric rate such as 2400 into the wrapper's flag with ComBaseFunc.ChgToBaudRateFlag, sends the
 * speed change and returns the wrapper's success result.
 */
using Td5xFibCom_CS.dll.Td5xCom;

namespace TR5xS {
    class Com_Base_TR50x_TR5xS {
        Com_Wrapper com_wrap;

        public Com_Base_TR50x_TR5xS( ComPortKind pk ) {
            com_wrap = new Com_Wrapper( pk );
        }

        public bool SetBaudRateTR5xS( ushort bRate ) {
            bool ret = com_wrap.Get5sChgComSpeed_FibCom( ComBaseFunc.ChgToBaudRateFlag( bRate ) );
            return ret;
        }


        /// TR50 TR5xS共通 震動用
        public ComMachineKind GetMachineCode() {
            return ComMachineKind.NoCode;
        }
    }
}

/*
 * Reaches a device over the TR50U port. Baud-rate changes go through Com_Base_TR50x_TR5xS, while
 * GetMachineCode uses its own Com_Wrapper: it switches the link to 2400, reads the 5s code, and if
 * that code equals dDef_Common.Def_TR55i_HW it runs the TR55i code query into the same retData. It
 * then maps m_R5Code to a ComMachineKind.
 */
using System.Windows.Forms;
using Td5xFibCom_CS.dll.Td5xCom;

namespace TR5xS {
    class Com_TR50U_TR5xS {
        Com_Base_TR50x_TR5xS _combase;
        Com_Wrapper com_wrap;
        
        public Com_TR50U_TR5xS() {
            _combase = new Com_Base_TR50x_TR5xS( ComPortKind.TR50U );
            com_wrap = new Com_Wrapper( ComPortKind.TR50U );
        }

        public bool SetBaudRateTR5xS( ushort bRate ) {
            return _combase.SetBaudRateTR5xS( bRate );
        }

        public ComMachineKind GetMachineCode() {
            CGet5sCode_Data retData = new CGet5sCode_Data();
            ComMachineKind retMachine = ComMachineKind.NoCode;

            MyTrace.GetInstance().TraceToText( "aaalog.txt", "TR50U-TR5xS GetMachineCode" );

            // If the speed change or the code read fails, NoCode is returned and no further
            // queries are sent.
            if ( com_wrap.Get5sChgComSpeed_FibCom( ComBaseFunc.ChgToBaudRateFlag( 2400 ) ) ) {
                /// TR55iのコードを取得した方が良い。モードにより取得できるコードが異なるため
                bool isOK = false;
                if ( isOK = com_wrap.Get5sCode_FibCom( retData ) ) {
                    // The TR55i query refills retData, and its result alone decides whether
                    // mapping happens.
                    if ( retData.m_R5Code == dDef_Common.Def_TR55i_HW ) {
                        isOK = com_wrap.Get55iCode_FibCom( retData );
                    }

                    if ( isOK ) {
                        retMachine = ComBaseFunc.GetMachineKind_FromCode_TwoByteLength( retData.m_R5Code );
                        if ( retMachine == ComMachineKind.NoCode ) {
                            retMachine = ComBaseFunc.GetMachineKind_FromCode_TwoByteLength( retData.m_R5Code );
                        }
                    }
                }
            }


            return retMachine;
        }
    }
}

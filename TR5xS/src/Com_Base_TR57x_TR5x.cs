/*
 * Works out which device model sits behind the given port, using a Com_Wrapper bound to it. The
 * ref overload reads the current-data record, writes its mCode and collector ID back to the
 * caller, and only then decides whether to run the code query. The parameterless overload runs
 * that query and maps the code to a ComMachineKind, where NoCode means unknown or failed.
 */
using System.Threading;
using Td5xFibCom_CS.dll.Td5xCom;

namespace TR5xS {
    class Com_Base_TR57x_TR5x {
        Com_Wrapper com_wrap;

        public Com_Base_TR57x_TR5x( ComPortKind pk ) {
            com_wrap = new Com_Wrapper( pk );
        }

        public ComMachineKind GetMachineCode( ref byte mCode, ref byte collectorID ) {
            CGet5NowData_Data gReadyInfo = new CGet5NowData_Data();
            ComMachineKind retMachine = ComMachineKind.NoCode;
            if ( com_wrap.Get5NowData_FibCom( gReadyInfo ) ) {
                mCode = gReadyInfo.mCodeData;

                collectorID = gReadyInfo.DataCollectorID;
                // With collector ID 1, the code query runs only when mCode is 0; a nonzero mCode
                // returns NoCode, although mCode and collectorID are still written back. Any other
                // collector ID always runs the query. A failed current-data read writes nothing
                // and returns NoCode.
                if ( gReadyInfo.DataCollectorID == 1 ) {
                    if ( gReadyInfo.mCodeData == 0 ) {
                        retMachine = GetMachineCode();
                    }
                }
                else {
                    retMachine = GetMachineCode();
                }
            }

            return retMachine;
        }

        public ComMachineKind GetMachineCode() {
            CGet5Code_Data retData = new CGet5Code_Data();
            ComMachineKind retMachine = ComMachineKind.NoCode;

            // Makes at most two attempts. A failed read waits 300 ms before retrying, while a read
            // whose code maps to NoCode retries at once. If both attempts miss, NoCode is
            // returned.
            for ( int i = 0 ; i < 2 ; i++ ) {
                bool isOK = com_wrap.Get5Code_FibCom( retData );
                if ( isOK ) {
                    retMachine =  ComBaseFunc.GetMachineKind_FromCode_TR5x_57( retData.m_5Code );
                    if ( retMachine == ComMachineKind.NoCode ) {
                        continue;
                    }
                    break;
                }
                else {
                    Thread.Sleep( 300 );
                }
            }
            
            return retMachine;

        }
    }
}

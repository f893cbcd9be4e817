/*
 * Talks to a TR-5xS or TR-55i unit via the TR-57x on a given port kind, through a Com_Wrapper
 * bound to that port. It can change the unit's communication speed and identify the attached
 * model. For a TR-55i code it reads the code again in detail, and for an RTR-52 answer it hands
 * identification to a port-specific RTR-5x class.
 */
using Td5xFibCom_CS.dll.Td5xCom;                // 2014/06/18 add

using System.Diagnostics;   // 2014/06/18 add

namespace TR5xS
{
    /// <summary>
    /// TR-57x経由 TR-5xS用
    /// </summary>
    class Com_Base_TR57x_TR5xS
    {
        private Com_Wrapper com_wrap;
        /// <summary>
        /// Kept so GetMachineCode can choose the RTR-5x class that matches this port.
        /// </summary>
        private ComPortKind _pk;
        //---------------------------------

        public Com_Base_TR57x_TR5xS(ComPortKind pk)
        {
            com_wrap = new Com_Wrapper(pk);
            _pk = pk;
        }

        #region IF

        /// <summary>
        /// 通信速度を設定する
        /// </summary>
        public bool SetBaudRateTR5xS(ushort bRate)
        {
            // The numeric baud rate is first turned into the flag value the wrapper call expects;
            // the wrapper's success result is passed straight back.
            return com_wrap.Get5sChgComSpeed_FibCom(ComBaseFunc.ChgToBaudRateFlag(bRate));
        }

        #endregion IF

        /// <summary>
        /// マシンコードを取得する
        /// </summary>
        public ComMachineKind GetMachineCode()
        {
            CGet5sCode_Data machinecodedata = new CGet5sCode_Data();
            ComMachineKind machineType = ComMachineKind.NoCode;
            // Starting at true means that if the TR57C info query below fails, the first code read
            // still counts as a success.
            bool ret = true;            // 2014/06/26 false->true

            if ((ret = com_wrap.Get5sCode_FibCom(machinecodedata)) == true)   // "[5]マシンコード(R5Code)（TR-5xS/TR-55i）" / "TR-7xU/TR-7nU/TR-7wb/TR-7wf/TR-7nf"の「CGet5sCode」は使わないでTR5x専用の 
            {
                // Only the TR-55i hardware code triggers the detailed read, which overwrites
                // machinecodedata and decides ret; every other code is used as read.
                if (machinecodedata.m_R5Code == dDef_Common.Def_TR55i_HW)   // 1141以外だったらそのまま
                {
                    CGetTR57CInfo_Data tr57cinfo = new CGetTR57CInfo_Data();
                    if (Td5x_CS.TdTR57C_GetTR57CInfo(tr57cinfo) == true)    // ここから詳細
                    {
                        ret = com_wrap.Get55iCode_FibCom(machinecodedata);  // ここから詳細
                    }
                }

                if (ret == true)
                {
                    // The two-byte code is mapped to a model kind; NoCode here means the code was
                    // not recognized.
                    machineType = ComBaseFunc.GetMachineKind_FromCode_TwoByteLength(machinecodedata.m_R5Code);
                    // アクセスの結果、TR-5xSだったらTR55i/TR-55iUSBもあり得る計算
                    if ((machineType == ComMachineKind.NoCode) || (machineType == ComMachineKind.RTR52))
                    {
                        // An RTR52 answer is resolved again by the class for this port kind. Other
                        // port kinds keep RTR52, and NoCode falls through unchanged.
                        if (machineType == ComMachineKind.RTR52)        // RTR52だった場合 TR57U以外のUSBで湿度事前計測状態のTR50Uがある 2022/06/28
                        {
                            switch (_pk)
                            {
                                case ComPortKind.RTR57U:
                                    Com_TR57U_RTR5x com_tr57u = new Com_TR57U_RTR5x();
                                    machineType = com_tr57u.GetMachineCode();
                                    break;
                                case ComPortKind.RTR57C:
                                    Com_TR57C_RTR5x com_tr57c = new Com_TR57C_RTR5x();
                                    machineType = com_tr57c.GetMachineCode();
                                    break;
                                case ComPortKind.TR57DCi:
                                    Com_TR57DCi_RTR5x com_tr57dci = new Com_TR57DCi_RTR5x();
                                    machineType = com_tr57dci.GetMachineCode();
                                    break;
                            }
                        }
                    }
                }
            }

            // Any failed read leaves NoCode.
            return machineType;
        }

    }
}

/*
 * Works out which port, machine kind and command set to use when communicating with a TR5-family
 * device. CheckComStartMachine reads the stored series and picks an RS-232C or USB priority order
 * from the stored port. It then calls GetComProtocol_TR5, which probes ports in queue order
 * through ImpGetComProtocolTR5 and RetComBase, and then chooses the command set from the series. A
 * result that has a command set is written back into the shared SelectMachineKind. RetComBase also
 * writes each probed port into that shared object, so detection changes shared state even when it
 * fails.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;

namespace TR5xS
{
	/// <remarks>
	/// 通信に関する機種選択クラス
	/// </remarks>
	public class ComCodeSelect
	{
		private SelectMachineKind selectMInfo = SelectMachineKind.GetInstance();
        /// <summary>
        /// Created once when the type is initialised; GetInstance always returns this object,
        /// although the public constructor still allows separate instances.
        /// </summary>
        private static ComCodeSelect codeSelect = new ComCodeSelect();

        public ComCodeSelect()
		{
		}
		
		public static ComCodeSelect GetInstance()
		{
			return codeSelect;
		}

		~ComCodeSelect()
		{
		}

		/// <summary>
		/// Any port that IsRS232CCom does not accept is reported as USB.
		/// </summary>
		public ComKindName GetComKindName(ComPortKind port)
		{
			if (ComBaseFunc.IsRS232CCom(port))
			{
				return ComKindName.RS232C;
			}
			else
			{
				return ComKindName.USB;
			}
		}

		public ComKindName GetComKindName()
		{
			ComPortKind pPort = selectMInfo.sComPortKind_prp;
			return GetComKindName(pPort);
		}

		/// <summary>
		/// 通信開始
		/// </summary>
		/// <returns></returns>
		public ComCheckState CheckComStartMachine()
		{
			ComCheckState chk = new ComCheckState();

			MachineKind mKind = GetSeriesCode();
            // With no machine series selected, an unfilled ComCheckState is returned and no port
            // is probed.
            if (mKind == MachineKind.NoMachine) return chk;

			ComPriority_Base pri;
			if (ComBaseFunc.IsRS232CCom(selectMInfo.sComPortKind_prp))
			{
				pri = new ComPriority_RS232C();
			}
			else
			{
				pri = new ComPriority_USB();
			}
		
			// Only the highest-priority port is passed in. ImpGetComProtocolTR5 uses it to choose
			// which queue to walk, and GetComProtocol_TR5 uses it to tell 57-type ports from
			// 50-type ports.
			chk = GetComProtocol_TR5(pri.GetMostHighPriorityPort());
			// Only a result with a decided command set is written back through SetInitData.
			if (chk.cmdState != ComCommandState.NoCommand)
			{
				selectMInfo.SetInitData(chk.pKind, chk.mComKind, chk.cmdState);
			}
			// For an RTR500DC the error message is shown, but the state is still returned to the
			// caller.
			if (chk.pKind == ComPortKind.RTR500DC)
			{
				MyMessageBox mbox = new MyMessageBox();
                mbox.MyErrMessageCmn(Properties.Message.RTR500DC_ERROR);
			}
			return chk;
		}

		/// <summary>
		/// Tries two USB drivers in order and returns the first whose reported device or machine
		/// code equals the fixed value checked for it. The first driver is given a dummy read
		/// before it is initialised. A driver that fails to initialise is skipped, and NoPort is
		/// returned if neither matches.
		/// </summary>
		public ComPortKind GetPortCode_USB()
		{
			ComPortKind retPort = ComPortKind.NoPort;
			bool bRet = false;

			//USB
			for (int i=0; i<2; i++)
			{
				if (i == 0)
				{
                    Td5xFibCom_CS.dll.Td5xCom.Td5x_CS.TdTR50U_InitDummyRead();
					bRet = Td5xFibCom_CS.dll.Td5xCom.Td5x_CS.TdTR50U_DLLInit();
				}
				else
				{
					bRet = Td5xFibCom_CS.dll.Td5xCom.Td5x_CS.TdTR57U_DLLInit();
				}
				if (bRet)
				{
                    Td5xFibCom_CS.dll.Td5xCom.CGetTR50UInfo_Data tr50;
					tr50 = new Td5xFibCom_CS.dll.Td5xCom.CGetTR50UInfo_Data();
                    Td5xFibCom_CS.dll.Td5xCom.CGetTR57UInfo_Data tr57;
					tr57 = new Td5xFibCom_CS.dll.Td5xCom.CGetTR57UInfo_Data();
                    
                    if (i == 0)
					{
						if (Td5xFibCom_CS.dll.Td5xCom.Td5x_CS.TdTR50U_GetTR50UInfo(tr50))
						{
							if (tr50.m_DeviceCode == 1091)
							{
								retPort = ComPortKind.TR50U;
								break;
							}
						}
					}
					else
					{
						if (Td5xFibCom_CS.dll.Td5xCom.Td5x_CS.TdTR57U_GetTR57UInfo(tr57))
						{
                            if (tr57.m_MachineCode == 1093)
							{
								retPort = ComPortKind.RTR57U;
								break;
							}
						}
					}
				}
			}	
			return retPort;
		}

		public MachineKind GetSeriesCode()
		{
			ComMachineKind m = selectMInfo.sComMachineKind_prp;
			return ComBaseFunc.GetSeriesCode(m);
		}

		/// <summary>
		/// The string is compared with resource names in the current UI culture. Both the RTR51 and
		/// RTR512 names give RTR51, the TR55i name gives TR55i_TC, and any unmatched string gives
		/// NoCode.
		/// </summary>
		public ComMachineKind GetMachineKind_FromString(string str)
		{
			if (str == MyResources.GetString("MachineName_TR51"))
			{
				return ComMachineKind.TR51;
			}
			else if (str == MyResources.GetString("MachineName_TR51A"))
			{
				return ComMachineKind.TR51A;
			}
			else if (str == MyResources.GetString("MachineName_TR52"))
			{
				return ComMachineKind.TR52;
			}
			else if (str == MyResources.GetString("MachineName_TR51S"))
			{
				return ComMachineKind.TR51S;
			}
			else if (str == MyResources.GetString("MachineName_TR52S"))
			{
				return ComMachineKind.TR52S;
			}
			else if (str == MyResources.GetString("MachineName_RTR51")
				|| str == MyResources.GetString("MachineName_RTR512"))
			{
				return ComMachineKind.RTR51;
			}
            else if (str == MyResources.GetString("MachineName_RTR52"))
            {
                return ComMachineKind.RTR52;
            }
            else if (str == MyResources.GetString("MachineName_RTR52Pt"))
            {
                return ComMachineKind.RTR52PT;
            }
            else if (str == MyResources.GetString("MachineName_RTR53"))
            {
                return ComMachineKind.RTR53;
            }
			else if (str == MyResources.GetString("MachineName_RVR52"))
			{
				return ComMachineKind.RVR52;
			}
			else if (str == MyResources.GetString("MachineName_RVR52A"))
			{
				return ComMachineKind.RVR52A;
			}
            else if (str == MyResources.GetString("MachineName_TR51i"))
            {
                return ComMachineKind.TR51i;
            }
            else if (str == MyResources.GetString("MachineName_TR52i"))
            {
                return ComMachineKind.TR52i;
            }
            else if (str == MyResources.GetString("MachineName_TR55i"))
            {
                return ComMachineKind.TR55i_TC;
            }
			return ComMachineKind.NoCode;
		}

		/// <summary>
		/// TR5xx系の通信のためのパラメータ決定
		/// </summary>
		/// <returns></returns>
		public ComCheckState GetComProtocol_TR5(ComPortKind portSetting)
		{
			ComCheckState returnValue = ImpGetComProtocolTR5(portSetting);

			// TR5xS and RTR5x always use the new command set. TR5x uses the 57 common set or the
			// old set depending on the port family. Any other series keeps the cmdState set during
			// probing.
			MachineKind m = ComBaseFunc.GetSeriesCode(returnValue.mComKind);
			if (m == MachineKind.TR5xS || m == MachineKind.RTR5x)
			{
				returnValue.cmdState = ComCommandState.RTR5NewCommand;
			}
			else if (m == MachineKind.TR5x)
			{
				if (ComBaseFunc.Is57PortKind(portSetting))
				{ 
					returnValue.cmdState = ComCommandState.RTR57CommonCommand;
				}
				else if (ComBaseFunc.Is50PortKind(portSetting))
				{
					returnValue.cmdState = ComCommandState.TR5OldCommand;
				}
            }

			return returnValue;
		}

		/// <summary>
		/// 機器と通信可能か
		/// </summary>
		/// <returns></returns>
		public bool IsCanCom()
		{
			ComCheckState chk = new ComCheckState();

			chk = this.CheckComStartMachine();
			// This runs a full detection, with all its side effects on SelectMachineKind, just to
			// answer yes or no.
			if (chk.mComKind == ComMachineKind.NoCode) return false;
			return true;
		}


		/// <summary>
		/// RTR57UでTR5系の機器を接続しているか判定
		/// </summary>
		/// <returns>trueはTR5系で接続</returns>
		public bool CheckRTR57UWithTR5()
		{
			// True only for the RTR57U port combined with a stored series of TR5x.
			if (this.selectMInfo.sComPortKind_prp == ComPortKind.RTR57U)
			{
				if (this.GetSeriesCode() == MachineKind.TR5x) return true;
			}
			return false;
		}

        /// <summary>
        /// RTR57CでTR5系の機器(最新版、最新版で旧TR51A接続した状態)の判定
        /// </summary>
        /// <returns>trueはTR5系で接続</returns>
        public bool CheckRTR57CWithTR5()
        {
            //TR5xS以外のTR5系
            if (this.selectMInfo.sComPortKind_prp == ComPortKind.RTR57C || selectMInfo.sComPortKind_prp == ComPortKind.TR57DCi)
            {
                // Same test as above, but for the RTR57C and TR57DCi ports.
                if (this.GetSeriesCode() == MachineKind.TR5x) return true;
            }
            return false;
        }

		private MyComBase RetComBase(ComPortKind port)
		{
			// The port is stored in the shared SelectMachineKind before a MyComBase is created for
			// the probe, so after a scan the stored port is the last one tried.
			selectMInfo.sComPortKind_prp = port;
			MyComBase retComBase = new MyComBase();
			return retComBase;
		}

		
		private Queue GetComQueue(ComPortKind port)
		{
			if (ComBaseFunc.IsRS232CCom(port))
			{
				return selectMInfo.sRS232C.PriQueue;
			}
			else
			{
				return selectMInfo.sUSB.PriQueue;
			}
		}

		private ComCheckState ImpGetComProtocolTR5(ComPortKind port)
		{
			ComCheckState chk = new ComCheckState();
			Queue q = this.GetComQueue(port);
			// Probing stops at the first port that is an RTR500DC, reports a machine code, or
			// answers as a port without a machine code. For example, with queue A, B, C, where A
			// gives NoPort and B gives a port with NoCode, the scan stops at B and C is never
			// probed. If nothing matches, the last probe's result is returned; an empty queue
			// returns an unfilled state.
			foreach (ComPortKind pKind in q)
			{
				chk = RetComBase(pKind).CheckComMachineCode(this.selectMInfo.sComMachineKind_prp);
				if (chk.pKind == ComPortKind.RTR500DC || chk.mComKind != ComMachineKind.NoCode
					|| (chk.pKind != ComPortKind.NoPort && chk.mComKind == ComMachineKind.NoCode))
				{
					break;
				}
			}
			return chk;
		}
	}
}

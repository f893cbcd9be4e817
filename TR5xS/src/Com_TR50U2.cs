/*
 * Finds the USB-COM port of a TR50U2 interface, initializes the communication DLL on it at 2400
 * baud, and stores the port number in the shared SelectMachineKind singleton. SetBaudRateTR5xS
 * later reuses that stored port to reinitialize at a new rate. Machine identification probes with
 * the TR5x handler first and, if that returns NoCode, retries with either the TR5xS or the remote
 * RTR5x handler.
 */
using Td5xFibCom_CS.dll.Td5xCom;
using System.Threading;

namespace TR5xS
{
	internal class Com_TR50U2 : Com_Base_Port, IComBase_Port
	{	 
		private SelectMachineKind _sMInfo = SelectMachineKind.GetInstance();


		/// <summary>
		/// Com_TR50U2　デフォルトコンストラクタ
		/// </summary>
		public Com_TR50U2() : base(ComPortKind.TR50U2)
		{
		}


		/// <summary>
		/// ポート情報設定
		/// ポートが見つからない時、または初期化に失敗した時falseを返却
		/// </summary>
		public override bool SetPortInfo(ref ComPortKind comPtKind)
		{	
			bool ret = false;
			int iPort = 0;

			// USB-COM PortNum 取得(2400)
			iPort = SearchComNum(2400);
			// A result of 0 means no device was found, so the DLL is not initialized and the
			// method returns false.
			if(iPort > 0)
			{
				// The port number is kept in the singleton so that SetBaudRateTR5xS can later
				// reinitialize the same port.
				_sMInfo.sUSB.PortNum_prp = iPort;
				ret = Td5x_CS.TdTR50C_DLLInit(_sMInfo.sUSB.PortNum_prp, 2400);
			}
		
			return ret;
		}


		/// <summary>
		/// 通信ボーレート変更
		/// </summary>
		public override bool SetBaudRateTR5xS(ushort bRate)
		{
			bool ret = false;
			Com_TR50U2_TR5xS	cTr5xs = new Com_TR50U2_TR5xS();
			// The device is switched to the new rate first. The DLL is reopened at bRate only if
			// that step succeeds, which keeps both sides at the same rate.
			if(ret = cTr5xs.SetBaudRateTR5xS(bRate)) 
			{
				ret = Td5x_CS.TdTR50C_DLLInit(_sMInfo.sUSB.PortNum_prp, bRate);
			}
			return ret;
		}

		/// <summary>
		/// TR-55i 機器判定
		/// </summary>
		public override bool ImpGetMachineCode_TR55i(ref ComMachineKind comMkind)
		{
			bool ret = false;
			Com_TR50U2_TR55i cTr5x = new Com_TR50U2_TR55i();
			comMkind = cTr5x.GetMachineCode();
			if(comMkind != ComMachineKind.NoCode) 
			{
				ret = true;
			}
			return ret;
		}

		/// <summary>
		/// 機器判定 
		/// </summary>
		public override bool ImpGetMachineCode(ref ComMachineKind comMkind)
		{	
			bool ret = false;
			System.Threading.Thread.Sleep(200);

			Com_TR50U2_TR5x	cTr5x = new Com_TR50U2_TR5x();
			byte anyCodeType = 0; 
			comMkind = cTr5x.GetMachineCode(ref anyCodeType);
			if(comMkind != ComMachineKind.NoCode) 
			{
				ret = true;
			}
			else if(comMkind == ComMachineKind.NoCode)
			{
				// The TR5x probe sets anyCodeType. A value of 1 sends the retry to the TR5xS
				// probe, and any other value sends it to the remote RTR5x probe. In both branches,
				// ret becomes true only when the retry returns something other than NoCode.
				if(anyCodeType == 1) 
				{
					Com_TR50U2_TR5xS	cTr5xs = new Com_TR50U2_TR5xS();	
					comMkind = cTr5xs.GetMachineCode();
					if(comMkind != ComMachineKind.NoCode) 
					{
						ret = true;
					}
				}
				else
				{
					Com_TR50U2_RTR5x	remoteTr5x = new Com_TR50U2_RTR5x();	
					comMkind = remoteTr5x.GetMachineCode();
					if(comMkind != ComMachineKind.NoCode) 
					{
						ret = true;
					}
				}
			}
			return ret;
		}


		/// <summary>
		/// USBExistSearch(BaudRate 2400/115200) 
		/// </summary>
		public override int SearchComNum(ushort bRate)
		{
			int		iPort = 0;
			Com_Wrapper clFib = new Com_Wrapper(ComPortKind.TR50U2);			
			// iPort starts at 0 and is returned as-is, so a call that leaves it unchanged reads as
			// "not found" in SetPortInfo.
			clFib.IsExistUSBDevice_USBCom(ref iPort);
			return iPort;
		}
	}
}

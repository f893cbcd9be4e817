/*
 * Holds several separate pieces of the logger reading flow. GetData_TR5xNew switches the port to
 * 19200 baud and gives DispHeader and DispRawData to a DataGetCmd as callbacks. DispHeader sets up
 * the progress bar and the info list on the form. Each raw block then advances progress until the
 * last block, a cancel or an error returns the port to 2400 baud and ends the transfer.
 * SetTable_TemprCp formats temperature limit and judge-time rows, RecStartDetail_TR55i_PulseData
 * maps header fields to pulse settings, and DefRecStIntvl converts between interval seconds, combo
 * box indexes and "sec."/"min." labels.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Td5xFibCom_CS.dll.Td5xCom;

namespace TR5xS
{
	public class GetData_TR5xNew : GetDataBase
	{
		/// <summary>
		/// Label and value rows for the info list, filled from m_gInfo texts by the
		/// SetDataGetInfo_ToList methods.
		/// </summary>
		protected Def_GetDataInfo_TR5xS		m_GetDataInfo_TR5xS;

		public GetData_TR5xNew(Form1 f)
			: base(f)
		{
			m_GetDataInfo_TR5xS = new Def_GetDataInfo_TR5xS();
		}

		/// <summary>
		/// Hooks that do nothing here. GetDataClick calls ReadComScaleData before changing the baud
		/// rate, DispHeader calls SetDataGetInfo_ToList inside its UI delegate, and
		/// InitDataGetInfoList calls RemoveDataInfoListViewItem after adding rows.
		/// </summary>
		public virtual void ReadComScaleData(ref string s) { }
		public virtual void SetDataGetInfo_ToList() { }
		public virtual void RemoveDataInfoListViewItem() { }

		/// <summary>
		/// データ取り込みボタンを押す
		/// </summary>
		public override bool GetDataClick()
		{
			bool ret = false;
			bool find = false;
			MyComBase comm = new MyComBase();

			string str = "";
			ReadComScaleData(ref str);

			// Makes up to two attempts, 100 ms apart. An attempt succeeds only when both the TR5xS
			// switch and the local switch to 19200 return true. If both attempts fail, ret stays
			// false, no command is created and the buttons are left unchanged.
			for (int i = 0; i < 2; i++)
			{
				if (comm.SetBaudRateTR5xS(19200))
				{
					if (comm.SetBaudRate(19200))
					{
						find = true;
						break;
					}
				}
				Thread.Sleep(100);
			}

			if (find)
			{
				// Cancel is enabled for the running transfer and the warning-time button is
				// disabled.
				_form.AllGetDataCancelBtn.Enabled	= true;
				_form.AllWarnTimeBtn.Enabled		= false;

				// DispHeader and DispRawData are passed to the command as callbacks together with
				// the transfer time.
				m_cmd = new DataGetCmd(DispHeader, DispRawData, RetGetDataTime());
				ret = true;
			}

			return ret;
		}

		/// <summary>
		/// ヘッダー情報の表示
		/// </summary>
		/// <param name="gData"></param>
		private void DispHeader(CGetAll5Header_Data gData)
		{
			// ヘッダー情報取得
			m_gInfo.SetHeaderInfo_TR5S(hFunc.GetHeaderInfo_TR5S(gData));
			// The progress bar and list are set up only for a valid header with a nonzero byte
			// count. Otherwise the form is not touched.
			if (m_gInfo.GetHeaderVaildate() && (m_gInfo.ByteCount_prp != 0))
			{
				// The form's controls are changed only inside this delegate, which is handed with
				// the form to ControlSafe.SafelyOperated.
				MethodInvoker mi = delegate
				{
					InitProgressBar(m_gInfo.AllBlockCount);		// プログレスバーの初期化
					SetDataGetInfo_ToList();
				};
				ControlSafe.SafelyOperated(_form, mi);
			}
		}

		public override void InitDataGetInfoList()
		{
			// Rebuilds the list as label-only rows from dList, then lets a derived class drop rows
			// through RemoveDataInfoListViewItem.
			_form.GetDataInfo_listView.Items.Clear();
			if (m_GetDataInfo_TR5xS != null)
			{
				foreach (string str in m_GetDataInfo_TR5xS.dList)
				{
					_form.GetDataInfo_listView.Items.Add(new ListViewItem(str));
				}
				RemoveDataInfoListViewItem();
			}

			_form.DataCountTextBox.Visible			= true;
		}
		
		/// <summary>
		/// Copies the eight header texts into m_GetDataInfo_TR5xS without touching the list view.
		/// </summary>
		protected void SetDataGetInfo_ToListStringBase()
		{
			m_GetDataInfo_TR5xS.SetCh1Name(m_gInfo.GetCh1NameText());
			m_GetDataInfo_TR5xS.SetRecStartMode(m_gInfo.GetRecStartModeText());
			m_GetDataInfo_TR5xS.SetRecMode(m_gInfo.GetRecModeText());

			m_GetDataInfo_TR5xS.SetRecStartTime(m_gInfo.GetRecStartTime1Text());
			m_GetDataInfo_TR5xS.SetRecStartTime2(m_gInfo.GetRecStartTime2Text());
			m_GetDataInfo_TR5xS.SetRecInterval(m_gInfo.GetRecIntervalText());

			m_GetDataInfo_TR5xS.SetDataUnit(m_gInfo.GetDataKindText());
			m_GetDataInfo_TR5xS.SetBatteryRemain(m_gInfo.GetBatryTimeText());
		}

		/// <summary>
		/// Uses the same eight setters as SetDataGetInfo_ToListStringBase, then rebuilds the list
		/// with label and value columns.
		/// </summary>
		protected void SetDataGetInfo_ToList_TR5S()
		{
			m_GetDataInfo_TR5xS.SetCh1Name(m_gInfo.GetCh1NameText());
			m_GetDataInfo_TR5xS.SetRecStartMode(m_gInfo.GetRecStartModeText());
			m_GetDataInfo_TR5xS.SetRecMode(m_gInfo.GetRecModeText());

			m_GetDataInfo_TR5xS.SetRecStartTime(m_gInfo.GetRecStartTime1Text());
			m_GetDataInfo_TR5xS.SetRecStartTime2(m_gInfo.GetRecStartTime2Text());
			m_GetDataInfo_TR5xS.SetRecInterval(m_gInfo.GetRecIntervalText());

			m_GetDataInfo_TR5xS.SetDataUnit(m_gInfo.GetDataKindText());
			m_GetDataInfo_TR5xS.SetBatteryRemain(m_gInfo.GetBatryTimeText());

			// InitDataGetInfoList adds label-only rows and shows DataCountTextBox. The Clear below
			// removes those rows, so only the two-column rows from the loop remain.
			InitDataGetInfoList();

			_form.GetDataInfo_listView.Items.Clear();

			// Stops at dInfoCount - 1, so the last entry is not shown. For example, with
			// dInfoCount 9 only rows 0 to 7 are added.
			for (int i = 0; i < m_GetDataInfo_TR5xS.dInfoCount - 1; i++)
			{
				string[] infoArray = new string[2];
				infoArray[0] = m_GetDataInfo_TR5xS.dList[i];
				infoArray[1] = m_GetDataInfo_TR5xS.dList_Data[i];
				_form.GetDataInfo_listView.Items.Add(new ListViewItem(infoArray));
			}
		}

		/// <summary>
		/// 収録データの表示
		/// </summary>
		/// <param name="BlockNum"></param>
		/// <param name="gRawData"></param>
		private void DispRawData(int BlockNum, CGetAll5RawData_Data gRawData)
		{
			MyComBase comm = new MyComBase();

			// Every block step, including progress, happens only when Execute_ErrorState returns
			// true.
			if (Execute_ErrorState())
			{
				// プログレスバーの進行
				PerformProgressBar();

				// A null block is handled as a communication error. For TR50C, RTR57C and TR57DCi
				// ports the RTR link is closed, the rate goes back to 2400, the command is flagged
				// as failed and the transfer ends with COM_ERROR.
				if (gRawData == null)
				{
					if (
						_form.selectMInfo.sComPortKind_prp == ComPortKind.TR50C
						|| _form.selectMInfo.sComPortKind_prp == ComPortKind.RTR57C
						|| _form.selectMInfo.sComPortKind_prp == ComPortKind.TR57DCi
					)
					{
						Td5x_CS.TdR5RS_RTRCloseComm();
					}

					comm.SetBaudRateTR5xS(2400);
					m_cmd.ErrorFlag = true;
					ComEndFunc_DataGet(false, Properties.Message.COM_ERROR);
					return;
				}
				else
				{
					if (m_cmd.ComCancel == false)
					{
						// 収録情報を保持
						bool setFlag = m_gInfo.SetRawDataInfo(BlockNum, gRawData);
						DispDataCount(BlockNum);

						// Finishes on the last zero-based block (for example block 9 when
						// AllBlockCount is 10) or when SetRawDataInfo returns true earlier. It
						// then restores 2400 baud, makes the file with the post-incremented
						// counter and reports COM_END.
						if ((BlockNum + 1 == m_gInfo.AllBlockCount) || setFlag)
						{
							comm.SetBaudRateTR5xS(2400);

							// 保存ファイル名作成
							MakeTrxFile(m_MakeFileNumFlag++);
							CheckArmSettings();
							
							// 通信終了関数実行
							ComEndFunc_DataGet(true, Properties.Message.COM_END);
						}
					}
					else
					{
						// On cancel, only TR50C closes the RTR link.
						if(_form.selectMInfo.sComPortKind_prp == ComPortKind.TR50C)
						{
							Td5x_CS.TdR5RS_RTRCloseComm();
						}
						comm.SetBaudRateTR5xS(2400);
						// 通信終了関数実行
						ComEndFunc_DataGet(false, Properties.Message.COM_CANCEL);
					}
				}
			}
		}

		/// <summary>
		/// DateTime.MinValue means no arm time is held. Otherwise the time is formatted as the OEM
		/// short date plus the long time and inserted into ARM_CLEAR_MES.
		/// </summary>
		private void CheckArmSettings()
		{
			DateTime armTime = m_gInfo.m_ArmTime;
			ForOEM oemInfo = ForOEM.GetInstance();
			if(armTime != DateTime.MinValue)
			{
				string armTimeStr = oemInfo.MyToShortDateString(armTime);
				armTimeStr += " " +  armTime.ToLongTimeString();
				string armMes = String.Format(Properties.Message.ARM_CLEAR_MES, armTimeStr);
			}
		}
	}

	class SetTable_TemprCp : SetTable_Base
	{
		private Def_GetDataInfo_DetailTR55i_TemprCp _gDetail = new Def_GetDataInfo_DetailTR55i_TemprCp();

		public SetTable_TemprCp(CGet5sHeader_Data d, ListView tblList) : base(d, tblList) { }

		public override void DispDetailTableData()
		{
			_gDetail.SetWarnState(					ComBaseFunc.MakeWarnStateText(_gHeader.LimitJdg, _gHeader.UTempr, _gHeader.LTempr));
			// When the upper and lower raw limits are equal, both are shown as "---". Only
			// different limits are formatted with the OEM unit.
			if (_gHeader.UTempr != _gHeader.LTempr)
			{
				_gDetail.SetULimit(					ComBaseFunc.MakeTemprLimitText(_gHeader.UTempr, ForOEM.GetInstance().GetOemUnit()));
				_gDetail.SetLLimit(					ComBaseFunc.MakeTemprLimitText(_gHeader.LTempr, ForOEM.GetInstance().GetOemUnit()));
			}
			else
			{
				_gDetail.SetULimit("---");
				_gDetail.SetLLimit("---");
			}

			// A LimitJdg of 0 shows the judge time as "---". Any other value is formatted by
			// MakeWarnJudgeTimeText.
			if (_gHeader.LimitJdg != 0)
			{
				_gDetail.SetJudgeTime(ComBaseFunc.MakeWarnJudgeTimeText(_gHeader.LimitJdg));
			}
			else
			{
				_gDetail.SetJudgeTime("---");
			}

			AddListViewItem(_gDetail.dList, _gDetail.dList_Data);
		}
	}

	public class RecStartDetail_TR55i_PulseData : RecStartDetail_TR55i_BaseData
	{
		public RecStartDetail_TR55i_PulseData() : base() { }

		public override void SetDataFromDLLData(CGet5sHeader_Data g)
		{
			// Unit and chType1 are cast directly to the pulse enums before the shared fields are
			// copied.
			this.p_lcd = (Pulse_LCDEnum)g.Unit;
			this.pulseType = (ChTypePulseEnum)g.chType1;
			SetCommonDataFromDLLData(g);
		}

		public override string GetLimitString(UInt16 rawdata)
		{
			return ComBaseFunc.MakePulseLimitText(rawdata);
		}
	}

	public class DefRecStIntvl
	{
		/// <summary>
		/// Indexes 0 to 6 hold second values and 7 to 14 hold minute values, so the same text
		/// appears twice. For example, "1" is at 0 for 1 sec. and at 7 for 1 min., so the index
		/// alone decides the unit.
		/// </summary>
		string[] m_ret				= new string[15];
		/// <summary>
		/// Minute values only, used by the _old methods.
		/// </summary>
		string[] m_ret_old			= new string[8];
		/// <summary>
		/// Judge intervals with the unit in the text. GetDispInterval parses them back to seconds.
		/// </summary>
		string[] m_ret_jdg			= new string[12];

		string IntvlUnit_Sec		= "sec.";
		string IntvlUnit_Min 		= "min.";

		public DefRecStIntvl()
		{
			// コンボボックスの歳差情報間隔文字取得
			m_ret[0] = "1";
			m_ret[1] = "2";
			m_ret[2] = "5";
			m_ret[3] = "10";
			m_ret[4] = "15";
			m_ret[5] = "20";
			m_ret[6] = "30";
			m_ret[7] = "1";
			m_ret[8] = "2";
			m_ret[9] = "5";
			m_ret[10] = "10";
			m_ret[11] = "15";
			m_ret[12] = "20";
			m_ret[13] = "30";
			m_ret[14] = "60";

			// コンボボックスの歳差情報間隔文字取得
			m_ret_old[0] = "1";
			m_ret_old[1] = "2";
			m_ret_old[2] = "5";
			m_ret_old[3] = "10";
			m_ret_old[4] = "15";
			m_ret_old[5] = "20";
			m_ret_old[6] = "30";
			m_ret_old[7] = "60";

			m_ret_jdg[0] = "10sec.";
			m_ret_jdg[1] = "15sec.";
			m_ret_jdg[2] = "20sec.";
			m_ret_jdg[3] = "30sec.";
			m_ret_jdg[4] = "1min.";
			m_ret_jdg[5] = "2min.";
			m_ret_jdg[6] = "5min.";
			m_ret_jdg[7] = "10min.";
			m_ret_jdg[8] = "15min.";
			m_ret_jdg[9] = "20min.";
			m_ret_jdg[10] = "30min.";
			m_ret_jdg[11] = "60min.";
		}

		/// <summary>
		/// 歳差時間の値をもとにコンボボックスのインデックス取得
		/// </summary>
		/// <param name="intvlData"></param>
		/// <returns></returns>
		public int GetCombNum(int intvlData)
		{
			string intvlStr = Convert.ToString(intvlData);
			int valint = intvlData;

			// かたまり用
			int count = 15;
			// Indexes 0 to 6 compare the value in seconds. From index 7 on, the value is divided
			// by 60 with integer division. For example, 120 matches no seconds entry, then "2" at
			// index 8, and 90 becomes "1" at index 7. Returns -1 when nothing matches.
			for (int i = 0; i < count; i++)
			{
				if (i >= 7)
				{
					valint = intvlData / 60;
					intvlStr = Convert.ToString(valint);
				}
				if (m_ret[i] == intvlStr)
				{
					return i;
				}
			}
			return -1;
		}

		public int GetCombNum_old(int intvlData)
		{
			string intvlStr = Convert.ToString(intvlData);
			int valint = intvlData;
			// Always divides by 60 first. For example, 300 gives "5" at index 2, and any value
			// under 60 gives "0" and returns -1.
			valint = intvlData / 60;
			intvlStr = Convert.ToString(valint);


			// かたまり用
			int count = 8;
			for (int i = 0; i < count; i++)
			{

				if (m_ret_old[i] == intvlStr)
				{
					return i;
				}
			}
			return -1;
		}

		public int GetCombNum_jdg(int intvlData)
		{
			// かたまり用
			int count = 12;
			int valint = intvlData;
			for (int i = 0; i < count; i++)
			{
				// Each label is parsed back to seconds and compared. For example, 120 matches
				// "2min." at index 5.
				int limit = GetDispInterval(m_ret_jdg[i]);
				if (limit == valint)
				{
					return i;
				}
			}
			return -1;
		}

		/// <summary>
		/// コンボボックスのインデックスから歳差間隔文字取得sec.を付ける処理
		/// </summary>
		/// <param name="combNum"></param>
		/// <returns></returns>
		public string GetIntervalUnit(int combNum)
		{
			// Indexes 15 and above fall back to 0. Below 7 the text gets "sec.", otherwise "min.",
			// so 8 gives "2min.".
			if (combNum >= 15)
			{
				combNum = 0;
			}
			if (combNum < 7)
			{
				return m_ret[combNum] + IntvlUnit_Sec;
			}
			else
			{
				return m_ret[combNum] + IntvlUnit_Min;
			}
		}

		/// <summary>
		/// コンボボックスのインデックスから歳差間隔文字取得min.を付ける処理
		/// </summary>
		/// <param name="combNum"></param>
		/// <returns></returns>
		public string GetIntervalUnit_old(int combNum)
		{
			// Indexes 8 and above fall back to index 0, giving "1min.".
			if (combNum >= 8)
			{
				combNum = 0;
			}
			return m_ret_old[combNum] + IntvlUnit_Min;			
		}

		public string GetIntervalUnit_Jdg(int combNum)
		{
			// Indexes 12 and above fall back to index 0, giving "10sec.".
			if (combNum >= 12)
			{
				combNum = 0;
			}
			return m_ret_jdg[combNum];
		}

		/// <summary>
		/// コンボボックスの文字に応じた歳差間隔(sec）をかえす
		/// </summary>
		/// <param name="combText"></param>
		/// <returns></returns>
		public int GetDispInterval(string combText)
		{
			string valStr = combText;
			string valStrSec = "sec";
			int valInt = 0;

			// Text matching the regex "sec." is read as seconds, and any other text as minutes
			// times 60. TrimEnd removes trailing characters from the unit's character set, so
			// "10sec." gives 10 and "2min." gives 120. An empty number gives 0.
			System.Text.RegularExpressions.Regex expSec = new System.Text.RegularExpressions.Regex("sec.");
			if (expSec.IsMatch(combText) == true)
			{
				valStrSec = "sec.";
				valStr = valStr.TrimEnd(valStrSec.ToCharArray());
				if (valStr != "")
				{
					valInt = Convert.ToInt32(valStr);
				}
			}
			else
			{
				valStrSec = "min.";
				valStr = valStr.TrimEnd(valStrSec.ToCharArray());
				if (valStr != "")
				{
					valInt = Convert.ToInt32(valStr);
					valInt *= 60;
				}
			}
			return valInt;
		}
	}
}

/*
 * Dialog for choosing a USB or RS-232C connection and a COM port. On load it reads the saved
 * connection kind and port through RegComportInfo, checks which of COM1–COM8 can be opened, and
 * fills the port drop-down. m_DispState records which COM numbers are listed; SetEnableComportNum
 * writes it and SetRS232CComNumCombBox reads it. Auto search queries each listed port, and on the
 * user's confirmation stores the found device in the SelectMachineKind singleton, calls the
 * delegate given by SetDelegate, and closes. The Set button stores a manually chosen RS-232C port.
 */
using System;
using System.Drawing;
using System.Management;
using System.Windows.Forms;

namespace TR5xS
{
    /// <summary>
    /// COM port setting screen
    /// </summary>
    public partial class SetComport : Form
    {
        #region Public delegate
        /// <summary>
        /// Receives the machine kind after the user confirms a device found by auto search.
        /// </summary>
        public delegate void plFinishDelegate(ComMachineKind mKind);
        #endregion

        #region Private member variables
        /// <summary>
        /// Assigned by SetDelegate and called in AutoFindImp without a null check, so it must be
        /// set before auto search can succeed.
        /// </summary>
        private plFinishDelegate	m_plFinishDelegate;
        private ComCodeSelect		com = ComCodeSelect.GetInstance();
        private SelectMachineKind	selectMInfo = SelectMachineKind.GetInstance();
        /// <summary>
        /// Index i stands for COM(i+1); true means that port appears in the drop-down. It is
        /// allocated in OnInitLoad.
        /// </summary>
        private bool[]				m_DispState;
        private TR50UPolling		tr50Up = TR50UPolling.GetInstance();
        /// <summary>
        /// Covers COM1–COM256: indices 0–7 are the probed COM1–COM8 and indices 8–255 are the
        /// COM9-and-up range.
        /// </summary>
        private int					maxComNum = 256;
        private RegComportInfo regCom = new RegComportInfo();
        #endregion Private member variable

        #region Constructor/Destructor
        /// <summary>
        /// Constructor
        /// </summary>
        public SetComport()
        {
            InitializeComponent();
        }
        #endregion

        #region Form Load
        /// <summary>
        /// Process when the form is loaded.
        /// </summary>
        /// <param name="sender">(unused)</param>
        /// <param name="e">(unused)</param>
        private void OnInitLoad(object sender, EventArgs e)
        {
            // Must be allocated before SetEnableComportNum, which writes every element.
            m_DispState = new bool[maxComNum];
            RegComportInfo reg = new RegComportInfo();
            ComKindName comKind = reg.GetComkindInfo();
            // The saved port kind comes from the USB record or the RS-232C record, depending on
            // the saved connection kind.
            ComPortKind port = (comKind == ComKindName.USB) ? reg.GetComportInfo_USB() :
                                  reg.GetComportInfo_RS232C();
            // SetPortCheck ignores the port argument and picks the radio button from regCom's
            // saved connection kind.
            SetPortCheck(port);
            // If none of COM1–COM8 opens, the drop-down is left unfilled.
            if (SetEnableComportNum())
            {
                // A TR57DCi saved as USB always gets the COM1–COM8 list. Other cases may switch to
                // COM9 and up, depending on the saved port number.
                if (port == ComPortKind.TR57DCi && comKind == ComKindName.USB)
                {
                    this.COM9Up_checkBox.Checked = false;
                    SetRS232CComNumCombBox(0, 8);
                }
                else
                {
                    InitRS232CComNumComBox();
                }
            }
            SetRS232CGroupCntDisp();
            SetPanelBackColor();
            SearchMes_textBox.Text = Properties.Message.SEARCH_MES_INITMES;
        }
        #endregion Form Load

        #region USB/RS232C button radiobuttonを押下時の処理
        /// <summary>
        /// USB/RS232C button radiobuttonを押下時の処理
        /// </summary>
        /// <param name="sender">(unused)</param>
        /// <param name="e">(unused)</param>
        private void USBRadioButton_CheckedChanged(object sender, EventArgs e)
        {
            // The two radio buttons share the form as their parent and switch together, so this
            // handler also covers a change to RS-232C.
            SetPanelBackColor();
            SetRS232CGroupCntDisp();
        }
        #endregion USB/RS232C button radiobuttonを押下時の処理

        #region COMポート(COM9以上) checkboxを押下時の処理
        /// <summary>
        /// COMポート(COM9以上) checkboxを押下時の処理
        /// </summary>
        /// <param name="sender">(unused)</param>
        /// <param name="e">(unused)</param>
        private void COM9Up_checkBox_CheckedChanged(object sender, EventArgs e)
        {
            // With the box checked, SetEnableComportNum marks COM9–COM256 as available without
            // probing them. With the box clear, it probes COM1–COM8 again.
            if (SetEnableComportNum())
            {
                // Auto search is offered only for the COM1–COM8 list.
                AutoFind_button.Enabled = !COM9Up_checkBox.Checked;
                if (COM9Up_checkBox.Checked)
                {
                    // The range 8 to 256 fills indices 8–255, which are COM9–COM256.
                    SetRS232CComNumCombBox(8, maxComNum);
                }
                else
                {
                    SetRS232CComNumCombBox(0, 8);
                }
            }
        }
        #endregion COMポート(COM9以上) checkboxを押下時の処理

        #region Automatic search button Click processing
        /// <summary>
        /// Automatic search button Click processing
        /// </summary>
        /// <param name="sender">(unused)</param>
        /// <param name="e">(unused)</param>
        private void AutoFind_button_Click(object sender, EventArgs e)
        {
            // The series is read once here and used only to word the messages; AutoFindImp reads
            // it again on each pass.
            MachineKind kind = com.GetSeriesCode();
            AutoFind_button.Enabled = false;
            Set_button.Enabled = false;
            // Runs synchronously on the UI thread; the two buttons are disabled so they cannot be
            // pressed again until it returns.
            int nCode = AutoFindImp(kind);
            // 0 means nothing answered and gives a generic device message. 2 means a reply was not
            // usable and gives a message naming the series. 1 needs no message.
            if (nCode == 0)
            {
                MyUty.MyMsgBox(string.Format(Properties.Message.COMAUTOFIND_ERR_MES, MyResources.GetString("COLLECT_DEVICE")),
                    this, false);
            }
            else if (nCode == 2)
            {
                MyUty.MyMsgBox(AutoFindErrMessage(kind), this, false);
            }

            SearchMes_textBox.Text = Properties.Message.SEARCH_MES_INITMES;
            AutoFind_button.Enabled = true;
            Set_button.Enabled = true;
        }
        #endregion Processing when the search button is pressed

        #region Setting button Click processing
        /// <summary>
        /// Setting button Click processing
        /// </summary>
        /// <param name="sender">(unused)</param>
        /// <param name="e">(unused)</param>
        private void Set_button_Click(object sender, EventArgs e)
        {
            string message;
            RegComportInfo reg = new RegComportInfo();
            // Only the RS-232C case is handled; with USB selected the button is disabled by
            // SetSettingBtnDisp.
            if (RS232CRadioButton.Checked)
            {
                // Keeps the saved RS-232C port kind, or falls back to TR50C when the saved
                // connection was not RS-232C.
                if (reg.GetComkindInfo() == ComKindName.RS232C)
                {
                    selectMInfo.sComPortKind_prp = reg.GetComportInfo_RS232C();
                }
                else
                {
                    selectMInfo.sComPortKind_prp = ComPortKind.TR50C;
                }
                // ManualSetMessage returns text only when the drop-down text is non-empty, so this
                // block runs only when a port is chosen. The assignment to message happens first.
                if(((message = ManualSetMessage(ComKindName.RS232C)) != "") ||
                  (RS232CComNum_comboBox.Text != ""))
                {
                    if (RS232CComNum_comboBox.Text != "")
                    {
                        // Items are added as decimal strings in SetRS232CComNumCombBox, so the
                        // conversion gets a plain number such as 3 for COM3.
                        selectMInfo.sRS232C.PortNum_prp = Convert.ToInt32(RS232CComNum_comboBox.Text);
                    }
                    selectMInfo.sRS232C.SetPriority(selectMInfo.sComPortKind_prp);
                    MyUty.MyMsgBox(message, this);
                }
                // The dialog closes whether or not a port was chosen, and no delegate call is made
                // on this path.
                this.Close();
            }
        }
        #endregion Setting button Click process

        #region Help button Click processing
        /// <summary>
        /// Help button Click processing
        /// </summary>
        /// <param name="sender">(unused)</param>
        /// <param name="e">(unused)</param>
        private void Help_button_Click(object sender, EventArgs e)
        {
            MyHelpChm helpchm = new MyHelpChm("ID_COMPORT_SET.htm", false);
        }
        #endregion Processing when the Help button is pressed

        #region Public methods
        /// <summary>
        /// Must be called before the form is shown if auto search is to complete, since AutoFindImp
        /// calls the stored delegate.
        /// </summary>
        public void SetDelegate(plFinishDelegate pl)
        {
            m_plFinishDelegate = pl;
        }
        #endregion end of public method

        #region Automatic search process
        /// <summary>
        /// Automatic search process
        /// </summary>
        /// <param name="m">Seeking Machine</param>
        /// <returns>0：該当なし  1：測定機が存在  2：探索失敗</returns>
        private int AutoFindImp(MachineKind m)
        {
            // Returns 0, 1 or 2 as the doc comment lists. USB gets one pass with port number 0;
            // RS-232C gets one pass per drop-down entry. A reply with a command state ends the
            // search with 1. Otherwise, USB returns 0 at once when no port kind came back and is
            // flagged as an error when one did. RS-232C is flagged only when a port kind came
            // back, and the loop continues.
            ComCheckState cmdState = new ComCheckState();
            int nPortNum = 1;
            ComPortKind port = GetMostHighPriorityPort();
            int nRS232CPortNum = 0;
            bool errFlag = false;
            if (port != ComPortKind.NoPort)
            {
                if (IsRS232CCom(port))
                {
                    // An empty drop-down gives zero passes, which for RS-232C ends with 0 below.
                    nPortNum = RS232CComNum_comboBox.Items.Count;

                }
                for (int i = 0; i < nPortNum; i++)
                {
                    if (IsRS232CCom(port))
                    {
                        string strTmp = RS232CComNum_comboBox.Items[i].ToString();
                        nRS232CPortNum = Convert.ToInt32(strTmp);
                        // The shared port number is set before each query, so GetComProtocol_TR5
                        // talks to that COM.
                        selectMInfo.sRS232C.PortNum_prp = nRS232CPortNum;
                    }
                    SearchMes_textBox.Text = MakeSearchText(m, nRS232CPortNum);
                    // When no series is known, the pass does nothing, so RS-232C ends with 0 and
                    // USB ends with 2.
                    if (com.GetSeriesCode() != MachineKind.NoMachine)
                    {
                        cmdState = com.GetComProtocol_TR5(port);
                        // A reply with no command set does not end the search. Any other reply ends
                        // it with 1, whether or not the user confirms.
                        if (cmdState.cmdState != ComCommandState.NoCommand)
                        {
                            if (DialogResult.Yes == MyMessageBox.MyConfirmMessage(this,
                                AutoFindMessage(cmdState.mComKind, nRS232CPortNum)))
                            {
                                // The stored machine data is updated before the delegate reads
                                // sComMachineKind_prp from it.
                                selectMInfo.SetInitData(cmdState.pKind, cmdState.mComKind, cmdState.cmdState);
                                m_plFinishDelegate(selectMInfo.sComMachineKind_prp);
                                if (IsRS232CCom(port))
                                {
                                    tr50Up.SetRS232CPol();
                                    selectMInfo.sRS232C.SetPriority(cmdState.pKind);
                                }
                                else
                                {
                                    selectMInfo.sUSB.SetPriority(cmdState.pKind);
                                    tr50Up.SetUSBPol();
                                }
                                this.Close();
                            }
                            return 1;
                        }
                        // A reply from this port kind shows an error but does not end the search.
                        if (cmdState.pKind == ComPortKind.RTR500DC)
                        {
                            MyMessageBox mb = new MyMessageBox();
                            mb.MyErrMessageCmn(Properties.Message.RTR500DC_ERROR);
                        }
                        if (!IsRS232CCom(port))
                        {
                            if (cmdState.pKind == ComPortKind.NoPort)
                            {
                                return 0;
                            }
                            errFlag = true;
                        }
                        else
                        {
                            if (cmdState.pKind != ComPortKind.NoPort)
                            {
                                errFlag = true;
                            }
                        }
                    }
                }
            }
            // Example: the list holds 1 and 3, and both replies carry no command and no port kind,
            // so the result is 0. If the COM3 reply carried a port kind, errFlag would be set and
            // the result would be 2.
            if (IsRS232CCom(port) && errFlag == false)
            {
                return 0;
            }
            return 2;
        }


        /// <summary>
        /// 最も優先度の高いポートを取得する
        /// </summary>
        /// <returns>ポートの種類</returns>
        private ComPortKind GetMostHighPriorityPort()
        {
            // With COM9-and-up checked this returns TR50C whatever priority is stored. Otherwise
            // it uses the stored priority, falling back to TR50C for RS-232C or TR50U2 for USB.
            ComPortKind  port  = ComPortKind.NoPort;
            if(RS232CRadioButton.Checked)
            {
                port = selectMInfo.sRS232C.GetMostHighPriorityPort();
                if(COM9Up_checkBox.Checked)
                {
                    return ComPortKind.TR50C;
                }
                if(port == ComPortKind.NoPort)
                {
                    port = ComPortKind.TR50C;
                }
            }
            else
            {
                port = selectMInfo.sUSB.GetMostHighPriorityPort();
                if(port == ComPortKind.NoPort)
                {
                    port = ComPortKind.TR50U2;
                }
            }
            return port;
        }

        /// <summary>
        /// RS232C通信かどうかを返す
        /// </summary>
        /// <param name="port">ポートの種類</param>
        /// <returns>true：RS232C通信  false：USB通信</returns>
        private bool IsRS232CCom(ComPortKind port)
        {
            return ComBaseFunc.IsRS232CCom(port);
        }
        /// <summary>
        /// Return a message when auto search is completed
        /// </summary>
        /// <param name="m">Machine after a search</param>
        /// <returns>Message</returns>
        private string AutoFindMessage(ComMachineKind m, int portnum)
        {
            // COM versus USB is decided by the port kind already stored in selectMInfo at the time
            // of the call, not by the port being searched.
            string msg = "";
            msg = GetMachineString(m);
            string com = "";
            if (IsRS232CCom(selectMInfo.sComPortKind_prp))
            {
                com = "COM" + Convert.ToString(portnum);
            }
            else
            {
                com = MyResources.GetString("ComKindInfo_KeyName_USB");
            }
            // Example: a TR52 on COM3 fills the message with the TR52 name and "COM3".
            return string.Format(Properties.Message.COMAUTOFIND_MES, msg, com);
        }
        /// <summary>
        /// 測定機名称生成関数
        /// </summary>
        /// <param name="m">測定機</param>
        /// <returns>測定機名称</returns>
        private string MakeMesMachineStr(MachineKind m)
        {
            // Any other series yields an empty name.
            string msg = "";
            if (m == MachineKind.TR5x)
            {
                msg = MyResources.GetString("TR5x_SERIES");
            }
            else if (m == MachineKind.RTR5x)
            {
                msg = MyResources.GetString("RTR5x_SERIES");
            }
            else if (m == MachineKind.TR5xS)
            {
                msg = MyResources.GetString("TR5xS_SERIES");
            }
            return msg;
        }
        /// <summary>
        /// Returns an error message when the automatic search fails
        /// </summary>
        /// <param name="m">Machine searched for</param>
        /// <returns>Message</returns>
        private string AutoFindErrMessage(MachineKind m)
        {
            return string.Format(Properties.Message.COMAUTOFIND_ERR_MES, MakeMesMachineStr(m));
        }
        /// <summary>
        /// 測定機探索失敗メッセージ生成関数
        /// </summary>
        /// <param name="m">探索機種</param>
        /// <returns>探索失敗メッセージ</returns>
        private string AutoFindSearchErrMessage(MachineKind m)
        {
            return string.Format(Properties.Message.SEARCH_ANOTHER_MACHINE, MakeMesMachineStr(m)); ;
        }
        /// <summary>
        /// Returns a message to set the COM port manually
        /// </summary>
        /// <param name="k">Port Type</param>
        /// <returns>Message</returns>
        private string ManualSetMessage(ComKindName k)
        {
            // Returns an empty string for RS-232C when no port is chosen.
            string msg = "";
            if (k == ComKindName.USB)
            {
                msg = string.Format(Properties.Message.COMMANUAL_SET_MES, "USB");
            }
            else if ((k == ComKindName.RS232C) && (RS232CComNum_comboBox.Text != ""))
            {
                string com = "COM" + RS232CComNum_comboBox.Text;
                msg = string.Format(Properties.Message.COMMANUAL_SET_MES, com);
            }
            return msg;
        }
        /// <summary>
        /// Make text to be displayed in between the search 
        /// </summary>
        /// <param name="m">Machine type</param>
        /// <param name="comNum">COM port number</param>
        /// <returns>Text message</returns>
        private string MakeSearchText(MachineKind m, int comNum)
        {
            string com = "";
            if (USBRadioButton.Checked)
            {
                com = "USB";
            }
            else
            {
                // Example: comNum 3 gives "COM3". On the USB path the number is ignored.
                com = "COM" + Convert.ToString(comNum);
            }
            return string.Format(Properties.Message.SEARCH_MES_1, MakeMesMachineStr(m), com);
        }


        /// <summary>
        /// Machine name returned from the Machine.
        /// </summary>
        /// <param name="mKind">Machine Type</param>
        /// <returns>Machine name</returns>
        private string GetMachineString(ComMachineKind mKind)
        {
            string msg = "";
            if (mKind == ComMachineKind.TR51)
            {
                msg = MyResources.GetString("MachineName_TR51");
            }
            else if (mKind == ComMachineKind.TR51A)
            {
                msg = MyResources.GetString("MachineName_TR51A");
            }
            else if (mKind == ComMachineKind.TR52)
            {
                msg = MyResources.GetString("MachineName_TR52");
            }
            else if (mKind == ComMachineKind.TR51S)
            {
                msg = MyResources.GetString("MachineName_TR51S");
            }
            else if (mKind == ComMachineKind.TR52S)
            {
                msg = MyResources.GetString("MachineName_TR52S");
            }
            else if (mKind == ComMachineKind.TR51i)
            {
                msg = MyResources.GetString("MachineName_TR51i");
            }
            else if (mKind == ComMachineKind.TR52i)
            {
                msg = MyResources.GetString("MachineName_TR52i");
            }
            else if (mKind == ComMachineKind.RTR51)
            {
                msg = MyResources.GetString("MachineName_RTR51");
            }
            else if (mKind == ComMachineKind.RTR52)
            {
                msg = MyResources.GetString("MachineName_RTR52");
            }
            else if (mKind == ComMachineKind.RTR52PT)
            {
                msg = MyResources.GetString("MachineName_RTR52Pt");
            }
            else if (mKind == ComMachineKind.RTR53)
            {
                msg = MyResources.GetString("MachineName_RTR53");
            }
            else if (mKind == ComMachineKind.RVR52)
            {
                msg = MyResources.GetString("MachineName_RVR52");
            }
            else if (mKind == ComMachineKind.RVR52A)
            {
                msg = MyResources.GetString("MachineName_RVR52A");
            }
            // A TR55i kind overrides any name chosen above.
            if(ComBaseFunc.IsTR55iKind(mKind))
            {
                msg = MyResources.GetString("MachineName_TR55i");
            }
            return msg;
        }

        /// <summary>
        /// Checks the radio button of the registered port (USB/RS232C)
        /// </summary>
        /// <param name="nFlag">(unused)</param>
        private void SetPortCheck(ComPortKind nFlag)
        {
            // Setting RS-232C on clears USB automatically, because the two radio buttons share a
            // parent.
            USBRadioButton.Checked = false;
            if (regCom.GetComkindInfo() == ComKindName.USB)
            {
                USBRadioButton.Checked = true;
            }
            else
            {
                RS232CRadioButton.Checked = true;
            }
        }
        /// <summary>
        /// Sets the available COM ports from comStartNum to comEndNum in the drop-down list
        /// </summary>
        /// <param name="comStartNum">Start number</param>
        /// <param name="comEndNum">End Number</param>
        private void SetRS232CComNumCombBox(int comStartNum, int comEndNum)
        {
            // Example: ports 1, 3 and 4 are marked and the saved port is 3. The items become "1",
            // "3" and "4". The count reaches 2 at COM3, so index 1 is selected. A saved port
            // outside the list selects index 0. comEndNum must not exceed maxComNum.
            bool bExistFlag = false;
            RS232CComNum_comboBox.Items.Clear();
            for (int j = comStartNum; j < comEndNum; j++)
            {
                if (m_DispState[j])
                {
                    RS232CComNum_comboBox.Items.Add((j + 1).ToString());
                    bExistFlag = true;
                }
            }

            if (bExistFlag)
            {
                int newIndex = 0;
                bool bCom = false;
                for (int i = comStartNum; i < comEndNum; i++)
                {
                    if (m_DispState[i])
                    {
                        newIndex++;
                        if ((i + 1) == selectMInfo.sRS232C.PortNum_prp)
                        {
                            bCom = true;
                            break;
                        }
                    }
                }
                if (bCom == false)
                {
                    newIndex = 1;
                }
                // With no marked ports the list stays empty and no selection is made.
                RS232CComNum_comboBox.SelectedIndex = newIndex - 1;
            }
        }
        /// <summary>
        /// Initialize the RS232C COM port drop-down list.
        /// </summary>
        private void InitRS232CComNumComBox()
        {
            int startNum = 0;
            int endNum = 8;
            int portNum = regCom.GetPortNum();
            if (portNum >= 9)
            {
                // If this changes the box, COM9Up_checkBox_CheckedChanged runs, which is what
                // marks COM9–COM256 in m_DispState before the list is filled below.
                COM9Up_checkBox.Checked = true;
                startNum = 8;
                endNum = maxComNum;
            }
            SetRS232CComNumCombBox(startNum, endNum);
        }
        /// <summary>
        /// Determines which COM ports are available.
        /// </summary>
        /// <returns>True：has been set up available more than one COM port  False ：COM port is not available</returns>
        private bool SetEnableComportNum()
        {
            bool enableComPort = false;
            int nRet;
            for (int i = 0; i < maxComNum; i++)
            {
                m_DispState[i] = false;
            }
            if (COM9Up_checkBox.Checked)
            {
                for (int i = 8; i < maxComNum; i++)
                {
                    m_DispState[i] = true;
                }
                enableComPort = true;
            }
            else
            {
                // Probes COM1–COM8 by opening each with 0x2000-byte buffers at 9600 baud. A result
                // of 1 counts as available, and only then is the port closed again.
                for (ushort i = 1; i <= 8; i++)
                {
                    nRet = Td5xFibCom_CS.dll.Td5xCom.Td5x_CS.TdR5RS_RTROpenComm(i, 0x2000, 0x2000, 9600);
                    if (nRet == 1)
                    {
                        m_DispState[i - 1] = true;
                        enableComPort = true;
                        Td5xFibCom_CS.dll.Td5xCom.Td5x_CS.TdR5RS_RTRCloseComm();
                    }
                }
            }
            return enableComPort;
        }

        /// <summary>
        /// ボタンを含む、RS232Cグループ表示を調整する
        /// </summary>
        private void SetRS232CGroupCntDisp()
        {
            // The drop-down and the COM9-and-up box are usable only for RS-232C. Auto search is
            // enabled for USB and disabled for RS-232C with COM9 and up; RS-232C with the box
            // clear keeps its current state.
            RS232CComNum_comboBox.Enabled   = RS232CRadioButton.Checked;
            COM9Up_checkBox.Enabled         = RS232CRadioButton.Checked;
            if (USBRadioButton.Checked)
            {
                AutoFind_button.Enabled = true;
            }
            else
            {
                if (COM9Up_checkBox.Checked)
                {
                    AutoFind_button.Enabled = false;
                }
            }
            SetSettingBtnDisp();
        }

        /// <summary>
        /// パネルの背景色、COM表示領域の背景色、ボタン表示の背景色を変更する
        /// </summary>
        private void SetPanelBackColor()
        {
            // The selected connection is highlighted in MediumAquamarine and the other is shown in
            // the window colour.
            if (USBRadioButton.Checked)
            {
                USB_panel.BackColor = Color.MediumAquamarine;
                RS232C_Panel.BackColor = SystemColors.Window;
                Com_textBox.BackColor = SystemColors.Window;
                USBRadioButton.BackColor = Color.MediumAquamarine;
                USB_pictureBox.BackColor = Color.MediumAquamarine;
                RS232CRadioButton.BackColor = SystemColors.Window;
                RS232C_pictureBox.BackColor = SystemColors.Window;
            }
            else
            {
                USB_panel.BackColor = SystemColors.Window;
                RS232C_Panel.BackColor = Color.MediumAquamarine;
                Com_textBox.BackColor = Color.MediumAquamarine;
                USBRadioButton.BackColor = SystemColors.Window;
                USB_pictureBox.BackColor = SystemColors.Window;
                RS232CRadioButton.BackColor = Color.MediumAquamarine;
                RS232C_pictureBox.BackColor = Color.MediumAquamarine;
            }
        }
        private void SetSettingBtnDisp()
        {
            // The Set button is enabled only for RS-232C, the one case Set_button_Click handles.
            Set_button.Enabled = !USBRadioButton.Checked;
        }
        #endregion
    }
}

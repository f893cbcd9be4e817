/*
 * Drives a data download from an RTR5-series logger. GetDataClick sets the port to 2400 baud and
 * creates a DataGetCmd with two callbacks: DispHeader for the header, then DispRawData for each
 * raw block. DispHeader stores the parsed header in m_gInfo and, through ControlSafe, sizes the
 * progress bar and fills the detail list on the UI thread. Each raw block advances the progress
 * bar. The last block, or an event-end signal, checks event data, writes a file and reports
 * completion. A null block ends the transfer with an error, and a cancel ends it with a cancel
 * message.
 */
using System.Data;
using System.Text;
using System.Windows.Forms;

using Td5xFibCom_CS.dll.Td5xCom;
using TR5xS.Properties;
using Message = TR5xS.Properties.Message;

using System.Timers;
using System.Security.Permissions;
using System.Security.Principal;


namespace TR5xS
{
    public class GetData_RTR5 : GetDataBase
    {
        /// <summary>
        /// Holds the label list and the value list shown in the detail list view.
        /// </summary>
        private Def_GetDataInfo_RTR5x m_GetDataInfo_RTR5x;

        public GetData_RTR5(Form1 f)
            : base(f)
        {
            m_GetDataInfo_RTR5x = new Def_GetDataInfo_RTR5x();
        }

        public override bool GetDataClick()
        {
            bool res = false;
            MyComBase myComBase = new MyComBase();
            // If the baud rate cannot be set, no command is created and COM_ERROR is reported; the
            // method returns true only when the command was created.
            if (myComBase.SetBaudRate(2400))
            {
                this._form.AllGetDataCancelBtn.Enabled = true;
                // The command reports the header first and then each numbered raw block, using the
                // time span from RetGetDataTime.
                m_cmd = new DataGetCmd(
                    new DataGetCmd.hdFinishDelegate(DispHeader),
                    new DataGetCmd.rwFinishDelegate(DispRawData),
                    RetGetDataTime());
                res = true;
            }
            else
            {
                ComEndFunc_DataGet(false, Message.COM_ERROR);
            }

            return res;
        }

        public override void InitDataGetInfoList()
        {
            this._form.GetDataInfo_listView.Items.Clear();

            // Without the info object the list stays empty; otherwise each label in dList becomes
            // a one-column row.
            if (m_GetDataInfo_RTR5x != null)
            {
                foreach (string s in m_GetDataInfo_RTR5x.dList)
                {
                    this._form.GetDataInfo_listView.Items.Add(new ListViewItem(s));
                }
            }
        }

        //データ取得関数群
        //まずはヘッダ情報の読み込みを行い、その後rawデータ収集を行う
        private void DispHeader(CGetAll5Header_Data gData)
        {
            m_gInfo.SetHeaderInfo_RTR5(hFunc.GetHeaderInfo_RTR5(gData));
            // Only a valid header with a nonzero byte count updates the UI; otherwise the header
            // callback does nothing more.
            if (m_gInfo.GetHeaderVaildate() && m_gInfo.ByteCount_prp != 0)
            {
                MethodInvoker hDataSetting = delegate()
                {
                    InitProgressBar(m_gInfo.AllBlockCount);
                    //取得できたヘッダ情報を表示
                    SetDataGetInfo_ToList_RTR5();
                };

                // The callback can arrive off the UI thread, so the progress bar and list updates
                // are marshaled to the form.
                ControlSafe.SafelyOperated(this._form, hDataSetting);
            }
        }

        private void DispRawData(int BlockNum, CGetAll5RawData_Data gRawData)
        {
            // All block handling depends on Execute_ErrorState; when it returns false the block is
            // ignored.
            if (Execute_ErrorState())
            {
                PerformProgressBar();
                // A null block means the read failed. For TR50C, RTR57C and TR57DCi ports the
                // connection is closed first, and the error flag is set before the error end.
                if (gRawData == null)
                {
                    if (this._form.selectMInfo.sComPortKind_prp == ComPortKind.TR50C ||
                        this._form.selectMInfo.sComPortKind_prp == ComPortKind.RTR57C ||
                        this._form.selectMInfo.sComPortKind_prp == ComPortKind.TR57DCi)
                    {
                        Td5x_CS.TdR5RS_RTRCloseComm();//ccdsk用
                    }

                    m_cmd.ErrorFlag = true;
                    ComEndFunc_DataGet(false, Message.COM_ERROR);
                }
                else if (!m_cmd.ComCancel)
                {
                    bool f = m_gInfo.SetRawDataInfo(BlockNum, gRawData);
                    DispDataCount(BlockNum);

                    // Finishes on the last block (for example, BlockNum 9 when AllBlockCount is
                    // 10) or when SetRawDataInfo returns true. In the second case EventEndFlag is
                    // also set. The post-increment gives each file written a new number.
                    if ((BlockNum + 1 == m_gInfo.AllBlockCount) || f == true)
                    {
                        CheckEventData();
                        MakeTrxFile(m_MakeFileNumFlag++);
                        if (f == true)
                            m_cmd.EventEndFlag = true;
                        ComEndFunc_DataGet(true, Message.COM_END);
                    }
                }
                else
                {
                    // On cancel only the TR50C port closes its connection before the cancel end.
                    if (this._form.selectMInfo.sComPortKind_prp == ComPortKind.TR50C)
                        Td5x_CS.TdR5RS_RTRCloseComm();
                    ComEndFunc_DataGet(false, Message.COM_CANCEL);
                }
            }
        }

        private void SetDataGetInfo_ToList_RTR5()
        {
            //データ取得後に取得データ詳細リストの詳細設定
            m_GetDataInfo_RTR5x.SetGroupName(m_gInfo.GetCh1NameText());
            m_GetDataInfo_RTR5x.SetRemoteName(m_gInfo.GetCh2NameText());
            m_GetDataInfo_RTR5x.SetRecStartMode(m_gInfo.GetRecStartModeText());
            m_GetDataInfo_RTR5x.SetRecMode(m_gInfo.GetRecModeText());
            m_GetDataInfo_RTR5x.SetRecStartTime(m_gInfo.GetRecStartTime1Text());
            m_GetDataInfo_RTR5x.SetRecStartTime2(m_gInfo.GetRecStartTime2Text());
            m_GetDataInfo_RTR5x.SetRecInterval(m_gInfo.GetRecIntervalText());
            m_GetDataInfo_RTR5x.SetDataUnit(m_gInfo.GetDataKindText());
            m_GetDataInfo_RTR5x.SetBatteryRemain(m_gInfo.GetBatryTimeText());

            // The total pulse box is shown only when the data kind text equals the pulse-up or
            // pulse-down unit text from resources.
            if (m_gInfo.GetDataKindText() == MyResources.GetString("PULSEUPUNIT_TEXT") ||
                    m_gInfo.GetDataKindText() == MyResources.GetString("PULSEDOWNUNIT_TEXT"))
            {
                this._form.TotalPulseGroupBox.Visible = true;
                this._form.TotalPulseTextBox.Text = m_gInfo.GetTotalPulseText();
            }
            else
            {
                this._form.TotalPulseGroupBox.Visible = false;
            }

            InitDataGetInfoList();
            this._form.GetDataInfo_listView.Items.Clear();
            // The list is cleared again and filled with two-column rows (label, value) for the
            // first dInfoCount entries of dList and dList_Data.
            string[] sdata = new string[2];
            for (int i = 0; i < m_GetDataInfo_RTR5x.dInfoCount; i++)
            {
                sdata[0] = m_GetDataInfo_RTR5x.dList[i];
                sdata[1] = m_GetDataInfo_RTR5x.dList_Data[i];
                this._form.GetDataInfo_listView.Items.Add(new ListViewItem(sdata));
            }
        }

        private bool CheckEventData()
        {
            bool res = true;
            // Only channel type 69 needs event data. It returns false and shows a message when no
            // events were collected, and true in every other case.
            if (m_gInfo.ChType1_prp == 69)
            {
                RVR52EventData evnDataInstance = RVR52EventData.GetInstance();
                if (evnDataInstance.EventDataCount_prp == 0)
                {
                    MyUty.MyMsgBox(Message.EVENT_NODATA_ERROR, this._form);
                    res = false;
                }
            }
            return res;
        }
    }
}

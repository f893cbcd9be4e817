/*
 * Downloads recorded data from a logger and writes it out as a .TRX file, using one of two command
 * paths chosen by port kind. On 57-kind ports a DataGetCmd reports through DispHeader and then
 * DispRawData once per block. On other ports a DataGetCmd_Old calls DispHeader_Old and then
 * DispRawData_Old once with the whole buffer. On that path a one-second WinForms timer advances
 * the progress bar and an estimated byte count until the data arrives. The callbacks are treated
 * as coming from another thread, so every control update is wrapped in a MethodInvoker and run
 * through ControlSafe.SafelyOperated. The header must be stored in m_gInfo before raw data is
 * handled, because block counts, totals and validity checks are read from it.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Threading;
using Td5xFibCom_CS.dll.Td5xCom;

namespace TR5xS
{
    //*=================================================
    //* ＴＲ５ｘＳ以降のデータをダウンロードする
    //* （Ver4.11以前）で作った製品のダウンロード
    //*=================================================
    public class GetData_TR5xOld : GetDataBase
    {
        //*****************************
        // ＴＲ５ｘＳ専用の定義
        //*****************************
        private Def_GetDataInfo_TR5x m_GetDataInfo_TR5;

        /// <summary>
        /// Block count estimated from the header's total byte count on the old path; it is both the
        /// progress bar maximum and the value SetMaxProgressBar jumps to at the end.
        /// </summary>
        private int m_AllBlkCount_Old;
        /// <summary>
        /// Number of timer ticks so far; each tick adds 101 bytes to the displayed estimate.
        /// </summary>
        private int m_PrgBarDataCount;
        /// <summary>
        /// Created by TimerRun_GetData and stopped by DispRawData_Old when the data arrives.
        /// </summary>
        private System.Windows.Forms.Timer myTimer_GetData;

        //*****************************************
        // コンストラクタ
        //*****************************************
        public GetData_TR5xOld(Form1 f)
            : base(f)
        {
            // Created once so InitDataGetInfoList can list the label rows even before any header
            // has been read.
            m_GetDataInfo_TR5 = new Def_GetDataInfo_TR5x();
        }

        //*=================================================
        // データー取得（開始ボタン
        //*=================================================
        public override bool GetDataClick()
        {
            bool ret = false;
            // The same record span goes to whichever command is built below.
            uint recspan = RetGetDataTime();
            // Resetting the tick count makes the timer estimate of a new download start from zero.
            m_PrgBarDataCount = 0;

            // On 57-kind ports no timer is started, because each block callback advances the
            // progress bar itself.
            if (ComBaseFunc.Is57PortKind(_form.selectMInfo.sComPortKind_prp) == true)
            {
                // The command reports the header to DispHeader and each block to DispRawData.
                m_cmd = new DataGetCmd(DispHeader, DispRawData, recspan);
                ret = true;
            }
            else
            {
                // On ports of the 50 kind with a TR51, this blocks the calling thread for 2
                // seconds before the command is built.
                if (ComBaseFunc.Is50PortKind(_form.selectMInfo.sComPortKind_prp) == true &&
                    _form.selectMInfo.sComMachineKind_prp == ComMachineKind.TR51)
                {
                    System.Threading.Thread.Sleep(2000);
                }

                // The old command delivers its data in one piece, so the timer below stands in for
                // progress while the download runs; TimerRun_GetData also sleeps one second before
                // enabling it.
                m_cmd_Old = new DataGetCmd_Old(DispHeader_Old, DispRawData_Old, recspan);
                TimerRun_GetData();
                ret = true;
            }

            // Both branches set ret to true, so the method returns true whenever no exception
            // escapes.
            return (ret);
        }
        //*=================================================
        // データー取得 情報初期化
        //*=================================================
        public override void InitDataGetInfoList()
        {
            // Clearing first keeps repeated calls from stacking duplicate rows.
            _form.GetDataInfo_listView.Items.Clear();

            if (m_GetDataInfo_TR5 != null)
            {
                // Only the label column is added here; SetDataGetInfo_ToList_TR5 rebuilds the rows
                // with values.
                foreach (String s in m_GetDataInfo_TR5.dList)
                {
                    _form.GetDataInfo_listView.Items.Add(new ListViewItem(s));
                }
            }
            _form.DataCountTextBox.Visible = true;
        }
        //*=================================================
        // スレッドから呼ばれてメソッド
        //*=================================================
        private void DispHeader(CGetAll5Header_Data gData)
        {
            // The header is stored before it is checked, so m_gInfo holds it even when it is
            // rejected.
            m_gInfo.SetHeaderInfo_TR5(hFunc.GetHeaderInfo_TR5(gData));

            // With an invalid header or a zero byte count, nothing is shown and the progress bar
            // is not set up.
            if (!m_gInfo.GetHeaderVaildate() || m_gInfo.ByteCount_prp == 0) return;

            MethodInvoker local = delegate
            {
                // The bar's maximum is the header's block count, and DispRawData advances it once
                // per block.
                InitProgressBar(m_gInfo.AllBlockCount);
                SetDataGetInfo_ToList_TR5();
            };
            ControlSafe.SafelyOperated(_form, local);
        }
        //*=================================================
        // スレッドから呼ばれてメソッド
        //*=================================================
        private void DispRawData(int BlockNum, CGetAll5RawData_Data gRawData)
        {
            // Execute_ErrorState returns false when the download has already failed, so the block
            // is dropped before progress moves.
            if (!Execute_ErrorState()) return;

            // Progress moves even for a null block, which is then treated as a failure.
            PerformProgressBar();

            if (gRawData == null)
            {
                //エラー：ＣＯＭポートを閉じる
                if (_form.selectMInfo.sComPortKind_prp == ComPortKind.TR50C ||
                        _form.selectMInfo.sComPortKind_prp == ComPortKind.RTR57C ||
                        _form.selectMInfo.sComPortKind_prp == ComPortKind.TR57DCi)
                {
                    // Only these three port kinds close the port through Td5x_CS before the error
                    // is reported.
                    Td5x_CS.TdR5RS_RTRCloseComm();
                }

                // The command is flagged as failed before the error message ends the download.
                m_cmd.ErrorFlag = true;
                ComEndFunc_DataGet(false, Properties.Message.COM_ERROR);
                return;
            }
            // Once the command's ComCancel is set, the received block is discarded and the
            // download ends with the cancel message.
            if (m_cmd.ComCancel != true)
            {
                m_gInfo.SetRawDataInfo(BlockNum, gRawData);
                DispDataCount(BlockNum);
                // Block numbers start at zero: with AllBlockCount 8 the file is written when block
                // 7 arrives. The file number is passed and then incremented, so the next download
                // gets a new number.
                if ((BlockNum + 1) == m_gInfo.AllBlockCount)
                {
                    // ダウンロードファイル作成
                    this.MakeTrxFile(m_MakeFileNumFlag++);
                    ComEndFunc_DataGet(true, Properties.Message.COM_END);
                }
            }
            else
            {
                ComEndFunc_DataGet(false, Properties.Message.COM_CANCEL);
            }
        }

        //*=================================================
        // スレッドから呼ばれてメソッド
        //*=================================================
        private void DispHeader_Old(CGetAll5Header_Data gData)
        {
            // As in DispHeader, the header is stored before validation.
            m_gInfo.SetHeaderInfo_TR5(hFunc.GetHeaderInfo_TR5(gData));

            // This path checks AllByteCount_prp rather than ByteCount_prp; a zero total means
            // nothing to download.
            if (!m_gInfo.GetHeaderVaildate() || m_gInfo.AllByteCount_prp == 0) return;

            // Example: AllByteCount 8000 gives 8000 / 101 = 79 (integer division), then 79 / 2 =
            // 39, then + 1 = 40 progress steps.
            m_AllBlkCount_Old = (int)(m_gInfo.AllByteCount_prp / RetOneBlockDataByte_Old());
            m_AllBlkCount_Old = (int)(m_AllBlkCount_Old / 2) + 1;

            MethodInvoker local = delegate
            {
                InitProgressBar(m_AllBlkCount_Old);
                SetDataGetInfo_ToList_TR5();
            };
            ControlSafe.SafelyOperated(_form, local);
        }
        //*=================================================
        // スレッドから呼ばれてメソッド
        //*=================================================
        private void DispRawData_Old(CGetAll5RawData_Data gRawData)
        {
            // One holder and one 1024-byte buffer are used for every block slice below.
            CGetAll5RawData_Data rawDatabuff = new CGetAll5RawData_Data();
            byte[] bf = new byte[1024];

            // タイマー停止
            MethodInvoker localss = delegate
            {
                // The timer is stopped first, whatever the outcome, so the estimated count stops
                // moving; it is stopped through SafelyOperated because it is a WinForms timer.
                myTimer_GetData.Stop();
                myTimer_GetData.Enabled = false;
            };
            ControlSafe.SafelyOperated(_form, localss);

            // On failure Execute_ErrorState_Old has already flagged the command and ended the
            // download.
            if (!Execute_ErrorState_Old()) return;

            if (gRawData == null)
            {
                ComEndFunc_DataGet(false, Properties.Message.COM_ERROR);
                return;
            }

            PerformProgressBar();

            // The buffer is cut into AllBlockCount slices of 1024 bytes, so block 3 is bytes 3072
            // to 4095. rawData must hold at least AllBlockCount × 1024 bytes, or Buffer.BlockCopy
            // throws ArgumentException.
            for (int i = 0; i < m_gInfo.AllBlockCount; i++)
            {
                Buffer.BlockCopy(gRawData.rawData, (i * 1024), bf, 0, 1024);
                rawDatabuff.rawData = bf;

                m_gInfo.SetRawDataInfo(i, rawDatabuff);
            }

            // The bar jumps to full, since the timer may have stopped short of the maximum.
            SetMaxProgressBar();
            // The final count is the full total: with AllByteCount 8000 the box shows "4000 /
            // 4000".
            DispDataCount_Old((int)(m_gInfo.AllByteCount_prp / 2));
            // ダウンロードファイル作成
            this.MakeTrxFile(m_MakeFileNumFlag++);
            ComEndFunc_DataGet(true, Properties.Message.COM_END);
        }
        //*=================================================
        // データー取得情報をリストに表示する
        //*=================================================
        private void SetDataGetInfo_ToList_TR5()
        {
            // The header texts are copied into the info lists before the list view is rebuilt.
            m_GetDataInfo_TR5.SetCh1Name(m_gInfo.GetCh1NameText());
            m_GetDataInfo_TR5.SetRecStartMode(m_gInfo.GetRecStartModeText());
            m_GetDataInfo_TR5.SetRecMode(m_gInfo.GetRecModeText());
            m_GetDataInfo_TR5.SetRecStartTime(m_gInfo.GetRecStartTime1Text());
            m_GetDataInfo_TR5.SetRecStartTime2(m_gInfo.GetRecStartTime2Text());
            m_GetDataInfo_TR5.SetRecInterval(m_gInfo.GetRecIntervalText());
            m_GetDataInfo_TR5.SetBatteryRemain(m_gInfo.GetBatryTimeText());
            // This call also makes the data count box visible.
            InitDataGetInfoList();

            // The label-only rows are replaced by label/value pairs.
            _form.GetDataInfo_listView.Items.Clear();

            // info[0] fills the label column and info[1] the value column of each row.
            String[] info = new String[2];

            // dInfoCount bounds both dList and dList_Data.
            for (int i = 0; i < m_GetDataInfo_TR5.dInfoCount; i++)
            {
                info[0] = m_GetDataInfo_TR5.dList[i];
                info[1] = m_GetDataInfo_TR5.dList_Data[i];
                _form.GetDataInfo_listView.Items.Add(new ListViewItem(info));
            }
        }
        //*=================================================
        // データー取得（ダウンロード）処理スレッド専用タイマー起動
        //*=================================================
        private void TimerRun_GetData()
        {
            // A new timer is made on each download, with MyClock_GetData as its Tick handler.
            myTimer_GetData = new System.Windows.Forms.Timer();
            //callback宣言
            myTimer_GetData.Tick += new EventHandler(MyClock_GetData);
            // This blocks the calling thread for one second before the timer is enabled, so the
            // first tick comes about two seconds after the call.
            System.Threading.Thread.Sleep(1000);
            //間隔を１秒に設定
            myTimer_GetData.Interval = 1000;
            //Timerの実行
            myTimer_GetData.Enabled = true;
        }
        //*=================================================
        // データー取得（ダウンロード）処理スレッド用コールバック
        //*=================================================
        private void MyClock_GetData(Object sender, EventArgs e)
        {
            // Each tick adds one progress step and 101 bytes to the estimate: after 5 ticks 505 is
            // passed, which DispDataCount_Old rounds down to 500.
            PerformProgressBar();
            m_PrgBarDataCount++;
            DispDataCount_Old(RetOneBlockDataByte_Old() * m_PrgBarDataCount);
        }
        //*=================================================
        // 自社用計算が必要なメソッド
        //*=================================================
        private int RetOneBlockDataByte_Old()
        {
            // Integer arithmetic: 504 × 2 = 1008, 1008 / 10 = 100, + 1 = 101.
            return (504 * 2 / 10 + 1);
        }
        private bool Execute_ErrorState_Old()
        {
            bool ret = true;
            String ss = null;
            ErrorInfoData ed = new ErrorInfoData();

            // A false result from TdTR50U_ComError, or an invalid header, ends the download with
            // an error message.
            if (!Td5x_CS.TdTR50U_ComError(ed) || !m_gInfo.GetHeaderVaildate())
            {
                // Error code -302 in the first slot selects the no-data message; any other code
                // gives the general communication error.
                if (ed.m_Error_TR5[0] == -302)
                {
                    ss = Properties.Message.NOGETDATA_ERROR;
                }
                else
                {
                    ss = Properties.Message.COM_ERROR;
                }
                ret = false;
                // The old command is flagged, because this check is used only on the old path.
                m_cmd_Old.ErrorFlag = true;
                ComEndFunc_DataGet(false, (String)ss);
            }
            return (ret);
        }
        //*=================================================
        // スレッドから呼ばれてメソッド
        //*=================================================
        private void SetMaxProgressBar()
        {
            MethodInvoker local = delegate
            {
                // The value set is the same m_AllBlkCount_Old used as the maximum in
                // DispHeader_Old, so the bar shows complete.
                _form.gDataprogressBar.Value = m_AllBlkCount_Old;
            };
            ControlSafe.SafelyOperated(_form, local);
        }
        //*=================================================
        // スレッドから呼ばれてメソッド
        //*=================================================
        private void DispDataCount_Old(int countData)
        {
            MethodInvoker local = delegate
            {
                // The count is shown only when the total is nonzero and at most 32000 bytes;
                // otherwise the text is left as it was.
                if (m_gInfo.AllByteCount_prp != 0 && m_gInfo.AllByteCount_prp <= 32000)
                {
                    // With a total of 8000 bytes the denominator is 4000. A count of 4200 is
                    // clamped to 4000, 505 is rounded down to 500, and 3995 (within 10 of 4000) is
                    // shown as is.
                    if (countData > (int)(m_gInfo.AllByteCount_prp / 2))
                    {
                        countData = (int)(m_gInfo.AllByteCount_prp / 2);
                    }
                    else
                    {
                        if (countData < (int)((m_gInfo.AllByteCount_prp / 2) - 10))
                        {
                            countData = (int)(countData / 10) * 10;
                        }
                    }
                    _form.DataCountTextBox.Text = String.Format("{0} / {1}", countData,
                                                                         (int)(m_gInfo.AllByteCount_prp / 2));
                }
            };
            ControlSafe.SafelyOperated(_form, local);
        }
    }
}

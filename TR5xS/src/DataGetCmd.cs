/*
 * Downloads the recorded data from a logger on its own thread and hands the header and each raw
 * data block to two caller-supplied delegates. The constructor starts ComThread, which may fetch
 * the arm time and then requests the header. A 57 port with a TR5x series goes straight to
 * DispHeader. Otherwise GetRecInterval_FromHeader first computes how many bytes to fetch and
 * requests the header again. DispHeader works out the start time and block count and requests each
 * block, and DispRawData forwards blocks while dropping repeats; cancel, error and event-end flags
 * are checked between blocks.
 */
using System;
using System.Threading;
using System.Globalization;
using Td5xFibCom_CS.dll.Td5xCom;

namespace TR5xS
{
    public class DataGetCmd
    {
        /// <summary>
        /// Field initialisers run before this body, so selectMInfo and com are set when the thread
        /// starts. The thread is started last, after the fields it reads are assigned.
        /// </summary>
        public DataGetCmd(hdFinishDelegate hd, rwFinishDelegate rw, uint GetDataByteTime)
		{
			m_hdFinishDelegate = hd;
			m_rwFinishDelegate = rw;
			m_CancelFlag = false;
			m_ErrorFlag = false;
			m_GetDataByteTime = GetDataByteTime;
			m_GetBlockCount = 0;
            m_HwBlockErrCount = 0;

			// メッセージループ（スレッド関数）にデリゲートを渡す
            Thread t = new Thread(new ThreadStart(ComThread));
			// 通信処理を行うスレッドを起動
			t.Start();
		}

        public void ComThread()
		{
			// スレッドの CurrentUICulture に言語を設定する
            Thread.CurrentThread.CurrentUICulture =
                        new CultureInfo(ForOEM.GetInstance().GetLangString());

			//ヘッダー値の初期化
			m_sHeader.GetDataByteCount = 0;

            //アームタイム
            CGet5sArmTime_Data sAData = new CGet5sArmTime_Data();
            DateTime getTime = DateTime.MinValue;

            GetDataInfo info = GetDataInfo.GetInstance();
            // m_ArmTime is reset to MinValue and overwritten only when a TR5xS unit reports a
            // non-zero arm time. A failed read or a zero arm time leaves MinValue.
            info.m_ArmTime = DateTime.MinValue;
            if (com.GetSeriesCode() == MachineKind.TR5xS)
            {
                bool ret = ArmTimeCom.GetArmTime(selectMInfo.sComPortKind_prp, ref sAData, ref getTime);
                if (ret)
                {
                    if (sAData.armTime != 0) 
                    {
                        info.m_ArmTime = getTime;
                    }

                }
            }



			// rs57によるすべての生ログデータの取得なら
            // ヘッダーだけ取得し、時刻を設定する
            if (ComBaseFunc.Is57PortKind(selectMInfo.sComPortKind_prp) && com.GetSeriesCode() == MachineKind.TR5x)
			{
                CGetAll5RawData_Data g57RawData = new CGetAll5RawData_Data();
                
                //現在の時刻除外
                info.m_SetTimeFlag = false;
                // This path skips GetRecInterval_FromHeader, so the set-header goes out with
                // GetDataByteCount still 0.
                new ComGetHeader(DispHeader, m_sHeader);

				// rs57では通信の正常終了時点, 別スレッドにより処理を終了する
			}
			else
			{
				new ComGetHeader(GetRecInterval_FromHeader, m_sHeader);
			}
		}

        #region プロパティ
        public Boolean ComCancel
		{
			get
			{
				return m_CancelFlag;
			}
			set
			{
				m_CancelFlag = true;
			}
		}

		// 他の通信でエラーがあった場合
        public Boolean ErrorFlag
        {
            get
            {
                return m_ErrorFlag;
            }
            set
            {
                m_ErrorFlag = true;
            }
        }

        //イベント警告で通信を抜けるためのフラグ
        public Boolean EventEndFlag
        {
            get
            {
                return m_EventEndFlag;
            }
            set
            {
                m_EventEndFlag = value;
            }
        }

        #endregion

        private void GetRecInterval_FromHeader(CGetAll5Header_Data ghdData)
        {
            CGetAll5RawData_Data gRawData = new CGetAll5RawData_Data();

            // ルックアップしたデータを保存
            m_ghdData = ghdData;

            //Header情報をグローバル変数へ
            GetDataInfo info = GetDataInfo.GetInstance();
            // The header's arm time and pulse count are copied to the shared GetDataInfo.
            info.m_SetTimeFlag = false;
            info.m_gHeaderData.ArmTime = ghdData.ArmTime;
            info.m_gHeaderData.AllPulseCount = ghdData.AllPulseCount;

            //記録データ取得バイト数計算、セットヘッダにセットする
            m_sHeader.GetDataByteCount = this.CalcRecDataCount();

            // 記録データあり
            if (0 != m_sHeader.GetDataByteCount)
            {
                // 記録データ取得時間を反映する
                if (ComBaseFunc.IsTR55iKind(selectMInfo.sComMachineKind_prp) ||
                    (selectMInfo.sComMachineKind_prp == ComMachineKind.TR51i) ||
                    (selectMInfo.sComMachineKind_prp == ComMachineKind.TR52i))
                {
                    // For these models, a requested time of 0 sets the count back to 0.
                    if (m_GetDataByteTime == 0)
                    {
                        m_sHeader.GetDataByteCount = 0;
                    }
                    else
                    {
                        // When the requested time is longer than the stored data covers (ByteCount
                        // × Interval / 2), the count is recalculated as time / Interval × 2 with
                        // integer division. For example, Interval 60 and time 6050 give 6050/60 =
                        // 100, then 200 bytes. A result of 65535 or more sets the count to 0.
                        if (m_GetDataByteTime > m_ghdData.ByteCount * m_ghdData.Interval / 2)
                        {
                            uint calcByteCount = m_GetDataByteTime / m_ghdData.Interval * 2;

                            if (calcByteCount < 65535)
                            {
                                m_sHeader.GetDataByteCount = (ushort)calcByteCount;
                            }
                            else
                            {
                                m_sHeader.GetDataByteCount = 0;
                            }
                        }
                    }
                }

                // The header is requested a second time, now carrying the computed byte count, and
                // that reply goes to DispHeader.
                new ComGetHeader(DispHeader, m_sHeader);
            }
            // 記録データなし
            else
            {
                // With nothing to fetch, the raw-data delegate gets the block count (0 here) and
                // an empty raw-data object, and the download ends.
                m_rwFinishDelegate(m_GetBlockCount, gRawData);
                return;
            }
        }

        private void DispHeader(CGetAll5Header_Data ghdData)
        {
            int calcDataBlockNum = 0;
            UInt16 sendByteCount = 0x00;
            UInt16 DataByteCount = 1024;

            UInt16 byteCount_All;
            CSetAll5RawData_Data sRawData = new CSetAll5RawData_Data();
            CGetAll5RawData_Data gRawData = new CGetAll5RawData_Data();
			Boolean endFlag = false;

            // ルックアップデータを保存
            m_ghdData = ghdData;

            // 取得データレンジ変更
            m_ghdData.GetDataTime = m_GetDataByteTime;

            //57D/Uに接続したら
            if (com.CheckRTR57CWithTR5() ||
                com.CheckRTR57UWithTR5())
            {
                // With an RTR57C or RTR57U adapter and a TR5, the time flag follows whether a time
                // range was requested. CalcRecDataCount is called only for its side effect on
                // m_ghdData.ByteCount, and its return value is dropped.
                GetDataInfo info = GetDataInfo.GetInstance();

                // 記録データ取得時間を反映する
                if (0 != m_GetDataByteTime)
                {
                    info.m_SetTimeFlag = true;
                }
                else
                {
                    info.m_SetTimeFlag = false;
                }

                CalcRecDataCount();
            }

            // 記録データ取得開始時刻計算
            if (CalcRecStartTime())
            {
                // ライブラリへ転送
                m_hdFinishDelegate(m_ghdData);

                // RTR57USB通信の場合、1ブロック64byteで取得
                // RS232C、RTR57Cの場合、1ブロック1024byteで取得
                if (com.CheckRTR57UWithTR5())
                {
                    // Blocks are 64 bytes through the RTR57U with a TR5 and 1024 bytes otherwise.
                    DataByteCount = 64;
                }                

                // 57C/D/UwithTR5xSの場合は全ブロック数を計算
                if (com.CheckRTR57CWithTR5() ||
                    com.CheckRTR57UWithTR5())
                {
                    // The total is taken from the ghdData argument: AllByteCount with a 57C/U
                    // adapter and a TR5, ByteCount otherwise.
                    byteCount_All = ghdData.AllByteCount;
                }
                else
                {
                    byteCount_All = ghdData.ByteCount;
                }

                // 取得データ数あり
                if (0 != byteCount_All)
                {
                    // 取得ブロック数計算
                    if (byteCount_All % DataByteCount != 0)    // 割り切れない時+1する
                    {
                        // The block count rounds up. 2500 bytes in 1024-byte blocks give 2 full
                        // blocks plus 452 bytes, so 3 blocks; in 64-byte blocks they give 39 plus
                        // 4 bytes, so 40.
                        calcDataBlockNum = (byteCount_All / DataByteCount) + 1;
                    }
                    else
                    {
                        calcDataBlockNum = (byteCount_All / DataByteCount);
                    }

                    // イベント警告用
					RVR52EventData info = RVR52EventData.GetInstance();
					info.EventDataCountDurTime_prp = 0;

                    // The loop bound re-reads m_HwBlockErrCount on every pass. Each repeated block
                    // counted by DispRawData adds one pass, and BlockNum = i - m_HwBlockErrCount
                    // shifts later requests back by one so that block number is asked for again.
                    for (int i = 0; i < (calcDataBlockNum + m_HwBlockErrCount); i++)
                    {
                        // キャンセルかエラーあればループ終了
                        if (m_CancelFlag || m_ErrorFlag ||
							m_EventEndFlag)
                        {
                            break;
                        }

                        // A single block carries the whole total, for example 500 bytes in one
                        // request. The last of several blocks carries the remainder (452 in the
                        // 2500-byte example), or a full block when the total divides evenly.
                        // endFlag is set on that final request.
                        if ((calcDataBlockNum + m_HwBlockErrCount) == 1)
                        {
                            // 取得サイズ全体が
                            sendByteCount = byteCount_All;	// 1ブロックの時
                            endFlag = true;
                        }
                        else if (i == calcDataBlockNum + m_HwBlockErrCount - 1)
                        {
                            if (byteCount_All % DataByteCount != 0)
                            {
                                sendByteCount = (UInt16)(byteCount_All % DataByteCount);    // 残り
                            }
                            else
                            {
                                sendByteCount = DataByteCount;
                            }

							endFlag = true;
                        }
                        else
                        {
                            sendByteCount = DataByteCount;
                        }

                        // RVで記録データのブロック数を上書き
                        sRawData.DataByteCount = sendByteCount;
                        sRawData.BlockNum = i - m_HwBlockErrCount;

                        new ComGetRawData(DispRawData, sRawData, endFlag);
                    }

                    // コールバック通知を行っていないスレッドがあるのでチェック
                    if (ComCancel)
                    {
                        // After a cancel, the raw-data delegate is called once more with the block
                        // count and an empty raw-data object. A stop from the event-end flag
                        // returns with no final call.
                        m_rwFinishDelegate(m_GetBlockCount, gRawData);
                    }
                    else if (EventEndFlag)
                    {
                        //イベント警告用の通信終了
                        return;
                    }
                }
                // 取得データ数0
                else
                {
                    // A zero total ends with a null raw-data callback.
                    m_rwFinishDelegate(m_GetBlockCount, null);
                    return;
                }
            }
            else
            {
                // Reached when CalcRecStartTime fails because the start time string is invalid or
                // the interval is 0.
                m_rwFinishDelegate(m_GetBlockCount, null);
                return;

            }

        }


        // 取得したローデータをGUIへ表示する
        private void DispRawData(CGetAll5RawData_Data grawData)
        {
            // キャンセルフラグが立ってなければ
            if (!ComCancel && !ErrorFlag)
            {
                // For 50 and 57 port kinds, a block is dropped when its RecvBlockNumber equals the
                // count already delivered and at least one block has gone through. The drop is
                // counted in m_HwBlockErrCount, which gives the download loop one more pass. Other
                // ports forward every block.
                if (ComBaseFunc.Is50PortKind(selectMInfo.sComPortKind_prp) ||
                    ComBaseFunc.Is57PortKind(selectMInfo.sComPortKind_prp))
                {
                    //前回のブロックと同じブロックデータが送信された場合
                    if ((grawData.RecvBlockNumber == m_GetBlockCount) && (m_GetBlockCount != 0))
                    {
                        //ハードの不具合でリトライが発生した分、ブロック数を増やす
                        ++m_HwBlockErrCount;
                        return;
                    }
                    else
                    {
                        // The post-increment passes the index before counting, so the first block
                        // goes out as 0.
                        m_rwFinishDelegate(m_GetBlockCount++, grawData);
                    }
                }
                else
                {
                    m_rwFinishDelegate(m_GetBlockCount++, grawData);
                }
            }
        }

        // 取得バイト数から取得データ数を計算
        private UInt16 CalcRecDataCount()
        {
            // With a 57C/U adapter and a TR5, the helper computes the count twice with the same
            // time: once to store in m_ghdData.ByteCount and once to return.
            CmnFuncRecGetData clsVH = new CmnFuncRecGetData(m_ghdData);

            // RTR57D/Uwith TR5xS
            if (com.CheckRTR57UWithTR5() ||
                com.CheckRTR57CWithTR5())
            {
                m_ghdData.ByteCount = clsVH.CalcRecDataCount(m_GetDataByteTime);
            }

            // 記録データ取得バイト数計算
            return clsVH.CalcRecDataCount(m_GetDataByteTime);
        }

        // 記録データ取得開始時刻を計算
        private Boolean CalcRecStartTime()
        {
            // Only a valid RecStartTime string and a non-zero Interval let the start time be
            // computed. m_ghdData is then replaced by the helper's result. DispHeader stops the
            // download when this returns false.
            CmnFuncRecGetData clsVH = new CmnFuncRecGetData(m_ghdData);
            CommonUty clsC = new CommonUty();
            Boolean ret = false;

            // 記録データ取得時刻の開始時刻求める
            if (clsC.CheckRecStTimeStr(m_ghdData.RecStartTime) && (0 != m_ghdData.Interval))
            {
                m_ghdData = clsVH.CalcRecStartTime();
                ret = true;
            }
            return ret;
        }



		// 受け取ったデータの処理
		public delegate void hdFinishDelegate(CGetAll5Header_Data ghdData); // 保存時表示用
		private hdFinishDelegate m_hdFinishDelegate;

        public delegate void rwFinishDelegate(Int32 blkCount, CGetAll5RawData_Data gRawData); // 保存時表示用
		private rwFinishDelegate m_rwFinishDelegate;

		// メンバ変数
		private UInt32 m_GetDataByteTime;	// 取得データの時間
		/// <summary>
		/// Also the number compared with RecvBlockNumber to spot repeated blocks.
		/// </summary>
		private int m_GetBlockCount; 	// 取得したブロック数
        private int m_HwBlockErrCount = 0;//ハードの不具合でブロック数がずれた回数
		private Boolean m_CancelFlag;		// 通信キャンセルフラグ
		private Boolean m_ErrorFlag;		// 通信エラーフラグ

		//ヘッダー 
        private CGetAll5Header_Data m_ghdData = new CGetAll5Header_Data();
        /// <summary>
        /// Its GetDataByteCount is what each header request sends: 0 at start, then the computed
        /// count.
        /// </summary>
        private CSetAll5Header_Data m_sHeader = new CSetAll5Header_Data();

        #region メンバ
        private SelectMachineKind selectMInfo = SelectMachineKind.GetInstance();
        private ComCodeSelect com = ComCodeSelect.GetInstance();

		// イベント警告で通信を抜けるためのフラグ
		private Boolean m_EventEndFlag;
		#endregion
	}
}

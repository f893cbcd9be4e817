/*
 * Holds the header and raw record data of one recorder download and turns header fields into
 * display text. A model-specific header (TR5, TR5S or RTR5) is converted by hFunc into the unified
 * CGetAll5Header_Data and stored in m_gHeaderData. SetHeaderInfoImp then computes the block count
 * and allocates m_AllRawData, into which SetRawDataInfo copies each received block by its number.
 * A SetHeaderInfo_* call must therefore come before the blocks, and m_SetTimeFlag must be set
 * beforehand because it chooses which byte count sizes the buffer. Properties and Get*Text methods
 * read the stored header; GetRecStartTime also updates the flag returned by GetHeaderVaildate.
 */
using System;
using System.Text;
using TR5xS.Properties;

using Td5xFibCom_CS.dll.Td5xCom;

namespace TR5xS
{
    /// <summary>
    /// 5ｼﾘｰｽﾞ新規データ　情報クラスクラス定義
    /// 記録計ＩＤ：１０００　以上
    /// </summary>
    public class GetDataInfo
    {
        #region　変数
        /// <summary>
        /// 受信ヘッダー情報
        /// </summary>
        public CGetAll5Header_Data m_gHeaderData = new CGetAll5Header_Data();

        /// <summary>
        /// 受信ヘッダー情報　TR5シリーズ専用
        /// </summary>
        public CGet5sHeader_Data m_gHeaderData_TR5S = new CGet5sHeader_Data();

        /// <summary>
        /// 受信ヘッダー情報　RTR5シリーズ専用
        /// </summary>
        public CGetR5Header_Data m_gHeaderData_RTR5 = new CGetR5Header_Data();

        /// <summary>
        /// 総ブロック数
        /// </summary>
        private int m_AllBlockCount;

        /// <summary>
        /// ヘッダー情報管理クラス
        /// </summary>
        public CGetAll5HeaderFunc hFunc = new CGetAll5HeaderFunc();

        /// <summary>
        /// 　受信生データ
        /// </summary>
        private byte[] m_AllRawData = null;

        /// <summary>
        /// 記録開始時刻合否判定用
        /// </summary>
        private bool m_hdValidate = true;

        /// <summary>
        /// 端末における時刻設定を行うか
        /// </summary>
        public bool m_SetTimeFlag = false;

        /// <summary>
        /// Shared helper used here to format the record start date and time.
        /// </summary>
        private static ForOEM oemInfo = ForOEM.GetInstance();

        /// <summary>
        /// 共通ユーティリティ
        /// </summary>
        private CommonUty uty = new CommonUty();

        /// <summary>
        /// 本体機種マネージャークラス
        /// </summary>
        private SelectMachineKind selectMInfo = SelectMachineKind.GetInstance();

        /// <summary>
        /// 通信コード管理クラス
        /// </summary>
        private ComCodeSelect com = ComCodeSelect.GetInstance();


        /// <summary>
        /// 予約起動
        /// </summary>
        public DateTime m_ArmTime;
        #endregion

        #region　コンストラクタ
        /// <summary>
        /// デフォルトコンストラクタ
        /// </summary>
        public GetDataInfo()
        {
        }

        /// <summary>
        /// シングルトン対応
        /// </summary>
        private static GetDataInfo gdInfo = new GetDataInfo();
        /// <summary>
        /// Returns the single static instance created when the type loads. The public constructor
        /// still allows separate instances, and they share no state with this one.
        /// </summary>
        public static GetDataInfo GetInstance()
        {
            return gdInfo;
        }
        #endregion

        #region　プロパティ
        /// <summary>
        /// 全ブロック数
        /// </summary>
        public int AllBlockCount
        {
            // Also overwritten by every SetHeaderInfo_* call through SetHeaderInfoImp.
            set { m_AllBlockCount = value; }
            get { return m_AllBlockCount; }
        }
        #endregion

        #region　ローカルメソッド
        /// <summary>
        /// 取得情報をクリア
        /// </summary>
        public void ClearGetDataInfo()
        {
            // Resets the unified header through InitDef. The raw buffer is not reallocated and
            // m_AllBlockCount is left as it was.
            m_gHeaderData.InitDef();
            if (m_AllRawData != null && m_AllRawData.Length > 0)
                m_AllRawData.Initialize();
        }

        /// <summary>
        /// ヘッダー情報取得解析結果　格納
        /// </summary>
        /// <param name="IngHeaderData">TR5ヘッダデータ</param>
        public void SetHeaderInfo_TR5(CGet5HeaderData_Data IngHeaderData)
        {
            // The converted header replaces the previous one, and the block count and buffer are
            // then recomputed from it.
            m_gHeaderData = hFunc.ChgHeaderData_TR5ToALL(IngHeaderData);
            SetHeaderInfoImp(m_gHeaderData);
        }

        /// <summary>
        /// ヘッダー情報取得解析結果　格納
        /// </summary>
        /// <param name="IngHeaderData">TR5Sヘッダデータ</param>
        public void SetHeaderInfo_TR5S(CGet5sHeader_Data IngHeaderData)
        {
            // Same path as the TR5 variant, starting from TR5S header data.
            m_gHeaderData = hFunc.ChgHeaderData_TR5SToALL(IngHeaderData);
            SetHeaderInfoImp(m_gHeaderData);
        }

        /// <summary>
        /// ヘッダー情報取得解析結果　格納
        /// </summary>
        /// <param name="IngHeaderData">RTR5ヘッダデータ</param>
        public void SetHeaderInfo_RTR5(CGetR5Header_Data IngHeaderData)
        {
            // Same path again, starting from RTR5 header data.
            m_gHeaderData = hFunc.ChgHeaderData_RTR5ToALL(IngHeaderData);
            SetHeaderInfoImp(m_gHeaderData);
        }

        /// <summary>
        /// 受信したデータ分処理
        /// </summary>
        /// <param name="BlockNum">ブロック番号(header==0)</param>
        /// <param name="IngRawData">取得した生情報</param>
        public bool SetRawDataInfo(int BlockNum, CGetAll5RawData_Data IngRawData)
        {
            // Blocks are 1024 bytes, or 64 when com.CheckRTR57UWithTR5() is true. SetHeaderInfoImp
            // makes the same choice, and both calls must get the same answer for the offsets to
            // fit the allocated buffer.
            ushort blkLen = 1024;
            if (com.CheckRTR57UWithTR5())
            { blkLen = 64; }

            // Skipped when no buffer exists yet. Block n lands at byte n*blkLen, so block 2 of
            // 1024-byte blocks lands at offset 2048. Exactly blkLen bytes are copied, so rawData
            // must hold that many and the block must fit inside the buffer, or Buffer.BlockCopy
            // throws.
            if (m_AllRawData != null)
                Buffer.BlockCopy(IngRawData.rawData, 0, m_AllRawData, BlockNum * blkLen, blkLen);

            //イベントチェック
            if (m_gHeaderData.chType1 == dDef_Common.Def_ChType1_Event)
            {
                RVR52EventData erd = RVR52EventData.GetInstance();

               // The method returns true only when the header's channel type is the event type and
               // CheckEventTime accepts this block against the recorded start time.
               if (erd.CheckEventTime(IngRawData, m_gHeaderData.RecStartTime, BlockNum))
                    return true;
            }
            // Non-event headers, and event blocks the check rejects, return false; the data is
            // copied either way.
            return false;
        }

        /// <summary>
        /// 格納した値から生データを返却
        /// </summary>
        /// <returns></returns>
        public byte[] GetRawDataInfo()
        {
            // Returns the live array itself, so any change the caller makes is seen here too.
            return m_AllRawData;
        }

        /// <summary>
        /// 格納した値からヘッダー値を返却
        /// </summary>
        /// <returns></returns>
        public CGet5HeaderData_Data GetHeaderInfo_TR5()
        {
            // Converts the unified header back to the TR5 form, using a fresh helper instead of
            // hFunc.
            CGetAll5HeaderFunc hd = new CGetAll5HeaderFunc();
            return hd.GetHeaderInfo_TR5(m_gHeaderData);
        }

        /// <summary>
        /// 格納した値からヘッダー値を返却
        /// </summary>
        /// <returns></returns>
        public CGetR5Header_Data GetHeaderInfo_RTR5()
        {
            // Converts the unified header back to the RTR5 form.
            CGetAll5HeaderFunc hd = new CGetAll5HeaderFunc();
            return hd.GetHeaderInfo_RTR5(m_gHeaderData);
        }

        /// <summary>
        /// 格納した値からヘッダー値を返却
        /// </summary>
        /// <returns></returns>
        public CGet5sHeader_Data GetHeaderInfo_TR5S()
        {
            // Converts the unified header back to the TR5S form.
            CGetAll5HeaderFunc hd = new CGetAll5HeaderFunc();
            return hd.GetHeaderInfo_TR5S(m_gHeaderData);
        }
        #endregion

        #region　プロパティ取得
        /// <summary>
        /// 記録周期を取得
        /// </summary>
        public ushort Interval_prp { get { return m_gHeaderData.Interval; } }

        /// <summary>
        /// ユーザー設定名称１取得
        /// </summary>
        public string ChName1_prp { get { return GetCh1NameText(); } }

        /// <summary>
        /// グループ名称を取得
        /// </summary>
        public string GroupName_prp { get { return GetCh1NameText(); } }

        /// <summary>
        /// リモート名称を取得
        /// </summary>
        public string RemoteName_prp { get { return GetCh2NameText(); } }

        /// <summary>
        /// 記録開始方法を取得
        /// </summary>
        public byte RecStartMode_prp { get { return m_gHeaderData.RecStartMode; } }

        /// <summary>
        /// 記録方式を取得
        /// </summary>
        public byte RecMode_prp { get { return m_gHeaderData.RecMode; } }

        /// <summary>
        /// 記録開始時刻を取得
        /// </summary>
        public DateTime RecStartTime_prp { get { return GetRecStartTime(); } }

        /// <summary>
        /// 記録データ種類を取得
        /// </summary>
        public byte ChType1_prp { get { return m_gHeaderData.chType1; } }

        /// <summary>
        /// 単位を取得
        /// </summary>
        public byte Unit_prp { get { return m_gHeaderData.Unit; } }

        /// <summary>
        /// 判定時間を取得
        /// </summary>
        public ushort LimitJdgTime_prp
        {
            get
            {
                // Reading has a side effect: when the lower and upper limits are equal, the stored
                // judge time is reset to 0 before it is returned, so equal limits read back as 0.
                if (m_gHeaderData.LTempr == m_gHeaderData.UTempr)
                { m_gHeaderData.LimitJdg = 0; }
                return m_gHeaderData.LimitJdg;
            }
            set
            {
                // A new judge time is kept only while the limits differ, so set ULimit_prp and
                // LLimit_prp first. Making the limits equal later does not clear LimitJdg until
                // the next read.
                if (m_gHeaderData.LTempr != m_gHeaderData.UTempr)
                {
                    m_gHeaderData.LimitJdg = value;
                }
                else
                {
                    m_gHeaderData.LimitJdg = 0;
                }
            }
        }
        /// <summary>
        /// だん上温度を取得・設定
        /// </summary>
        public ushort ULimit_prp
        {
            // Writing a limit does not touch LimitJdg; the equal-limits rule is applied only
            // through LimitJdgTime_prp.
            set { m_gHeaderData.UTempr = value; }
            get { return m_gHeaderData.UTempr; }
        }
        /// <summary>
        /// だん下温度を取得・設定
        /// </summary>
        public ushort LLimit_prp
        {
            // Same as the upper limit: the judge time is not adjusted here.
            set { m_gHeaderData.LTempr = value; }
            get { return m_gHeaderData.LTempr; }
        }
        /// <summary>
        /// 上限湿度を取得・設定
        /// </summary>
        public byte UHumi_prp
        {
            set { m_gHeaderData.UHumi = value; }
            get { return m_gHeaderData.UHumi; }
        }
        /// <summary>
        /// 下限湿度を取得・設定
        /// </summary>
        public byte LHumi_prp
        {
            set { m_gHeaderData.LHumi = value; }
            get { return m_gHeaderData.LHumi; }
        }
        /// <summary>
        /// 上書き防止を取得・設定
        /// </summary>
        public byte WirProtect_prp
        {
            set { m_gHeaderData.prFlag = value; }
            get { return m_gHeaderData.prFlag; }
        }
        /// <summary>
        /// 作動LEDを取得・設定
        /// </summary>
        public byte ArmLED_prp
        {
            set { m_gHeaderData.ArmLED = value; }
            get { return m_gHeaderData.ArmLED; }
        }
        /// <summary>
        /// 移動平均（n）を取得・設定
        /// </summary>
        public byte MoveAvrgData_prp
        {
            set { m_gHeaderData.MvAvrg = value; }
            get { return m_gHeaderData.MvAvrg; }
        }
        /// <summary>
        /// 履歴数を取得・設定
        /// </summary>
        public byte MaxRecCycle_prp
        {
            set { m_gHeaderData.MaxRecCycle = value; }
            get { return m_gHeaderData.MaxRecCycle; }
        }

        /// <summary>
        /// 記録停止情報を取得・設定
        /// </summary>
        public byte ArmClearFlag_prp
        {
            set { m_gHeaderData.ArmClearFlag = value; }
            get { return m_gHeaderData.ArmClearFlag; }
        }
        /// <summary>
        /// 取得済バイト数を取得
        /// </summary>
        public ushort ByteCount_prp { get { return m_gHeaderData.ByteCount; } }

        /// <summary>
        /// 全記録バイト数を取得
        /// </summary>
        public ushort AllByteCount_prp { get { return m_gHeaderData.AllByteCount; } }

        #endregion

        #region　テキスト返却メソッド
        /// <summary>
        /// ユーザー設定名称１を取得
        /// </summary>
        /// <returns></returns>
        public string GetCh1NameText()
        {
            // Both ChName1_prp and GroupName_prp return this same user name text.
            return m_gHeaderData.UserNameStr;
        }
        
        /// <summary>
        /// リモート名称を取得
        /// </summary>
        /// <returns></returns>
        public string GetCh2NameText()
        {
            // RemoteName_prp reads this text.
            return m_gHeaderData.RemoteNameStr;
        }
        
        /// <summary>
        /// 記録開始方法を取得
        /// </summary>
        /// <returns></returns>
        public string GetRecStartModeText()
        {
            String toStr;
            // Only the two known codes get their own texts. Any other byte value falls to
            // MANUALSTART_TEXT.
            if (m_gHeaderData.RecStartMode == dDef.SOKUJISTART)
            {//即時起動
                toStr = MyResources.GetString("SOKUJISTART_TEXT");
            }
            else if (m_gHeaderData.RecStartMode == dDef.YOYAKUSTART)
            {//予約起動
                toStr = MyResources.GetString("YOYAKUSTART_TEXT");
            }
            else
            {//手動スタート（予約開始）
                toStr = MyResources.GetString("MANUALSTART_TEXT");
            }

            return toStr;
        }

        /// <summary>
        /// 記録記録方式を取得
        /// </summary>
        /// <returns></returns>
        public string GetRecModeText()
        {
            String toStr;
            // ENDLESS is 0x00 and ONETIME is 0x80; any other value shows UNKNOWN_TEXT.
            if (m_gHeaderData.RecMode == dDef.ENDLESS)
            {//エンドレスモード
                toStr = MyResources.GetString("ENDLESS_TEXT");
            }
            else if (m_gHeaderData.RecMode == dDef.ONETIME)
            {//ワンタイムモード
                toStr = MyResources.GetString("ONETIME_TEXT");
            }
            else
            {//わかりません
                toStr = MyResources.GetString("UNKNOWN_TEXT");
            }

            return toStr;
        }

        /// <summary>
        /// 記録開始時刻を取得
        /// </summary>
        /// <returns></returns>
        public string GetRecStartTime1Text()
        {
            String toStr;
            // GetRecStartTime also rewrites m_hdValidate, so formatting the start time changes
            // what GetHeaderVaildate reports.
            DateTime startTime = GetRecStartTime();

            // The short date text comes from the shared ForOEM helper.
            toStr = oemInfo.MyToShortDateString(startTime);

            return toStr;
        }

        /// <summary>
        /// 記録開始時刻を取得
        /// </summary>
        /// <returns></returns>
        public string GetRecStartTime2Text()
        {
            String toStr;
            DateTime startTime = GetRecStartTime();

            // The long time text also comes from ForOEM and repeats the validity side effect of
            // GetRecStartTime.
            toStr = oemInfo.MyToLongTimeString(startTime);

            return toStr;
        }
        /// <summary>
        /// TR55i-Pls用記録開始時間取得
        /// </summary>
        /// <returns></returns>
        public string GetRecStartTimeTR55iPulseText()
        {
            String toStr;
            // Adds one recording interval in seconds to the start time. A start of 10:00:00 with
            // Interval 60 shows 10:01:00.
            DateTime startTime = GetRecStartTime().Add(new TimeSpan(0, 0, m_gHeaderData.Interval));

            toStr = oemInfo.MyToLongTimeString(startTime);
            return toStr;
        }
        /// <summary>
        /// 高速記録間隔を取得
        /// </summary>
        /// <returns></returns>
        public string GetRecIntervalText()
        {
            String toStr;
            // Event-type records have no interval to show.
            if (m_gHeaderData.chType1 != dDef.Def_ChType1_Event)
            {
                // Values below 60 are shown in seconds. From 60 up, integer division by 60 gives
                // minutes, so 90 shows as 1 minute and 150 as 2.
                if (m_gHeaderData.Interval < 60)
                {//秒単位で表示
                    toStr = System.Convert.ToString(m_gHeaderData.Interval);
                    toStr += " " + MyResources.GetString("TIMESEC_TEXT");
                }
                else
                {//分単位で表示
                    toStr = System.Convert.ToString(m_gHeaderData.Interval / 60);
                    toStr += " " + MyResources.GetString("TIMEMIN_TEXT");
                }
            }
            else
            {
                // The placeholder text for event-type records.
                toStr = "---";
            }
            return toStr;
        }

        /// <summary>
        /// データ種類を取得
        /// </summary>
        /// <returns></returns>
        public string GetDataKindText()
        {
            String toStr = "";
            // Checks run in order: temperature, the voltage and pulse types, event, then any TR55i
            // machine code. The first match wins.
            if (m_gHeaderData.chType1 == dDef_Common.Def_ChType_Tempr)
            {//温度
                // Only the low four bits of Unit select the scale, where 0 is Celsius and 1 is
                // Fahrenheit. For example, 0x21 & 0x0F = 1 gives Fahrenheit.
                byte un = (byte)(m_gHeaderData.Unit & 0x0F);
                if (un == dDef.CELLUNIT)
                {
                    toStr = MyResources.GetString("CelTemprUnitText");
                }
                else if (un == dDef.FAHUNIT)
                {
                    toStr = MyResources.GetString("FahTemprUnitText");
                }
                else
                {
                    toStr = MyResources.GetString("UNKNOWN_TEXT");
                }
            }
            else if (m_gHeaderData.chType1 == dDef_Common.Def_ChType1_ImVolt)
            {//瞬時電圧
                toStr = MyResources.GetString("VOLTIMUNIT_TEXT");
            }
            else if (m_gHeaderData.chType1 == dDef_Common.Def_ChType1_AvrVolt)
            {//平均電圧
                toStr = MyResources.GetString("VOLTAVGUNIT_TEXT");
            }
            else if (m_gHeaderData.chType1 == dDef_Common.Def_ChType1_UpPls)
            {//パルス↑
                toStr = MyResources.GetString("PULSEUPUNIT_TEXT");
            }
            else if (m_gHeaderData.chType1 == dDef_Common.Def_ChType1_DownPls)
            {//パルス↓
                toStr = MyResources.GetString("PULSEDOWNUNIT_TEXT");
            }
            else if (m_gHeaderData.chType1 == dDef_Common.Def_ChType1_Event)
            {//イベント
                toStr = MyResources.GetString("EVENTUNIT_TEXT");
            }
            else if (ComBaseFunc.IsTR55iMCode(m_gHeaderData.MachineType))
            {//55i　
                // For TR55i machines whose channel type matched none of the earlier cases, the
                // text is built from the channel type byte.
                toStr = ComBaseFunc.MakeCh1TypeStr(m_gHeaderData.chType1);
            }
            else
            {//わからん
                toStr = MyResources.GetString("UNKNOWN_TEXT");
            }

            return toStr;
        }

        /// <summary>
        /// センサ種類取得
        /// </summary>
        /// <returns></returns>
        public string GetSensorText()
        {
            // The two TR55i temperature header codes, 0xB1 and 0xB2, take their text from the unit
            // alone. Every other machine also passes its machine type.
            if (m_gHeaderData.MachineType == dDef_Common.Def_TR55iTC_HeaderHW ||
                    m_gHeaderData.MachineType == dDef_Common.Def_TR55iPT_HeaderHW)
            { return ComBaseFunc.RetDataKindTempr(m_gHeaderData.Unit); }

            return ComBaseFunc.MakeSensorTypeStr(m_gHeaderData.MachineType, m_gHeaderData.Unit);
        }

        /// <summary>
        /// 電池残量を取得
        /// </summary>
        /// <returns></returns>
        public string GetBatryTimeText()
        {
            String toStr;
            // Values at or below BAT_20PERCENT (5045760) show the fixed text instead of a
            // percentage.
            if (dDef.BAT_20PERCENT >= m_gHeaderData.BatteryTime)
            {//２０％以下（性能作業判定値）
                toStr = MyResources.GetString("BAT_PERCENT_OK_STR");
            }
            else if (m_gHeaderData.BatteryTime > dDef.BAT_REMAIN)
            {//パーセンテージ数値超え0%
                // Values above BAT_REMAIN (6307200) show 0%.
                toStr = (0.0).ToString("P0");
            }
            else
            { //パーセンテージ概算取得
                double calcPer;
                int bat_Rem = dDef.BAT_REMAIN;
                // Computes 1 minus BatteryTime/6307200. This branch only sees values from 5045761
                // to 6307200, so the result lies between 0 and 0.2.
                calcPer = 1.0 - (double)m_gHeaderData.BatteryTime / (double)(bat_Rem);
                // Adds 0.05, scales by 10 and truncates, rounding to the nearest tenth. For
                // BatteryTime 5500000, 0.128 becomes 0.178, then 1.78, truncated to 1.
                calcPer = (int)((calcPer + 0.05) * 10);
                // Back to a fraction: 0.1 in the example.
                calcPer /= 10;
                // P0 shows the fraction as a whole percentage, 10% in the example, using the
                // current culture's percent format.
                toStr = calcPer.ToString("P0");
            }

            return toStr;
        }

        /// <summary>
        /// 積算パルスです
        /// </summary>
        /// <returns></returns>
        public string GetTotalPulseText()
        {
            uint totaldata = m_gHeaderData.TotalH;
            // TotalH goes to bit 24 and up, and TotalL to bit 16 and up. TotalH 1 and TotalL 2
            // give 16777216 + 131072 = 16908288.
            totaldata = (uint)((totaldata << 24) + (m_gHeaderData.TotalL << 16));
            // FromEndTime1 is added to the low part; with a value of 3 the example becomes
            // 16908291.
            totaldata += m_gHeaderData.FromEndTime1;
            return totaldata.ToString();
        }

        /// <summary>
        /// センサータイプ取得
        /// </summary>
        /// <returns></returns>
        public string GetSensorTypeText()
        {
            string toStr = "";
            // Machines other than TR55i return an empty string.
            if (ComBaseFunc.IsTR55iMCode(m_gHeaderData.MachineType))
            {//55i　
                toStr = ComBaseFunc.MakeCh1TypeStr(m_gHeaderData.chType1);
            }
            return toStr;
        }
        #endregion

        #region　ローカルメソッド
        /// <summary>
        /// ローカルメソッド　記録開始時刻を取得
        /// </summary>
        private DateTime GetRecStartTime()
        {
            // Cleared first, so the flag ends true only if one of the branches below sets it.
            m_hdValidate = false;
            // Zero ticks; both branches below replace it.
            DateTime startTime = new DateTime(0);

            // Nonzero bytes at 0 and 12 mean the start time is stored in the header itself.
            // Reading index 12 requires an array of at least 13 bytes.
            if (m_gHeaderData.RecStartTime != null && m_gHeaderData.RecStartTime[0] != 0 &&
                m_gHeaderData.RecStartTime[12] != 0)
            {//新規記録　ヘッダー領域にコードあり
                // The time is parsed even if the consistency check below fails. An unconfirmed
                // time is still returned, with m_hdValidate left false.
                startTime = uty.CvtTime_StrToTime(m_gHeaderData.RecStartTime);

                //時刻整合確認
                if (uty.CheckRecStTimeStr(m_gHeaderData.RecStartTime))
                {//整合OK
                    // Only a passing consistency check marks the header-stored time as valid.
                    m_hdValidate = true;
                }
            }
            else
            {//旧規記録（時刻をフッターから取得
                CGet5sHeader_Data tText;
                // Otherwise the start time is computed from the whole header by CmnFuncRecGetData.
                CmnFuncRecGetData mCommFunc = new CmnFuncRecGetData(m_gHeaderData);


                // The computed value is turned into the TR5S header form so its RecStartTime bytes
                // can be parsed the same way as above.
                tText = hFunc.GetHeaderInfo_TR5S(mCommFunc.CalcRecStartTime());

                startTime = uty.CvtTime_StrToTime(tText.RecStartTime);

                // A computed time counts as valid without the consistency check.
                m_hdValidate = true;
            }

            // Returned whether or not it was marked valid; callers must check GetHeaderVaildate
            // separately.
            return startTime;
        }

        /// <summary>
        /// ヘッダー情報取得解析、設定情報取得合否確認
        /// </summary>
        /// <returns></returns>
        public bool GetHeaderVaildate()
        {
            // Reflects the latest GetRecStartTime call, made through RecStartTime_prp or the
            // start-time text methods. Before any such call it is true from its initializer.
            return m_hdValidate;
        }

        /// <summary>
        /// ヘッダー情報がイベント情報かを確認
        /// </summary>
        /// <returns></returns>
        public bool CheckHeaderEventData()
        {
            // True only for the event channel type 0x45.
            if (m_gHeaderData.chType1 == dDef_Common.Def_ChType1_Event)
            { return true; }

            return false;
        }

        /// <summary>
        /// ヘッダー情報からブロック数を算出
        /// </summary>
        /// <param name="allhData"></param>
        private void SetHeaderInfoImp(CGetAll5Header_Data allhData)
        {
            // The same block size rule as SetRawDataInfo: 1024 bytes, or 64 when
            // com.CheckRTR57UWithTR5() is true.
            ushort blkLen = 1024;
            if (com.CheckRTR57UWithTR5())
            { blkLen = 64; }

            // True sizes the buffer from AllByteCount and false from ByteCount. The flag is read
            // here, so it must be set before calling a SetHeaderInfo_* method.
            if (m_SetTimeFlag)
            {//設定時刻をＯＮ
                //格納データブロック数算出　全記録データバイト数
                m_AllBlockCount = allhData.AllByteCount / blkLen;
                // Rounds up to whole blocks. For example, 2500 bytes with 1024-byte blocks gives 2
                // with a remainder of 452, so 3 blocks.
                if (allhData.AllByteCount % blkLen != 0)//余りが出る場合は１つ多く
                { m_AllBlockCount++; }
            }
            else
            {
                //格納データブロック数算出　データバイト数
                m_AllBlockCount = allhData.ByteCount / blkLen;
                // The same rounding applied to ByteCount.
                if (allhData.ByteCount % blkLen != 0)//余りが出る場合は１つ多く
                { m_AllBlockCount++; }
            }

            // With a zero count no new buffer is made, and m_AllRawData keeps whatever it held
            // before, possibly null.
            if (m_AllBlockCount != 0)
            {
                // Sized in whole blocks, so it can exceed the byte count: 3072 bytes in the
                // 2500-byte example.
                m_AllRawData = new byte[m_AllBlockCount * blkLen];
            }
        }
        #endregion
    }
}

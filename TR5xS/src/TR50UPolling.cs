/*
 * Watches a TR-50U over USB on a background thread, identifies the remote unit reached through it
 * and opens the matching window. TR50PollingStart does nothing more for RS-232C. For USB it
 * initialises the DLL, waits until the named mutex can be taken, releases it and starts
 * CheckMCodePollingImp. SetPolling and ResetPolling post registered window messages and flip
 * m_PrStopFlag, which the thread reads to pause or resume. Each cycle the thread checks the link,
 * resolves the port code, sets the baud rate, reads the remote code, maps it with
 * GetCodeID_ToDLLData and starts a window for that kind.
 */
using System;
using System.Text;
using Td5xFibCom_CS.dll.Td5xCom;
using System.Threading;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Management;

namespace TR5xS
{
    /// <summary>
    /// ポーリング・監査部クラス
    /// </summary>
    class TR50UPolling
    {
        /// <summary>
        /// ポーリングスレッド
        /// </summary>
        private Thread m_th;
        /// <summary>
        /// ポーリングストップフラグ
        /// </summary>
        private bool m_PrStopFlag;
        /// <summary>
        /// ポートの種類フラグ
        /// </summary>
        private ComKindName m_PrPortKindFlag;
        /// <summary>
        /// ポーリングストップイベント
        /// </summary>
        private ManualResetEvent PrStopFlagEvent = new ManualResetEvent(true);
        /// <summary>
        ///  ポーリング通信開始イベント
        /// </summary>
        private ManualResetEvent PrComFlagEvent = new ManualResetEvent(false);

        /// <summary>
        /// Used only by SetPolling and ResetPolling to post messages. The polling thread works
        /// through the separate proCom instance.
        /// </summary>
        private ProcessCom m_prCom = new ProcessCom();
        /// <summary>
        ///  ポーリングデータ保存エリア
        /// </summary>
        private CGetRemoteCodeTR50U_Data m_gData = new CGetRemoteCodeTR50U_Data();
        /// <summary>
        /// プロセス常駐用Mutex
        /// </summary>
        public static Mutex _comMutex = null;
        /// <summary>
        ///  共通COMクラス保持変数
        /// </summary>
        private ComCodeSelect com = ComCodeSelect.GetInstance();
        /// <summary>
        ///  機種別情報クラス保持変数
        /// </summary>
        private SelectMachineKind selectMInfo = SelectMachineKind.GetInstance();
        /// <summary>
        ///  プロセスクラス保持変数
        /// </summary>
        private ProcessCom proCom = new ProcessCom();


        /// <summary>
        ///  ポーリングクラス生成
        /// </summary>
        static TR50UPolling tr50Upl = new TR50UPolling();

        /// <summary>
        /// コンストラクタ。ポーリングスレッド停止状態に設定する
        /// </summary>
        public TR50UPolling()
        {
            // Starting in the stopped state means a newly started thread waits in its inner loop
            // until SetPolling clears the flag.
            m_PrStopFlag = true;
        }

        /// <summary>
        /// TR50UPollingクラスを取得
        /// </summary>
        /// <returns></returns>
        public static TR50UPolling GetInstance()
        {
            // Returns the single instance created when the class is initialised, so every caller
            // shares one thread and one stop flag.
            return tr50Upl;
        }

        /// <summary>
        /// アプリ終了前にポーリングスレッス終了処理
        /// </summary>
        public void ExitPolling()
        {
            if (m_th != null)
            {
                // m_th is set only on the USB path, so after an RS-232C start there is nothing to
                // stop. Abort raises ThreadAbortException in the polling loop. Its catch resets
                // bUSBOpenFlag, the exception is re-raised at the end of the catch and the thread
                // ends. Join blocks until that has happened.
                m_th.Abort();
                m_th.Join();
            }
        }

        /// <summary>
        /// ポーリングスレッド開始処理
        /// </summary>
        /// <param name="comKindName">COMポートの種類<br/>
        /// COM:ComKindName.RS232C<br/>
        /// USB:ComKindName.USB</param>
        /// <returns>True:成功<br/>
        /// False:失敗</returns>
        public bool TR50PollingStart(ComKindName comKindName)
        {
            // The kind is recorded before the branch, so an RS-232C call still stores it. It then
            // returns true without starting a thread.
            m_PrPortKindFlag = comKindName;
            if (comKindName == ComKindName.USB)
            {
                //TR50U.dllの初期化
                //USBの場合時のみ呼び出す
                Td5x_CS.TdTR50U_DLLInit();
            }
            else
            {   //RS232Cはここで終了
                return true;
            }

            // A single wait gives up after 100 ms. Each failure adds a 100 ms sleep and shows an
            // error box, and this repeats until the mutex is acquired. An exception during the
            // wait also counts as success.
            while (!ProcessExclusive_Wait())
            {
                Thread.Sleep(100);
                //専有できない場合はエラーメッセージを表示する
                MyMessageBox mb = new MyMessageBox();
                mb.MyErrMessageCmn(Properties.Message.PROCESS_EXCLUSIVE_ERROR);
            }
            // The mutex is released at once. The loop above only checks that it can be taken, so
            // it is not held while polling runs.
            ProcessExclusive_Release();

            //ポーリングスレッド開始
            m_th = new Thread(
                new ThreadStart(CheckMCodePollingImp)
                );
            m_th.Start();      //スレッド開始
            return true;
        }

        /// <summary>
        /// ポーリングの開始
        /// </summary>
        public void SetPolling()
        {
            // The start message is posted before the flag is cleared. The waiting thread resumes
            // within about 100 ms after that.
            m_prCom.MyPostMessage_Com(m_prCom.MyRegisterWindowMessage("PrStartID"));
            m_PrStopFlag = false;
        }
        /// <summary>
        /// ポーリングの停止
        /// </summary>
        /// <returns>True:成功<br/>
        /// False:失敗</returns>
        public bool ResetPolling()
        {
            m_prCom.MyPostMessage_Com(m_prCom.MyRegisterWindowMessage("PrStopID"));

            // The thread sees this at the start of its next cycle, which can be up to the
            // one-second sleep later.
            PrStopFlag_prp = true;

            return true;
        }

        /// <summary>
        /// ポーリングストップフラグの取得・設定
        /// </summary>
        public bool PrStopFlag_prp
        {
            get { return m_PrStopFlag; }
            set { m_PrStopFlag = value; }
        }

        /// 動作　：　USBポーリング設定
        public void SetUSBPol()
        {
            m_PrPortKindFlag = ComKindName.USB;
            // Only the DLL is initialised here. No polling thread is started.
            Td5x_CS.TdTR50U_DLLInit();
        }

        /// 動作　：　RS-232Cポーリング設定
        public void SetRS232CPol()
        {
            m_PrPortKindFlag = ComKindName.RS232C;
        }

        /// <summary>
        /// ポーリング・メインスレッド処理（制御開始）
        /// </summary>
        public void CheckMCodePollingImp()
        {
            // The two flags encode three states. Both false means the port is not yet resolved.
            // rPortFlag485 alone means TR-50U exchanges run each cycle. mcovPortFlag alone means
            // any other resolved code, and no exchange runs until the link drops.
            bool rPortFlag485 = false;      // 0:TR-50USB 以外のポートが有効 1:TR-50USBが有効
            bool mcovPortFlag = false;
            bool bUSBOpenFlag = false;

            while (true)
            {
                try
                {
                    // The loop works only while both checks hold. A resident module whose task
                    // flag is off ends the thread, and any other failing case idles for 100 ms.
                    if (Form1.IsRegisdentModule() && proCom.GetCntTaskFlag_5())
                    {
                        if (com.GetComKindName() == ComKindName.USB)
                        {//USBポーリング処理
                            if (m_PrStopFlag)
                            {//停止中の場合はループにより待機する
                                // While paused, the loop pumps messages every 100 ms. On resuming
                                // it clears both port flags, so the port is resolved again before
                                // any exchange.
                                while (m_PrStopFlag == true)
                                {
                                    Application.DoEvents();
                                    Thread.Sleep(100);
                                }
                                rPortFlag485 = false;
                                mcovPortFlag = false;
                            }

                            //接続チェック
                            if (Td5x_CS.TdTR50U_IsConnect() > 0)
                            {//接続状態の場合、USBポーリング
                                if (rPortFlag485 == false && mcovPortFlag == false)
                                {//ポートオープンされていない
                                    ComPortKind cPort = ComPortKind.NoPort;
                                    // There are at most two attempts, 300 ms apart. For example,
                                    // NoPort then TR50U breaks on the second try. Two NoPort
                                    // results also sleep after the second try and leave both flags
                                    // false, so the next cycle tries again.
                                    for (int i = 0; i < 2; i++)
                                    {
                                        if ((cPort = com.GetPortCode_USB()) != ComPortKind.NoPort)
                                        {
                                            break;
                                        }
                                        Thread.Sleep(300);
                                    }

                                    if (cPort == ComPortKind.TR50U)
                                    {//TR-50USBが有効
                                        rPortFlag485 = true;
                                        mcovPortFlag = false;
                                    }
                                    else if (cPort == ComPortKind.RTR57U)
                                    {//RTR57Uが有効
                                        rPortFlag485 = false;
                                        mcovPortFlag = true;
                                    }
                                    else if (cPort != ComPortKind.NoPort)
                                    {
                                        // Any other code is treated like RTR57U, which
                                        // skips the TR-50USB exchange until the link drops.
                                        rPortFlag485 = false;
                                        mcovPortFlag = true;
                                    }
                                }

                                if (rPortFlag485 == true && mcovPortFlag == false)
                                {//TR-50USB for USB I/F
                                    //TR50Uコマンド用
                                    CSetRemoteCodeTR50U_Data d = new CSetRemoteCodeTR50U_Data();
                                    d.CheckLight = 0;

                                    // SetBaudRate sends this rate as hundreds of bps, so 2400
                                    // becomes 24. If setting the rate or reading the code fails,
                                    // the cycle is skipped quietly.
                                    if (SetBaudRate((ushort)2400)) //Signal Host Baud-rate 2400bps
                                    {
                                        if (Td5x_CS.TdTR50U_GetRemoteCodeForTR50U(d, m_gData))
                                        {
                                            ComMachineKind cKind = GetCodeID_ToDLLData(m_gData.RemoteCode);
                                            // bUSBOpenFlag is true only while MyStartWindow runs.
                                            // If that call throws, the catch below sets it back to
                                            // false.
                                            if (bUSBOpenFlag == false)
                                            {
                                                // The kind is stored even when no window is opened,
                                                // and that includes NoCode for an unrecognised
                                                // reply.
                                                selectMInfo.sComMachineKind_prp = cKind;

                                                //連続してウィンドウが立ち上がるのを防止する
                                                if (!proCom.MyShowWindow_IsVisible(proCom.GetMyWindowTitle(cKind)))
                                                {
                                                    // The title is derived from the kind. Because an
                                                    // already visible window is skipped, the same unit
                                                    // being polled every second does not open
                                                    // duplicates.
                                                    bUSBOpenFlag = true;

                                                    proCom.MyStartWindow(cKind);

                                                    bUSBOpenFlag = false;
                                                }

                                            }
                                        }
                                    }
                                }
                            }
                            else
                            {
                                rPortFlag485 = false;
                                mcovPortFlag = false;
                            }
                            // Each USB cycle, connected or not, takes about one second plus the
                            // exchange time.
                            System.Threading.Thread.Sleep(1000);
                        }
                        else
                        {//RS232Cポーリング
                            // In RS-232C mode the thread only idles and keeps the USB port flags
                            // cleared.
                            System.Threading.Thread.Sleep(100);
                            Application.DoEvents();
                            rPortFlag485 = false;
                            mcovPortFlag = false;
                        }

                    }
                    else
                    {
                        //プロセスログイン排他または、終了フラグにより処理を終了する(終了フラグが有効の場合は共通マネージャが消えたと考え処理を抜ける)
                        if (Form1.IsRegisdentModule() && !proCom.GetCntTaskFlag_5()) break;

                        Application.DoEvents();
                        System.Threading.Thread.Sleep(100);
                    }
                }
                catch
                {
                    // Every exception is swallowed, and the loop continues straight into the next
                    // cycle without sleeping.
                    bUSBOpenFlag = false;
                }
            }
        }

        /// 動作　：　レジストリからDispState情報を取得
        /// 　　　　レジストリの値が1の場合のみTrueを返す
        public bool GetDispStateSetting_Reg()
        {

            //キーディレクトリ取得オブジェクトを取得
            RegistryKey rKey = Registry.CurrentUser.OpenSubKey(
                                            MyResources.GetString("Tr5xUTstrRegSubKey"),
                                            true);

            //値名と値の種類を指定して、値を読み出す
            bool retVal;    // 戻り値格納用
            // This returns true only when the key exists and the value is exactly 1. A missing
            // value defaults to 0 and gives false. A value that is not an integer makes the cast
            // throw.
            if (rKey != null)
            {
                if ((int)rKey.GetValue(MyResources.GetString("RegDispState"), 0) == 1)
                {
                    retVal = true;
                }
                else
                {
                    retVal = false;
                }
            }
            else
            {
                retVal = false;
            }
            return retVal;
        }

        /// <summary>
        /// プロセス常駐制御(排他Wait)
        /// </summary>
        /// <returns></returns>
        public bool ProcessExclusive_Wait()
        {
            try
            {
                // The mutex is named, so it is shared with other processes. The first process to
                // ask creates it without owning it, and later ones open the same handle.
                _comMutex = Mutex.OpenExisting("COMMUTEX");
            }
            catch (WaitHandleCannotBeOpenedException)
            {
                _comMutex = new Mutex(false, "COMMUTEX");
            }

            try
            {
                // Passing false for exitContext matches the plain timeout wait. The result is true
                // only when ownership is gained within 100 ms.
                return _comMutex.WaitOne(new TimeSpan(0, 0, 0, 0, 100), false);
            }
            catch
            {
                return true;
            }
        }
        /// <summary>
        /// プロセス常駐制御(全排他)
        /// </summary>
        /// <returns></returns>
        public bool ProcessExclusive_WaitAll()
        {
            try
            {
                // Only the handle is obtained here. It never waits and always returns true.
                _comMutex = Mutex.OpenExisting("COMMUTEX");
            }
            catch (WaitHandleCannotBeOpenedException)
            {
                _comMutex = new Mutex(false, "COMMUTEX");
            }

            return true;
        }
        /// <summary>
        /// プロセス常駐制御(解放)
        /// </summary>
        public void ProcessExclusive_Release()
        {
            try
            {
                // ReleaseMutex throws ApplicationException when this thread does not own the
                // mutex, and that case is ignored.
                _comMutex.ReleaseMutex();
            }
            catch (System.ApplicationException)
            {
                //専有に失敗した場合はエラーを無視する
            }
        }

        /// 動作　：　レジストリにDispState情報を保存
        private void SetDispStateSetting_Reg(int dispState)
        {
            //キーディレクトリオブジェクトを生成
            RegistryKey rKey = Registry.CurrentUser.CreateSubKey(MyResources.GetString("Tr5xUTstrRegSubKey"));

            //値名と値の種類を指定して、値を書き込む
            rKey.SetValue(MyResources.GetString("RegDispState"), dispState);
            //キーを閉じる
            rKey.Close();
        }

        /// 指定したボーレート値を元にSetTR50UIrDAコマンドを発行する
        /// bol：ボーレートの値 ex. 2400bps→2400  9600bps→9600
        private bool SetBaudRate(ushort bRate)
        {
            bool bolFi;

            CSetTR50UIrDA_Data dTx = new CSetTR50UIrDA_Data();
            CGetTR50UIrDA_Data dRx = new CGetTR50UIrDA_Data();

            //BAUDRATEの値に1/100を乗じている
            bRate /= 100;
            // Example: 9600 / 100 = 96, which gives low byte 0x60 and high byte 0x00. 2400 gives
            // 0x18 and 0x00. The result is a 16-bit count in hundreds of bps.
            dTx.m_BaudRateL = (byte)(bRate & 0xFF);
            dTx.m_BaudRateH = (byte)((bRate & 0xFF00) >> 8);

            //SetTR50UIrDAメソッド実行
            bolFi = Td5x_CS.TdTR50U_SetTR50UIrDA(dTx, dRx);

            // Only the DLL call's success is returned. The reply written to dRx is not inspected.
            return bolFi;
        }

        /// <summary>
        /// Three-byte codes starting 0xF0 are compared first, then two-byte codes. The third byte
        /// is read only after the first two match a three-byte pattern. An array too short for a
        /// comparison throws, and the polling loop's catch handles that. Anything unmatched returns
        /// NoCode.
        /// </summary>
        private ComMachineKind GetCodeID_ToDLLData(byte[] dData)
        {
            //読み込んだMCODEを簡易形式に変換する

            /* TR50S     : 0xF0, 0x50, 0x00 */
            /* TR51      : 0xF0, 0x51, 0x00 */
            /* TR52      : 0xF0, 0x52, 0x00 */
            /* TR50SA    : 0xF0, 0x50, 0x01 */
            /* TR51S     : 0xF0, 0x51, 0x01 */
            /* TR52S     : 0xF0, 0x52, 0x01 */
            /* RTR51     : 0x04, 0x24       */
            /* RTR52     : 0x04, 0x25       */
            /* RTR53     : 0x04, 0x35       */
            /* RVR52     : 0x04, 0x33		  */

            if ((dData[0] == 0xF0) && (dData[1] == 0x51) && (dData[2] == 0x00))
            {//TR-51
                return ComMachineKind.TR51;
            }
            else if ((dData[0] == 0xF0) && (dData[1] == 0x52) && (dData[2] == 0x00))
            {//TR-52
                return ComMachineKind.TR52;
            }
            else if ((dData[0] == 0xF0) && (dData[1] == 0x50) && (dData[2] == 0x00))
            {//TR-50S
                // By this code, 0xF0,0x50,0x00 maps to TR51A, and both 0xF0,0x50,0x01 and
                // 0xF0,0x51,0x01 map to TR51S.
                return ComMachineKind.TR51A;
            }
            else if ((dData[0] == 0xF0) && (dData[1] == 0x50) && (dData[2] == 0x01))
            {//TR-50SA
                return ComMachineKind.TR51S;
            }
            else if ((dData[0] == 0xF0) && (dData[1] == 0x51) && (dData[2] == 0x01))
            {//TR-51S
                return ComMachineKind.TR51S;
            }
            else if ((dData[0] == 0xF0) && (dData[1] == 0x52) && (dData[2] == 0x01))
            {//TR-52S
                return ComMachineKind.TR52S;
            }
            else if((dData[0] == 0x04) && (dData[1] == 0x24))
            {//RTR-51
                // Two-byte codes ignore any later bytes. 0x04,0x55 cannot reach these branches
                // because its second byte differs.
                return ComMachineKind.RTR51;
            }
            else if ((dData[0] == 0x04) && (dData[1] == 0x25))
            {//RTR-52
                return ComMachineKind.RTR52;
            }
            else if ((dData[0] == 0x04) && (dData[1] == 0x35))
            {//RTR-53
                return ComMachineKind.RTR53;
            }
            else if ((dData[0] == 0x04) && (dData[1] == 0x33))
            {//RVR-52
                return ComMachineKind.RVR52;
            }else if ((dData[0] == 0x01) && (dData[1] == 0x55))
            {//TR55i
                // When the second byte is 0x55, the first byte 0x01 to 0x05 selects the TR55i
                // variant.
                return ComMachineKind.TR55i_TC;
            }
            else if ((dData[0] == 0x02) && (dData[1] == 0x55))
            {//TR55i
                return ComMachineKind.TR55i_Pt;
            }
            else if ((dData[0] == 0x03) && (dData[1] == 0x55))
            {//TR55i
                return ComMachineKind.TR55i_A;
            }
            else if ((dData[0] == 0x04) && (dData[1] == 0x55))
            {//TR55i
                return ComMachineKind.TR55i_V;
            }
            else if ((dData[0] == 0x05) && (dData[1] == 0x55))
            {//TR55i
                return ComMachineKind.TR55i_PLS;
            }
            else
            {
                return ComMachineKind.NoCode;
            }
        }
    }
}

/*
 * Finds, messages, closes and counts the application's own TR5xS windows and processes through
 * user32 calls, and keeps a few flags in the current user's registry. Window titles and registry
 * key and value names all come from MyResources strings, so every lookup depends on those
 * resources matching what the running windows and stored keys use. MyPostMessage_Com sends only
 * when the flag read by GetCntTaskFlag_5 is 1, which ties messaging to that stored state.
 * MyStartWindow picks a machine name from the machine kind and runs a Worker on its own thread,
 * blocking the caller until the worker finishes. MyShowWindow_IsVisible scans running TR5xS
 * processes for main windows whose titles match one of the known application titles, and may post
 * a message to one of them.
 */
using System.Runtime.InteropServices;
using System;
using System.Management;
using System.Resources;
using System.Collections;
using System.Diagnostics;
using System.Reflection;
using System.Threading;
using System.Collections.ObjectModel;
namespace TR5xS
{
    /// <summary>
    /// Keeps no window state between calls; each method looks up windows, processes or registry
    /// values again when it runs.
    /// </summary>
    public class ProcessCom
    {

        // ウインドウメッセージ定数
        // WM_USER以下のメッセージはシステム予約
        private const int WM_USER = 0x0400; // ユーザー定義のウィンドウメッセージ用プリフィックス

        //' ShowWindowの定数
        private const int SW_HIDE = 0;
        private const int SW_SHOWNORMAL = 1;
        private const int SW_NORMAL = 1;
        private const int SW_SHOWMINIMIZED = 2;
        private const int SW_SHOWMAXIMIZED = 3;
        private const int SW_MAXIMIZE = 3;
        private const int SW_SHOWNOACTIVATE = 4;
        private const int SW_SHOW = 5;
        private const int SW_MINIMIZE = 6;
        private const int SW_SHOWMINNOACTIVE = 7;
        private const int SW_SHOWNA = 8;
        private const int SW_RESTORE = 9;
        private const int SW_SHOWDEFAULT = 10;
        private const int SW_FORCEMINIMIZE = 11;
        private const int SW_MAX = 11;
        public const int WM_CLOSE = 0x0010;

        /// <summary>
        /// Message IDs default to 0, 1 and 2. They are public fields, so callers may replace them.
        /// </summary>
        public int ComStartID;
        public int ComEndID = 1;
        public int ComAckID = 2;
        /// <summary>
        /// 0xFFFF is the Win32 handle value that addresses every top-level window.
        /// </summary>
        private IntPtr HWND_BROADCAST = new IntPtr(0xFFFF);

        /// <summary>
        /// PostMessage queues the message and returns at once, without waiting for the target
        /// window to handle it.
        /// </summary>
        [DllImport("USER32.DLL", SetLastError = true)]
        public static extern bool PostMessage(
          IntPtr hWnd,			// メッセージを送信するウィンドウのハンドル
          int msg,			// メッセージ
          int wParam,			// メッセージの最初のパラメータ
          int lParam			// ２つ目のパラメータ
        );

        /// <summary>
        /// SendMessage does not return until the target window procedure has handled the message.
        /// </summary>
        [DllImport("USER32.DLL", SetLastError = true)]
        private static extern bool SendMessage(
          IntPtr hWnd,			// メッセージを送信するウィンドウのハンドル
          int msg,			// メッセージ
          int wParam,			// メッセージの最初のパラメータ
          int lParam			// ２つ目のパラメータ
        );

        //'■■■　ウィンドウメッセージ重複防止対応　■■■
        //'A-2. CreateWindowExAに渡すユニークなウィンドウメッセージを生成するAPI関数を追加。
        [DllImport("USER32.DLL", SetLastError = true)]
        private static extern int RegisterWindowMessage(String uniqueKey);

        /// <summary>
        /// Either argument may be null so that the match uses the other one alone. The call returns
        /// IntPtr.Zero when no top-level window matches.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("USER32.DLL", SetLastError = true)]
        private static extern bool IsWindowVisible(IntPtr hWnd);

        [DllImport("User32.Dll")]
        static extern Int32 ShowWindow(IntPtr hWnd, Int32 nCmdShow);

        //*** USBデバイスの認識 ***
        [DllImport("user32.dll", SetLastError = true)]
        private static extern IntPtr RegisterDeviceNotification(
            IntPtr hRecipient,
            IntPtr NotificationFilter,
            uint Flags);

        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// 自身のプロセスにメッセージを送る
        /// </summary>
        /// <param name="msg"></param>
        public void MyPostMessage_Com(int msg)
        {
            // Sends only when the subkey exists and its flag value is 1 or absent, because
            // GetCntTaskFlag_5 reads a missing value as 1.
            if (GetCntTaskFlag_5() == true)
            {
                // The target is found by window title, using the APLNAME_DUMMY resource. When no
                // window has that title, ip is IntPtr.Zero.
                IntPtr ip = FindWindow(null, MyResources.GetString("APLNAME_DUMMY"));
                SendMessage(ip, msg, 0, 0);
                // The pause follows every send, so each call to this method takes at least 100 ms.
                System.Threading.Thread.Sleep(100);
            }
        }

        /// <summary>
        /// アプリケーションに渡すユニークなウィンドウメッセージIDを作成する
        /// </summary>
        /// <param name="mesStr">ユニークキー文字列</param>
        /// <returns></returns>
        public int MyRegisterWindowMessage(string mesStr)
        {
            // For the same string, RegisterWindowMessage returns the same ID in every process of
            // the session, so separate processes that register the same key agree on the message
            // number. It returns 0 on failure.
            return RegisterWindowMessage(mesStr);
        }

        //' 2重起動防止
        public bool PrevInstance(string processName, string clsName)
        {
            // A null processName searches by window class, and a null clsName searches by window
            // title. processName is matched against window titles, not process names. When both
            // names are non-null, neither branch runs and the result is false.
            if (processName == null)
            {
                IntPtr ip = FindWindow(clsName, null);
                if (ip != IntPtr.Zero)
                {
                    return true;
                }
            }
            else if (clsName == null)
            {
                //'プロセス名にて検索
                IntPtr ip = FindWindow(null, processName);
                if (ip != IntPtr.Zero)
                {
                    return true;
                }
            }
            return false;
        }


        /// <summary>
        /// TR5xSプロセスを終了させる
        /// </summary>
        /// <param name="clsName"></param>
        public void CloseProcess(string clsName)
        {
            // Only the first window found with that class is sent WM_CLOSE. Because the message is
            // posted, the target may still be running when this method returns.
            IntPtr ip = FindWindow(clsName, null);
            if (ip != IntPtr.Zero)
            {
                PostMessage(ip, WM_CLOSE, 0, 0);
            }
        }

        //' ラベル表示用ウィンドウを捜し、最前面に表示
        public bool MyShowWindow_IsVisible(string lpWindowName)
        {
            // No window is shown here; the result is whatever RemoveEqualTitleWindow returns.
            return RemoveEqualTitleWindow(lpWindowName);
        }

        /// <summary>
        /// A kind that matches none of the tests returns the empty string.
        /// </summary>
        public string GetMyWindowTitle(ComMachineKind m)
        {
            string windowName = "";

            if (ComBaseFunc.IsTR5xOldKind(m))
            {
                windowName = MyResources.GetString("APLNAME_5_TEXT");
            }
            else if (ComBaseFunc.IsRTR51_52Kind(m))
            {
                windowName = MyResources.GetString("APLNAME_R51R52_TEXT");
            }
            else if (ComBaseFunc.IsRTR53Kind(m))
            {
                windowName = MyResources.GetString("APLNAME_R53_TEXT");
            }
            else if (ComBaseFunc.IsRVR5Kind(m))
            {
                windowName = MyResources.GetString("APLNAME_RV52_TEXT");
            }
            else if (ComBaseFunc.IsTR5xSKind(m) || ComBaseFunc.IsTR5xiKind(m))
            {
                windowName = MyResources.GetString("APLNAME_5S_TEXT");
            }
            // This chain is separate from the one above and always runs, so a TR55i kind overrides
            // any title already chosen. Dummy gets the 5S title.
            if (ComBaseFunc.IsTR55iKind(m))
            {
                windowName = MyResources.GetString("APLNAME_55i_TEXT");
            }
            else if (m == ComMachineKind.Dummy)
            {
                windowName = MyResources.GetString("APLNAME_5S_TEXT");
            }

            return windowName;
        }

        //'
        //' これ以下はレジストリ関連の関数
        //'
        public bool GetCntTaskFlag_5()
        {
            // The subkey is opened for writing. A missing subkey gives false, and a missing value
            // is read as 1 and gives true. The int cast throws if the stored value is not a DWORD.
            Microsoft.Win32.RegistryKey RegKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(MyResources.GetString("Tr5xUTstrRegSubKey"), true);
            if ((RegKey != null))
            {
                if (((int)(RegKey.GetValue(MyResources.GetString("Tr5xUTsrRegValueStr"), 1))) == 1)
                {
                    RegKey.Close();
                    return true;
                }
            }
            return false;
        }
        public void SetCntTaskFlag_5(int startFlag)
        {
            // CreateSubKey opens the key, or creates it if it is absent, so the write also works
            // on first run.
            Microsoft.Win32.RegistryKey RegKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(MyResources.GetString("Tr5xUTstrRegSubKey"));
            RegKey.SetValue(MyResources.GetString("Tr5xUTsrRegValueStr"), startFlag, Microsoft.Win32.RegistryValueKind.DWord);
            RegKey.Close();
        }
        public bool GetCntTaskFlag_7()
        {
            // Same pattern as GetCntTaskFlag_5, but with the Tr7x key and value names. A missing
            // value again counts as 1.
            Microsoft.Win32.RegistryKey RegKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(MyResources.GetString("Tr7xUTsrRegKeyStr"), true);
            if ((RegKey != null))
            {
                if (((int)RegKey.GetValue(MyResources.GetString("Tr7xUTsrRegValueStr"), 1)) == 1)
                {
                    RegKey.Close();
                    return true;
                }
            }
            return false;
        }
        public void SetCntTaskFlag_7(int startFlag)
        {
            Microsoft.Win32.RegistryKey RegKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(MyResources.GetString("Tr7xUTsrRegKeyStr"));
            RegKey.SetValue(MyResources.GetString("Tr7xUTsrRegValueStr"), startFlag, Microsoft.Win32.RegistryValueKind.DWord);
            RegKey.Close();
        }
        public void SetCntTaskFlag_All(int startFlag)
        {
            Microsoft.Win32.RegistryKey RegKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(MyResources.GetString("Tr5xUTstrRegSubKey"));
            RegKey.SetValue(MyResources.GetString("Tr7xUTsrRegValueStr"), startFlag, Microsoft.Win32.RegistryValueKind.DWord);
            RegKey.Close();
        }
        public void SetDispStateSetting_Reg(int dispState)
        {
            Microsoft.Win32.RegistryKey RegKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(MyResources.GetString("Tr5xUTstrRegSubKey"));
            RegKey.SetValue(MyResources.GetString("RegDispState"), dispState, Microsoft.Win32.RegistryValueKind.DWord);
            RegKey.Close();
        }
        public bool GetDispStateSetting_Reg()
        {
            Microsoft.Win32.RegistryKey RegKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(MyResources.GetString("Tr5xUTstrRegSubKey"), true);
            if ((RegKey != null))
            {
                // Unlike the task flags, a missing value defaults to 0 here. The result is true
                // only when 1 has been stored.
                if (((int)RegKey.GetValue(MyResources.GetString("RegDispState"), 0)) == 1)
                {
                    RegKey.Close();
                    return true;
                }
            }
            return false;
        }
        public void SetUnitRegKey_5(int unitID)
        {
            Microsoft.Win32.RegistryKey RegKey = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(MyResources.GetString("Tr5xUTstrRegSubKey"));
            RegKey.SetValue(MyResources.GetString("RegUnitValueStr"), unitID, Microsoft.Win32.RegistryValueKind.DWord);
            RegKey.Close();
        }
        public bool GetUnitRegKey_5()
        {
            // Returns true when the subkey is missing, or when the stored unit ID is 0 or absent.
            // Any other stored ID gives false.
            Microsoft.Win32.RegistryKey RegKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(MyResources.GetString("Tr5xUTstrRegSubKey"), true);

            if ((RegKey != null))
            {
                if (((int)RegKey.GetValue(MyResources.GetString("RegUnitValueStr"), 0)) == 0)
                {
                    RegKey.Close();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        public int GetWindowCount_Process()
        {
            // Counts every process named TR5xS, with or without a window. The calling process is
            // included if it runs under that name.
            Process[] pEnum = Process.GetProcessesByName("TR5xS");
            return pEnum.Length;
        }

        public void MyStartWindow(ComMachineKind mk)
        {

            String machineName = "";

            // A kind that matches no test leaves machineName empty, and the worker still starts
            // with it.
            if (ComBaseFunc.IsRTR51_52Kind(mk))
            {
                machineName = MyResources.GetString("MachineName_RTR51");
            }
            else if (ComBaseFunc.IsRTR53Kind(mk))
            {
                machineName = MyResources.GetString("MachineName_RTR53");
            }
            else if (ComBaseFunc.IsRVR5Kind(mk))
            {
                machineName = MyResources.GetString("MachineName_RVR52");
            }
            else if (ComBaseFunc.IsTR5xOldKind(mk))
            {
                machineName = MyResources.GetString("MachineName_TR51");
            }
            else if (ComBaseFunc.IsTR5xSKind(mk))
            {
                machineName = MyResources.GetString("MachineName_TR51S");
            }
            else if (ComBaseFunc.IsTR5xiKind(mk))
            {
                machineName = MyResources.GetString("MachineName_TR51i");
            }
            else if (ComBaseFunc.IsTR55iKind(mk))
            {
                machineName = MyResources.GetString("MachineName_TR55i");
            }

            // NoCode skips the start entirely.
            if (mk != ComMachineKind.NoCode)
            {
                // Builds the path of TR5xS.exe in the folder of the executing assembly's first
                // module.
                string appDir = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName), "TR5xS.exe");
                Worker worker1 = new Worker();
                //'機種表示の別分け
                worker1.SetStartWindowsData(appDir, machineName);

                Thread thd1 = new Thread(worker1.DoWork);
                thd1.Start();

                // This spins until the worker thread is running or has finished. Join then blocks the
                // caller until DoWork returns.
                do
                {
                } while (!(thd1.IsAlive) && (thd1.ThreadState & System.Threading.ThreadState.Stopped) == 0);
                Thread.Sleep(1);
                thd1.Join();
                thd1.Abort();
            }
        }

        /// <summary>
        /// TR5xSのアプリケーション名で、かつ同一のタイトルのウィンドウが複数ある場合、1つにする
        /// </summary>
        /// <param name="vtitle"></param>
        /// <returns></returns>
        private bool RemoveEqualTitleWindow(string vtitle)
        {
            // Each TR5xS process that has a main window gets one Hashtable. The table holds the
            // known title that equals its window title, or stays empty when that title is not in
            // the list.
            Collection<Hashtable> l = new System.Collections.ObjectModel.Collection<Hashtable>();
            Collection<string> tl = new Collection<string>();
            SelectMachineKind sk = SelectMachineKind.GetInstance();
            tl.Add(MyResources.GetString("APLNAME_5_TEXT"));
            tl.Add(MyResources.GetString("APLNAME_R51R52_TEXT"));
            tl.Add(MyResources.GetString("APLNAME_R53_TEXT"));
            tl.Add(MyResources.GetString("APLNAME_RV52_TEXT"));
            tl.Add(MyResources.GetString("APLNAME_5S_TEXT"));
            tl.Add(MyResources.GetString("APLNAME_55i_TEXT"));
            foreach (Process p in System.Diagnostics.Process.GetProcesses())
            {
                if (p.MainWindowHandle != IntPtr.Zero && p.ProcessName == "TR5xS")
                {
                    Hashtable ht = new Hashtable();
                    foreach (String s in tl)
                    {
                        if (p.MainWindowTitle == s)
                        {
                            ht.Add(s, p.MainWindowHandle);
                        }
                    }
                    l.Add(ht);
                }
            }

            bool retb = false;
            bool flg = false;
            {
                IntPtr ip = IntPtr.Zero;
                // ip ends up as the handle of the last entry visited, and stays IntPtr.Zero if
                // every table is empty. For example, if vtitle equals the 5S title and one TR5xS
                // window has that title, flg becomes true, nothing is posted and the result is
                // true.
                if (l.Count > 0)
                {
                    foreach (Hashtable h in l)
                    {
                        foreach (System.Collections.DictionaryEntry de in h)
                        {
                            ip = (IntPtr)de.Value;
                            if (vtitle.Length > 0 && de.Key.ToString() == vtitle)
                            {
                                flg = true;
                                retb = true;
                                break;
                            }
                        }
                    }
                    // When no window carries vtitle, message 5122 is posted with the current
                    // machine kind as wParam and true is returned. An empty vtitle, or no TR5xS
                    // windows, returns false.
                    if ((flg == false) && (vtitle.Length > 0))
                    {
                        PostMessage(ip, 5122, (int)sk.sComMachineKind_prp, 0);
                        retb = true;
                    }
                }
                return retb;
            }
        }

        /// <summary>
        /// Obtained once from ForOEM.GetInstance and shared by all instances of this class.
        /// </summary>
        static ForOEM oemInfo = ForOEM.GetInstance();
    }
}

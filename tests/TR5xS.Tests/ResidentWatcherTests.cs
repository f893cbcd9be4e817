using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using Xunit;

namespace TR5xS.Tests
{
    /// <summary>The resident watcher, TR5xS.exe started with no argument: its start by the
    /// resident flag, its polling that opens the tool for the logger on the TR-50U
    /// and its pause between PrStopID and PrStartID.</summary>
    public class ResidentWatcherTests : WindowJob
    {
        private static readonly string Exe = Path.Combine(ExeDir, "TR5xS.exe");

        /// <summary>With no argument the program quits at once, with exit code 0, while the
        /// resident flag is off; with the flag on it is still there well after that.</summary>
        [Fact]
        public void NoArgument_QuitsWithTheFlagOffAndStaysWithItOn()
        {
            // Nothing on the adapter, so the resident opens no tool.
            Attach("none", "none");
            var quit = Stopwatch.StartNew();
            WithFlag(0, () =>
            {
                using (Process p = StartResident())
                {
                    Assert.True(p.WaitForExit(10000));
                    Assert.Equal(0, p.ExitCode);
                }
                quit.Stop();
            });
            WithFlag(1, () =>
            {
                using (Process p = StartResident())
                {
                    try
                    {
                        Assert.False(p.WaitForExit((int)quit.ElapsedMilliseconds + 2000));
                    }
                    finally
                    {
                        if (!p.HasExited)
                        {
                            p.Kill();
                        }
                    }
                }
            });
        }

        /// <summary>The resident's polling opens the tool for the TR52S on the
        /// TR-50U (under the name MyStartWindow gives that family); after PrStopID it opens none
        /// until PrStartID.</summary>
        [Fact]
        public void Polling_OpensTheToolForTheLoggerAndPausesUntilPrStartID()
        {
            string name = MyResources.GetString("MachineName_TR51S");
            // The port last used, which the resident reads; Detect stores the TR-50U instead.
            SelectMachineKind port = SelectMachineKind.GetInstance();
            ComKindName kind = port.regCom.GetComkindInfo();
            ComPortKind usb = port.regCom.GetComportInfo_USB(), rs232c = port.regCom.GetComportInfo_RS232C();
            Attach("TR50U", "TR52S");
            WithFlag(1, () =>
            {
                try
                {
                    Detect(ComPortKind.TR50U);
                    // As Main starts it with no argument.
                    typeof(Form1).GetField("m_cmd_args", BindingFlags.NonPublic | BindingFlags.Static)
                        .SetValue(null, new string[0]);
                    Form1.MessageIDCount = 1;
                    Window = new Form1();
                    Window.Show();
                    Run(() => { }, () => Started(name).Count > 0, 10000);
                    Assert.Single(Started(name));

                    // Longer than the 3 s from one opening to the next while it polls.
                    Send("PrStopID");
                    Run(() => { }, () => false, 4000);
                    Assert.Single(Started(name));

                    Send("PrStartID");
                    Run(() => { }, () => Started(name).Count > 1, 5000);
                    Assert.Equal(2, Started(name).Count);
                }
                finally
                {
                    // Stops the polling; a tool it was opening just then is killed with the rest.
                    Window?.Dispose();
                    Window = null;
                    Form1.MessageIDCount = 1000;
                    port.sUSB.SetPriority(usb);
                    if (kind == ComKindName.RS232C)
                    {
                        port.sRS232C.SetPriority(rs232c);
                    }
                    Thread.Sleep(500);
                    foreach (int id in Started(name))
                    {
                        using (Process p = Process.GetProcessById(id))
                        {
                            p.Kill();
                        }
                    }
                }
            });
        }

        /// <summary>Starts TR5xS.exe with no argument.</summary>
        private static Process StartResident()
        {
            var info = new ProcessStartInfo("mono", "\"" + Exe + "\"") { UseShellExecute = false };
            info.EnvironmentVariables["MONO_IOMAP"] = "all";
            return Process.Start(info);
        }

        /// <summary>Hands the window a registered message, as the tool's SendMessage would.</summary>
        private void Send(string message)
        {
            Post(new ProcessCom().MyRegisterWindowMessage(message), 0);
        }

        /// <summary>The ids of the running TR5xS.exe processes started with that argument.</summary>
        private static List<int> Started(string argument)
        {
            return StartedWith(Exe + "\0" + argument + "\0");
        }

        /// <summary>Runs a test with the resident flag set as given, then puts the flag's key back
        /// as it was.</summary>
        private static void WithFlag(int flag, Action test)
        {
            KeepingRegistryKeys(() =>
            {
                new ProcessCom().SetCntTaskFlag_5(flag);
                test();
            }, "Tr5xUTstrRegSubKey");
        }
    }
}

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
            // Nothing on the adapter, so the resident opens no tool. With RS-232C as the port last
            // used it starts no USB polling thread, whose registry reads can fail under Mono while
            // the window reads the same key (see the README).
            Attach("none", "none");
            var quit = Stopwatch.StartNew();
            KeepingPort(() =>
            {
                SelectMachineKind.GetInstance().sRS232C.SetPriority(ComPortKind.TR50C);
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
            });
        }

        /// <summary>The resident's polling opens the tool for the TR52S on the
        /// TR-50U (under the name MyStartWindow gives that family); after PrStopID it opens none
        /// until PrStartID. Under Mono it cannot see the tool's window, so it opens one every few
        /// seconds while it polls; the counts allow for that.</summary>
        [Fact]
        public void Polling_OpensTheToolForTheLoggerAndPausesUntilPrStartID()
        {
            string name = MyResources.GetString("MachineName_TR51S");
            Attach("TR50U", "TR52S");
            KeepingPort(() => WithFlag(1, () =>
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
                    Assert.NotEmpty(Started(name));

                    // An opening already under way when PrStopID comes may still finish; then none
                    // for longer than the 3 s from one opening to the next while it polls.
                    Send("PrStopID");
                    Run(() => { }, () => false, 1000);
                    int opened = Started(name).Count;
                    Run(() => { }, () => false, 4000);
                    Assert.Equal(opened, Started(name).Count);

                    Send("PrStartID");
                    Run(() => { }, () => Started(name).Count > opened, 5000);
                    Assert.True(Started(name).Count > opened);
                }
                finally
                {
                    // Stops the polling; a tool it was opening just then is killed with the rest.
                    Window?.Dispose();
                    Window = null;
                    Form1.MessageIDCount = 1000;
                    Thread.Sleep(500);
                    foreach (int id in Started(name))
                    {
                        using (Process p = Process.GetProcessById(id))
                        {
                            p.Kill();
                        }
                    }
                }
            }));
        }

        /// <summary>Runs a test, then stores again the port last used, which the resident reads
        /// (Detect and the test may store another).</summary>
        private static void KeepingPort(Action test)
        {
            SelectMachineKind port = SelectMachineKind.GetInstance();
            ComKindName kind = port.regCom.GetComkindInfo();
            ComPortKind usb = port.regCom.GetComportInfo_USB(), rs232c = port.regCom.GetComportInfo_RS232C();
            try
            {
                test();
            }
            finally
            {
                // Through the program's own SetPriority: under Mono a key opened for writing here
                // would break the program's open handles to it.
                port.sUSB.SetPriority(usb);
                if (kind == ComKindName.RS232C)
                {
                    port.sRS232C.SetPriority(rs232c);
                }
            }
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

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Win32;
using Td5xFibCom_CS.dll.Td5xCom;
using Xunit;

namespace TR5xS.Tests
{
    /// <summary>
    /// Base of the tests that use the main window as Main starts it, with the simulated device.
    /// While a job runs, each window that opens over it (message box or dialog) is handed to
    /// OnDialog from a timer that ticks in its modal loop; message-box texts are kept in Messages.
    /// </summary>
    public abstract class WindowJob : AttachedDevice
    {
        private static readonly FieldInfo MsgBoxText = typeof(MessageBox)
            .GetNestedType("MessageBoxForm", BindingFlags.NonPublic)
            .GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic);

        protected readonly List<string> Messages = new List<string>();
        protected Form1 Window;

        /// <summary>What the next message boxes are answered with.</summary>
        protected DialogResult Answer = DialogResult.OK;

        /// <summary>Called once for each dialog (not a message box) that opens; it must close it.
        /// What it throws closes the dialog and is thrown again by Run.</summary>
        protected Action<Form> OnDialog = f => f.Close();

        /// <summary>Starts the visible tool for a model name, as Main does.</summary>
        protected Form1 Start(string modelName)
        {
            typeof(Form1).GetField("m_cmd_args", BindingFlags.NonPublic | BindingFlags.Static)
                .SetValue(null, new[] { modelName });
            Form1.MessageIDCount = 1000;
            Window = new Form1();
            Window.Show();
            Application.DoEvents();
            return Window;
        }

        /// <summary>Clicks a menu item or button of the main window, by its field name.</summary>
        protected void Click(string name)
        {
            object c = typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
                .GetValue(Window);
            if (c is ToolStripItem)
            {
                ((ToolStripItem)c).PerformClick();
            }
            else
            {
                ((Button)c).PerformClick();
            }
        }

        /// <summary>Hands the main window a message, as another program's PostMessage would.</summary>
        protected void Post(int msg, int wParam)
        {
            System.Windows.Forms.Message m = System.Windows.Forms.Message.Create(Window.Handle, msg, (IntPtr)wParam, IntPtr.Zero);
            typeof(Form1).GetMethod("WndProc", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Window, new object[] { m });
        }

        /// <summary>Runs a job (e.g. a button click) and pumps the window until done() holds.</summary>
        protected void Run(Action job, Func<bool> done = null, int timeoutMs = 20000)
        {
            var seen = new HashSet<Form>();
            Exception failure = null;
            var timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (f == Window || !f.Visible || !seen.Add(f))
                    {
                        continue;
                    }
                    if (MsgBoxText.DeclaringType.IsInstanceOfType(f))
                    {
                        Messages.Add((string)MsgBoxText.GetValue(f));
                        f.DialogResult = Answer;
                    }
                    else
                    {
                        // Posted, so this tick ends first: the timer does not tick while its handler
                        // runs, and later ticks answer the message boxes the dialog opens.
                        f.BeginInvoke((Action)(() =>
                        {
                            try
                            {
                                OnDialog(f);
                            }
                            catch (Exception ex)
                            {
                                failure = failure ?? ex;
                                f.Close();
                            }
                        }));
                    }
                }
            };
            timer.Start();
            try
            {
                job();
                DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
                while (done != null && !done() && DateTime.Now < end)
                {
                    Application.DoEvents();
                    Thread.Sleep(10);
                }
                Application.DoEvents();
            }
            finally
            {
                timer.Dispose();
            }
            if (failure != null)
            {
                throw new InvalidOperationException("OnDialog failed", failure);
            }
        }

        /// <summary>Waits until a message box has shown the given text.</summary>
        protected void RunUntilMessage(Action job, string message)
        {
            Run(job, () => Messages.Contains(message));
            Assert.Contains(message, Messages);
        }

        /// <summary>The folder of TR5xS.exe, where the programs it starts sit.</summary>
        protected static readonly string ExeDir = Path.GetDirectoryName(typeof(Form1).Assembly.Location);

        /// <summary>A dialog's control by name.</summary>
        protected static T Find<T>(Form f, string name) where T : Control
        {
            return (T)f.Controls.Find(name, true).Single();
        }

        /// <summary>The adapter the window uses, as the program talks to it.</summary>
        private protected Com_Wrapper Com()
        {
            return new Com_Wrapper(Window.selectMInfo.sComPortKind_prp);
        }

        /// <summary>The TR5xS-series header the logger now holds.</summary>
        protected CGet5sHeader_Data Header5s()
        {
            var h = new CGet5sHeader_Data();
            Assert.True(Com().Get5sHeader_FibCom(new CSet5sHeader_Data(), h, false));
            return h;
        }

        /// <summary>Runs a test, then puts the registry keys (names of resources) back as they were.</summary>
        protected static void KeepingRegistryKeys(Action test, params string[] resourceNames)
        {
            var saved = resourceNames.Select(MyResources.GetString).ToDictionary(k => k, k =>
            {
                using (RegistryKey r = Registry.CurrentUser.OpenSubKey(k))
                {
                    return r?.GetValueNames().ToDictionary(n => n, n => r.GetValue(n));
                }
            });
            try
            {
                test();
            }
            finally
            {
                foreach (var k in saved)
                {
                    Registry.CurrentUser.DeleteSubKeyTree(k.Key, false);
                    if (k.Value != null)
                    {
                        using (RegistryKey r = Registry.CurrentUser.CreateSubKey(k.Key))
                        {
                            foreach (var v in k.Value)
                            {
                                r.SetValue(v.Key, v.Value);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>The ids of the running processes whose command line (arguments separated by
        /// NUL; under Mono a managed exe runs as "mono path") holds cmd.</summary>
        protected static List<int> StartedWith(string cmd)
        {
            var ids = new List<int>();
            foreach (string dir in Directory.GetDirectories("/proc"))
            {
                try
                {
                    if (File.ReadAllText(dir + "/cmdline").Contains(cmd))
                    {
                        ids.Add(int.Parse(Path.GetFileName(dir)));
                    }
                }
                catch (Exception)
                {
                }
            }
            return ids;
        }

        /// <summary>Kills the program started with that command line; false if it did not start
        /// within 5 s.</summary>
        protected static bool KillStarted(string cmd)
        {
            for (int n = 0; n < 50; n++)
            {
                foreach (int id in StartedWith(cmd))
                {
                    try
                    {
                        Process.GetProcessById(id).Kill();
                        return true;
                    }
                    catch (Exception)
                    {
                    }
                }
                Thread.Sleep(100);
            }
            return false;
        }

        public override void Dispose()
        {
            if (Window != null)
            {
                Window.Dispose();
            }
            base.Dispose();
        }
    }
}

using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using TR5xS;
using Xunit;

namespace TR5xS.Tests
{
    public class ExternalProgramsTests : WindowJob
    {
        private static readonly string ExeDir = Path.GetDirectoryName(typeof(GraphExe).Assembly.Location);

        [Fact]
        public void GraphMenu_StartsThermoGraphNextToTheExe()
        {
            // Graph ▸ ThermoGraph calls this; the stand-in is copied next to TR5xS.exe as ThermoGraph.exe.
            GraphExe.GraphOpen(GraphState.ThermoGraph);
            KillStarted(ExeDir + "\\ThermoGraph.exe");
        }

        /// <summary>Jobs 15, 22 and 35: a Help button reaches the help viewer with the model's help
        /// file and the page the code names.</summary>
        [Fact]
        public void GetDataHelp_ShowsTheModelsHelpPage()
        {
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", Path.Combine(ExeDir, "HelpViewer.exe"));
            Attach("TR50U", "TR52S");
            Start("TR52S");
            Run(() => Click("AllGetDataHelp"));
            KillStarted(MyResources.GetString("TR5iHelp") + "::/HTML\\TR5_new\\GetData.htm");
        }

        /// <summary>Under Mono a managed exe runs as "mono &lt;path&gt;", so the started program is
        /// found by its command line.</summary>
        private static void KillStarted(string cmd)
        {
            int pid = 0;
            for (int n = 0; n < 50 && pid == 0; n++)
            {
                Thread.Sleep(100);
                foreach (string dir in Directory.GetDirectories("/proc"))
                {
                    try
                    {
                        if (File.ReadAllText(dir + "/cmdline").Contains(cmd))
                        {
                            pid = int.Parse(Path.GetFileName(dir));
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
            Assert.NotEqual(0, pid);
            Process.GetProcessById(pid).Kill();
        }
    }
}

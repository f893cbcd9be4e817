using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using TR5xS;
using Xunit;

namespace TR5xS.Tests
{
    public class ExternalProgramsTests
    {
        [Fact]
        public void GraphMenu_StartsThermoGraphNextToTheExe()
        {
            // Graph ▸ ThermoGraph calls this; the stand-in is copied next to TR5xS.exe as ThermoGraph.exe.
            GraphExe.GraphOpen(GraphState.ThermoGraph);

            // Under Mono a managed exe runs as "mono <path>", so it is found by its command line.
            string cmd = Path.GetDirectoryName(typeof(GraphExe).Assembly.Location) + "\\ThermoGraph.exe";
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

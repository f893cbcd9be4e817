using System;
using System.IO;
using TR5xS;
using Xunit;

namespace TR5xS.Tests
{
    public class ExternalProgramsTests : WindowJob
    {
        [Fact]
        public void GraphMenu_StartsThermoGraphNextToTheExe()
        {
            // Graph ▸ ThermoGraph calls this; the stand-in is copied next to TR5xS.exe as ThermoGraph.exe.
            GraphExe.GraphOpen(GraphState.ThermoGraph);
            Assert.True(KillStarted(ExeDir + "\\ThermoGraph.exe"));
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
            Assert.True(KillStarted(MyResources.GetString("TR5iHelp") + "::/HTML\\TR5_new\\GetData.htm"));
        }
    }
}

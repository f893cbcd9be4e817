using System;
using System.IO;
using TR5xS;
using Xunit;

namespace TR5xS.Tests
{
    public class ExternalProgramsTests : WindowJob
    {
        private readonly string _viewer = Environment.GetEnvironmentVariable("MONO_HELP_VIEWER");

        /// <summary>File ▸ Open Graph starts ThermoGraph.exe from the folder of TR5xS.exe
        /// (the stand-in is copied there under that name).</summary>
        [Fact]
        public void GraphMenu_StartsThermoGraphNextToTheExe()
        {
            Start("TR52S");
            Run(() => Click("OpenGraph_Menu_Strip"));
            Assert.True(KillStarted(ExeDir + "\\ThermoGraph.exe"));
        }

        /// <summary>The Get Data and Recording Start help buttons reach the help
        /// viewer with the model's help file and their page; Help ▸ Help Topics with the file
        /// alone.</summary>
        [Theory]
        [InlineData("GetRecData_Menu_Strip", "AllGetDataHelp", "::/HTML\\TR5_new\\GetData.htm")]
        [InlineData("RecStart_Menu_Strip", "AllRecStartHelpBtn", "::/HTML\\TR5_new\\RecStart.htm")]
        [InlineData("GetRecData_Menu_Strip", "TopicHelp_Menu_Strip", "")]
        public void Help_ShowsTheModelsHelpFileAndPage(string tab, string help, string page)
        {
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", Path.Combine(ExeDir, "HelpViewer.exe"));
            Start("TR52S");
            Click(tab);
            Run(() => Click(help));
            Assert.True(KillStarted("HelpViewer.exe\0" + Path.Combine(ExeDir, MyResources.GetString("TR5iHelp")) + page + "\0"));
        }

        public override void Dispose()
        {
            Environment.SetEnvironmentVariable("MONO_HELP_VIEWER", _viewer);
            base.Dispose();
        }
    }
}

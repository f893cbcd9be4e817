using System;
using System.Drawing;
using System.Globalization;
using System.Resources;
using TR5xS;
using Xunit;

namespace TR5xS.Tests
{
    public class MainWindowTests : WindowJob
    {
        private static string Res(string key)
        {
            return new ResourceManager("TR5xS.Properties.Resources", typeof(Form1).Assembly).GetString(key);
        }

        [Fact]
        public void StartedWithModelName_WindowCarriesThatFamilysTitle()
        {
            Start("RVR52");
            Assert.Equal(Res("APLNAME_RV52_TEXT"), Window.Text);
        }

        /// <summary>Message 0x1402 switches the window to the model it carries.</summary>
        [Fact]
        public void ModelMessage_SwitchesTheWindowToThatModel()
        {
            Start("TR52S");
            Post(0x1402, (int)ComMachineKind.RTR53);
            Assert.Equal(Res("APLNAME_R53_TEXT"), Window.Text);
        }

        /// <summary>Message 0x1401 with an RVR-52's device code switches the title, the
        /// panels and the menus to the RVR-5 family; an unknown code changes nothing.</summary>
        [Fact]
        public void DeviceCodeMessage_SwitchesTheWholeWindow()
        {
            Start("TR52S");
            Post(0x1401, 0x1234);
            Assert.Equal(Res("APLNAME_5S_TEXT"), Window.Text);
            Post(0x1401, 0x3304);
            Assert.Equal(Res("APLNAME_RV52_TEXT"), Window.Text);
            Assert.False(Window.AllWarnTimeBtn.Visible);
            Assert.True(Window.OpenGraphE_Menu_Strip.Available);
            Assert.False(Window.ArmSet_Menu_Strip.Available);
        }

        /// <summary>File ▸ Exit closes the window and saves its size; the next window opens
        /// at that size.</summary>
        [Fact]
        public void Exit_SavesTheSizeTheNextWindowOpensAt()
        {
            Start("TR52S");
            Size before = Window.Size, size = before + new Size(37, 23);
            Window.Size = size;
            Run(() => Click("ExitMenu"));
            Assert.True(Window.IsDisposed);

            Start("TR52S");
            Assert.Equal(size, Window.Size);
            Window.Size = before;
        }

        /// <summary>The old-series model combo selects the model and its interval list
        /// (15 entries for a TR52, the 8 of a minute or more for a TR51).</summary>
        [Fact]
        public void OldSeriesModelCombo_SelectsTheModelAndItsIntervals()
        {
            Start("TR51");
            Window.MachineName_ComboBox.SelectedIndex = 2;
            Assert.Equal(ComMachineKind.TR52, Window.selectMInfo.sComMachineKind_prp);
            Assert.Equal(15, Window.RecIntvlComboBox.Items.Count);
            Window.MachineName_ComboBox.SelectedIndex = 0;
            Assert.Equal(ComMachineKind.TR51, Window.selectMInfo.sComMachineKind_prp);
            Assert.Equal(8, Window.RecIntvlComboBox.Items.Count);
        }

        /// <summary>The clock shows now and, for a one-time recording, the time of the
        /// 16000th reading.</summary>
        [Fact]
        public void Clock_ShowsNowAndTheOneTimeEnd()
        {
            Start("TR52S");
            Window.OneTimeRadioBtn.Checked = true;
            Window.RecIntvlComboBox.SelectedItem = "10min.";
            DateTime until = DateTime.Now.AddSeconds(1.5);
            Run(() => { }, () => DateTime.Now > until);
            DateTime now = DateTime.Parse(Window.NowTime1TextBox.Text + " " + Window.NowTime2TextBox.Text, CultureInfo.InvariantCulture);
            DateTime end = DateTime.Parse(Window.EndTime1TextBox.Text + " " + Window.EndTime2TextBox.Text, CultureInfo.InvariantCulture);
            Assert.InRange((DateTime.Now - now).TotalSeconds, -1, 3);
            Assert.InRange((end - now).TotalSeconds - 15999 * 600.0, -1, 1);
        }
    }
}

using System.Reflection;
using System.Resources;
using TR5xS;
using Xunit;

namespace TR5xS.Tests
{
    public class MainWindowTests
    {
        [Fact]
        public void StartedWithModelName_WindowCarriesThatFamilysTitle()
        {
            // As Main does for a model-name argument: keep the arguments, MessageIDCount 1000, then
            // show the form (Application.Run would), which runs Form1_Load.
            typeof(Form1).GetField("m_cmd_args", BindingFlags.NonPublic | BindingFlags.Static)
                .SetValue(null, new[] { "RVR52" });
            Form1.MessageIDCount = 1000;
            string title = new ResourceManager("TR5xS.Properties.Resources", typeof(Form1).Assembly)
                .GetString("APLNAME_RV52_TEXT");
            using (Form1 f = new Form1())
            {
                f.Show();
                Assert.Equal(title, f.Text);
            }
        }

        /// <summary>Job 23: the old-series model combo selects the model and its interval list
        /// (15 entries for a TR52, the 8 of a minute or more for a TR51).</summary>
        [Fact]
        public void OldSeriesModelCombo_SelectsTheModelAndItsIntervals()
        {
            typeof(Form1).GetField("m_cmd_args", BindingFlags.NonPublic | BindingFlags.Static)
                .SetValue(null, new[] { "TR51" });
            Form1.MessageIDCount = 1000;
            using (Form1 f = new Form1())
            {
                f.Show();
                f.MachineName_ComboBox.SelectedIndex = 2;
                Assert.Equal(ComMachineKind.TR52, f.selectMInfo.sComMachineKind_prp);
                Assert.Equal(15, f.RecIntvlComboBox.Items.Count);
                f.MachineName_ComboBox.SelectedIndex = 0;
                Assert.Equal(ComMachineKind.TR51, f.selectMInfo.sComMachineKind_prp);
                Assert.Equal(8, f.RecIntvlComboBox.Items.Count);
            }
        }
    }
}

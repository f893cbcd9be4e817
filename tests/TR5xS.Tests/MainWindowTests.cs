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
    }
}

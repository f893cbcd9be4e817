/*
 * Both tests attach the simulated TR-52S logger on the TR50U adapter, open the record start tab,
 * enter one bad value and press start until the input error message arrives. Each then checks that
 * the first start-time entry read back by Header5s is still zero, so no start reached the logger.
 */
using System;
using Td5xFibCom_CS.dll.Td5xCom;
using Xunit;
using Message = TR5xS.Properties.Message;

namespace TR5xS.Tests
{
    /// <summary>The input checks of a record start: nothing is sent to the logger.</summary>
    public class RecordStartRulesTests : WindowJob
    {
        /// <summary>Full-width characters count twice: 4 of them and one more character exceed 8.</summary>
        [Fact]
        public void ChannelNameOverEightWidths_ShowsChNameErrorAndSendsNothing()
        {
            Attach("TR50U", "TR52S");
            Start("TR52S");
            Click("RecStart_Menu_Strip");
            Window.ChNameCheckBox.Checked = true;
            Window.ChNameTextBox.Text = "温度計測A";
            RunUntilMessage(() => Click("AllRecStartBtn"), Message.INPUT_ERROR);
            // The channel-name message comes first, then the general input error, and no other
            // message is shown.
            Assert.Equal(new[] { Message.CHNAME_ERROR, Message.INPUT_ERROR }, Messages);
            Assert.Equal(0, Header5s().RecStartTime[0]);
        }

        [Fact]
        public void ReservedStartInThePast_ShowsInputErrorAndSendsNothing()
        {
            Attach("TR50U", "TR52S");
            Start("TR52S");
            Click("RecStart_Menu_Strip");
            Window.YoyakuRadioBtn.Checked = true;
            // Five minutes before now, so the reserved start is already past when the button is
            // pressed.
            Window.StTime_Date.Value = DateTime.Now.AddMinutes(-5);
            RunUntilMessage(() => Click("AllRecStartBtn"), Message.INPUT_ERROR);
            Assert.Equal(0, Header5s().RecStartTime[0]);
        }
    }
}

using System;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Elvelio.Windows.Forms.Validation;
using Td5xFibCom_CS.dll.Td5xCom;
using Message = TR5xS.Properties.Message;
using Xunit;

namespace TR5xS.Tests
{
    /// <summary>
    /// The detail, adjustment and scale dialogs, reached from the main window
    /// as a user reaches them, against the simulated logger.
    /// </summary>
    public class DetailDialogJobTests : WindowJob
    {
        /// <summary>RTR5: the limits set in SetRecStartDetailDlg go out with the next
        /// record start (RecStart_RTR5).</summary>
        [Fact]
        public void RTR51WarningLimits_AreSentByTheNextRecordStart()
        {
            RecordStartWithLimits("RTR51", "RTR51");
            var h = new CGetR5Header_Data();
            Assert.True(Com().GetR5Header_FibCom(new CSetR5Header_Data(), h, false));
            Assert.Equal(1250, h.UTempr);     // 25 C as the logger holds it: 1000 + 10 x C
            Assert.Equal(1050, h.LTempr);     // 5 C
        }

        /// <summary>TR5xS: the same through RecStart_TR5xNew.</summary>
        [Fact]
        public void TR52SWarningLimits_AreSentByTheNextRecordStart()
        {
            RecordStartWithLimits("TR52S", "TR52S");
            CGet5sHeader_Data h = Header5s();
            Assert.Equal(1250, h.UTempr);
            Assert.Equal(1050, h.LTempr);
        }

        [Fact]
        public void WarningLimitsLowerNotBelowUpper_ShowInputError()
        {
            Attach("TR50U", "TR52S");
            Start("TR52S");
            Click("RecStart_Menu_Strip");
            OnDialog = f => EndDialog(f, () =>
            {
                Find<CheckBox>(f, "DetailSet_CheckBox").Checked = true;
                Find<TextBox>(f, "ULimit_TextBox").Text = "10";
                Find<TextBox>(f, "LLimit_TextBox").Text = "10";
                Find<Button>(f, "OK_Button").PerformClick();
            });
            RunUntilMessage(() => Click("AllRecStDetailSettings"), Message.INPUT_ERROR);
        }

        /// <summary>The alarm set in RecStartDetail_TR55i_Form goes out with the next record
        /// start.</summary>
        [Fact]
        public void TR55iAlarm_IsSentByTheNextRecordStart()
        {
            Attach("TR50U", "TR55i_TC");
            Start("TR55i");
            Click("RecStart_Menu_Strip");
            OnDialog = f => EndDialog(f, () => SetAlarm(f, "40", "10"));
            RunUntilMessage(() => Click("AllRecStDetailSettings"), Message.RECST_SETTING);
            RunUntilMessage(() => Click("AllRecStartBtn"), Message.COM_END);
            CGet5sHeader_Data h = Header5s();
            Assert.NotEqual(0, h.LimitJdg);   // the judgement time: the alarm is on
            Assert.Equal(1400, h.UTempr);
            Assert.Equal(1100, h.LTempr);
        }

        [Fact]
        public void TR55iAlarmLowerNotBelowUpper_ShowsInputError()
        {
            Attach("TR50U", "TR55i_TC");
            Start("TR55i");
            Click("RecStart_Menu_Strip");
            OnDialog = f => EndDialog(f, () => SetAlarm(f, "10", "40"));
            RunUntilMessage(() => Click("AllRecStDetailSettings"), Message.INPUT_ERROR);
            Assert.DoesNotContain(Message.RECST_SETTING, Messages);
        }

        /// <summary>A one-point adjustment is written to the logger's memo and the dialog
        /// shows it in its history when opened again.</summary>
        [Fact]
        public void Adjustment_IsWrittenToTheLoggerAndReadBack()
        {
            Attach("TR50U", "TR52S");
            Start("TR52S");
            Answer = DialogResult.Yes;
            OnDialog = f => EndDialog(f, () => Adjust(f, "20", "20.5"));
            RunUntilMessage(() => Click("Adjustment_Menu_Strip"), Message.COM_END);
            byte[] memo = AssertAdjustmentMemo(1000, 500);          // slope 1, offset +0.5 (x1000)
            Assert.Equal(1, memo[8]);                               // first history entry: one point

            string[] hist = null;
            OnDialog = f =>
            {
                hist = Find<ListView>(f, "HistlistView").Items.Cast<ListViewItem>()
                    .Select(i => i.SubItems[2].Text).ToArray();
                f.Close();
            };
            Run(() => Click("Adjustment_Menu_Strip"));
            Assert.Equal(new[] { "20.0 -> 20.5" }, hist);
        }

        /// <summary>A TR-55i whose adjustment memo is still initialised (0xFF) starts from slope 1 in
        /// its own scaling (x16384).</summary>
        [Fact]
        public void TR55iAdjustmentOnAnInitialisedLogger_IsWrittenInTheModelsScaling()
        {
            // The scaling a program starts with; an earlier test's dialog may have left another.
            typeof(AdjustmentDlg).GetField("dWeightSlope", BindingFlags.NonPublic | BindingFlags.Static)
                .SetValue(null, (ushort)1000);
            Attach("TR50U", "TR55i_A");
            Start("TR55i");
            Assert.True(Com().MemoWrite_FibCom(Enumerable.Repeat((byte)0xFF, 64).ToArray()));
            Answer = DialogResult.Yes;
            OnDialog = f => EndDialog(f, () => Adjust(f, "20", "20.5"));
            RunUntilMessage(() => Click("Adjustment_Menu_Strip"), Message.COM_END);
            AssertAdjustmentMemo(16384, 500);
        }

        /// <summary>A write refused because another TR-55i is attached (its serial number differs)
        /// leaves the dialog's slope and offset as read, so the retry writes one adjustment.</summary>
        [Fact]
        public void TR55iAdjustmentRetriedAfterAFailedWrite_IsWrittenOnce()
        {
            Attach("TR50U", "TR55i_A");
            Start("TR55i");
            Answer = DialogResult.Yes;
            OnDialog = f => EndDialog(f, () =>
            {
                Attach("TR50U", "TR55i_Pt");
                Adjust(f, "20", "20.5");
                Attach("TR50U", "TR55i_A");
                Adjust(f, "20", "20.5");
            });
            RunUntilMessage(() => Click("Adjustment_Menu_Strip"), Message.COM_END);
            Assert.Contains(Message.COM_ERROR, Messages);
            AssertAdjustmentMemo(16384, 500);
        }

        [Fact]
        public void AdjustmentNotNumeric_ShowsInputError()
        {
            Attach("TR50U", "TR52S");
            Start("TR52S");
            OnDialog = f => EndDialog(f, () => Adjust(f, "20", "x"));
            RunUntilMessage(() => Click("Adjustment_Menu_Strip"), Message.INPUT_ERROR);
        }

        /// <summary>Slope, offset and unit are written to the TR-55i's memo, and a new
        /// window reads them back into the dialog.</summary>
        [Fact]
        public void Scale_IsWrittenToTheLoggerAndReadBack()
        {
            Attach("TR50U", "TR55i_A");
            Start("TR55i");
            OnDialog = f => EndDialog(f, () => SetScale(f, "2.5", "-10", "kPa"));
            RunUntilMessage(() => Click("ChgScale_CToolStripMenuItem"), Message.COM_END);
            var memo = new byte[64];
            Assert.True(Com().Get55iAplMemoAll_FibCom(memo));
            Assert.Equal("2.5\n-10\n5\nkPa\n", Encoding.ASCII.GetString(memo).TrimEnd('\0'));

            Window.Dispose();
            Start("TR55i");
            string read = null;
            OnDialog = f =>
            {
                read = string.Join(" ", new[] { "Slope_TextBox", "Offset_TextBox", "Unit_ComboBox" }
                    .Select(n => Find<Control>(f, n).Text));
                f.Close();
            };
            Run(() => Click("ChgScale_CToolStripMenuItem"));
            Assert.Equal("2.5 -10 kPa", read);
        }

        [Theory]
        [InlineData("2.5", "-10", "", "ScaleUnitError")]
        [InlineData("0", "0", "kPa", "INPUT_ERROR")]
        public void ScaleNotValid_ShowsItsErrorAndIsNotWritten(string slope, string offset, string unit, string error)
        {
            Attach("TR50U", "TR55i_A");
            Start("TR55i");
            OnDialog = f => EndDialog(f, () => SetScale(f, slope, offset, unit));
            RunUntilMessage(() => Click("ChgScale_CToolStripMenuItem"), Message.ResourceManager.GetString(error));
            Assert.DoesNotContain(Message.COM_END, Messages);
        }

        /// <summary>The text boxes' compare and range rules find a text that does not parse as
        /// the type unequal and out of range.</summary>
        [Fact]
        public void ValidationOfATextThatDoesNotParse_IsUnequalAndOutOfRange()
        {
            Assert.NotEqual(0, ValidationData.Compare(ValidationData.ValidationDataType.Integer, "", "5"));
            Assert.False(ValidationData.RangeCheck(ValidationData.ValidationDataType.Integer, "x", "0", "10"));
        }

        /// <summary>In two-point mode a point box still holding a lone "-" keeps the preview from
        /// being built until it holds a number.</summary>
        [Fact]
        public void ScaleTwoPointsWithAPartlyTypedPoint_PreviewWaitsForIt()
        {
            Attach("TR50U", "TR55i_A");
            Start("TR55i");
            string preview = null;
            OnDialog = f =>
            {
                Find<RadioButton>(f, "ScaleKind2_RadioButton").Checked = true;
                try
                {
                    Find<TextBox>(f, "Before_Point1_TextBox").Text = "-";
                    Find<TextBox>(f, "After_Point1_TextBox").Text = "10";
                    Find<TextBox>(f, "Before_Point2_TextBox").Text = "100";
                    Find<TextBox>(f, "After_Point2_TextBox").Text = "210";
                }
                finally
                {
                    // The dialog does not close while a box fails its validation.
                    Find<TextBox>(f, "Before_Point1_TextBox").Text = "0";
                }
                preview = Find<TextBox>(f, "Preview_TextBox").Text;
                f.Close();
            };
            Run(() => Click("ChgScale_CToolStripMenuItem"));
            Assert.Equal("y=2.0000x+10.000", preview);
        }

        /// <summary>After a start with limits that every sample (15 to 25 C)
        /// exceeds, Alarm Time shows the time of the first sample, and Clear clears it on the
        /// logger.</summary>
        [Fact]
        public void TR52SWarningLimitsCrossed_AlarmTimeShowsTheFirstSampleAndClears()
        {
            RecordStartWithLimits("TR52S", "TR52S", "10", "5");
            // An immediate start waits 1 s (RecStartBase.GetWaitTime_FromCnt), then one sample a second.
            DateTime first = DateTime.Now.AddSeconds(1);
            Run(() => { }, () => DateTime.Now > first.AddSeconds(1));

            string shown = null, cleared = null;
            OnDialog = f =>
            {
                shown = Find<TextBox>(f, "ArmTimeTextBox").Text;
                Find<Button>(f, "ClearArmTime").PerformClick();
                cleared = Find<TextBox>(f, "ArmTimeTextBox").Text;
                Find<Button>(f, "CloseBtn").PerformClick();
            };
            Messages.Clear();
            Click("GetRecData_Menu_Strip");
            Run(() => Click("AllWarnTimeBtn"));

            Assert.Contains(new[] { -1, 0, 1 }, d => shown.EndsWith(" " + first.AddSeconds(d).ToLongTimeString()));
            Assert.Equal(new[] { Message.COM_END }, Messages);
            Assert.Equal(MyResources.GetString("NOARMTIME_TEXT"), cleared);
            var data = new CGet5sArmTime_Data();
            DateTime at = DateTime.MinValue;
            Assert.True(ArmTimeCom.GetArmTime(ComPortKind.TR50U, ref data, ref at));
            Assert.Equal(0u, data.armTime);
        }

        /// <summary>Sets the limits (25/5 unless given) in the detail dialog, then starts a 1 s
        /// recording.</summary>
        private void RecordStartWithLimits(string model, string logger, string upper = "25", string lower = "5")
        {
            Attach("TR50U", logger);
            Start(model);
            Click("RecStart_Menu_Strip");
            Window.RecIntvlComboBox.SelectedIndex = 0;
            OnDialog = f => EndDialog(f, () =>
            {
                Find<CheckBox>(f, "DetailSet_CheckBox").Checked = true;
                Find<TextBox>(f, "ULimit_TextBox").Text = upper;
                Find<TextBox>(f, "LLimit_TextBox").Text = lower;
                Find<Button>(f, "OK_Button").PerformClick();
            });
            Run(() => Click("AllRecStDetailSettings"));
            RunUntilMessage(() => Click("AllRecStartBtn"), Message.COM_END);
        }

        private static void SetAlarm(Form f, string upper, string lower)
        {
            Find<RadioButton>(f, "WarningMonitorONTempr_RadioButton").Checked = true;
            Find<TextBox>(f, "HLimitTempr_TextBox").Text = upper;
            Find<TextBox>(f, "LLimitTempr_TextBox").Text = lower;
            Find<Button>(f, "Apply_Button").PerformClick();
        }

        private static void Adjust(Form f, string before, string after)
        {
            Find<TextBox>(f, "AdjData1_Before").Text = before;
            Find<TextBox>(f, "AdjData1_After").Text = after;
            Find<Button>(f, "SendDataBtn").PerformClick();
        }

        /// <summary>Checks the slope and offset the logger's memo holds, and returns the memo.</summary>
        private byte[] AssertAdjustmentMemo(int slope, int offset)
        {
            var memo = new byte[64];
            Assert.True(Com().MemoRead_FibCom(memo));
            Assert.Equal(slope, BitConverter.ToUInt16(memo, 0));
            Assert.Equal(offset, BitConverter.ToInt16(memo, 2));
            return memo;
        }

        private static void SetScale(Form f, string slope, string offset, string unit)
        {
            Find<Control>(f, "Unit_ComboBox").Text = unit;
            Find<TextBox>(f, "Slope_TextBox").Text = slope;
            Find<TextBox>(f, "Offset_TextBox").Text = offset;
            Find<Button>(f, "OKbutton").PerformClick();
        }

        /// <summary>Drives a dialog, then closes it unless its own button already did.</summary>
        private static void EndDialog(Form f, Action drive)
        {
            drive();
            if (f.DialogResult == DialogResult.None)
            {
                f.Close();
            }
        }
    }
}

using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Td5xFibCom_CS.dll.Td5xCom;
using Message = TR5xS.Properties.Message;
using Xunit;

namespace TR5xS.Tests
{
    /// <summary>The dialogs of the main window's menus and buttons, each doing its job against the
    /// simulated logger as a user reaches it.</summary>
    public class DialogJobsTests : WindowJob
    {
        /// <summary>Attaches the logger on the adapter, stores that adapter as the port last used
        /// (as the port setup would) and starts the window for the model name.</summary>
        private void StartWith(string port, string logger, string modelName)
        {
            Attach(port, logger);
            Detect((ComPortKind)Enum.Parse(typeof(ComPortKind), port));
            Start(modelName);
        }

        private static void Press(Form f, string button)
        {
            Find<Button>(f, button).PerformClick();
        }

        /// <summary>A field of the simulated logger's state file.</summary>
        private static string Logger(string field)
        {
            return File.ReadAllLines(Environment.GetEnvironmentVariable("TD5X_STATE"))
                .Single(l => l.StartsWith(field + "=")).Substring(field.Length + 1);
        }

        /// <summary>OK stores the chosen action and its folder in the XML ini.</summary>
        [Fact]
        public void GetDataDetail_StoresTheAutoFileActionAndFolder()
        {
            MakeIniFile_XML ini = MakeIniFile_XML.GetInstance();
            string oldInfo = ini.GetDataDetailInfo, oldDir = ini.GetDataDetail_AutoFileNameInfo;
            string dir = Path.GetTempPath().TrimEnd('/');
            try
            {
                Start("TR52S");
                OnDialog = f =>
                {
                    Find<RadioButton>(f, "AutoFileName_radioButton").Checked = true;
                    // As the folder browser sets it.
                    Find<TextBox>(f, "AutoFileName_textBox").Text = dir;
                    Press(f, "SetDetailOK_button");
                };
                Run(() => Click("AllSetDetailBtn"));

                Assert.Equal(MyResources.GetString("GetDataInfo_KeyName_AutoFile"), ini.GetDataDetailInfo);
                Assert.Equal(dir, ini.GetDataDetail_AutoFileNameInfo);
                Assert.True(Window.Enabled);
            }
            finally
            {
                ini.GetDataDetailInfo = oldInfo;
                ini.GetDataDetail_AutoFileNameInfo = oldDir;
            }
        }

        /// <summary>With the confirmation switched on (as Shift + right-click on the tabs
        /// does), Cancel stops the record start; Yes with "do not ask again" starts it and switches
        /// the confirmation off, so the next start asks nothing.</summary>
        [Fact]
        public void RecStartConfirm_AsksBeforeTheStartAndCanBeSwitchedOff()
        {
            MakeIniFile_XML ini = MakeIniFile_XML.GetInstance();
            string old = ini.RecStartConfirm;
            try
            {
                ini.RecStartConfirmSetting(false);
                StartWith("TR50U", "TR52S", "TR52S");
                Click("RecStart_Menu_Strip");
                int asked = 0;
                OnDialog = f =>
                {
                    asked++;
                    Press(f, "Cancelbutton");
                };
                Run(() => Click("AllRecStartBtn"));
                Assert.Equal(1, asked);
                Assert.Empty(Messages);
                Assert.Equal("0", Logger("RecFirst"));

                OnDialog = f =>
                {
                    asked++;
                    Find<CheckBox>(f, "confirmNextCheckBox").Checked = true;
                    Press(f, "YesButton");
                };
                RunUntilMessage(() => Click("AllRecStartBtn"), Message.COM_END);
                Assert.Equal(2, asked);
                Assert.NotEqual("0", Logger("RecFirst"));
                Assert.Equal(MyResources.GetString("RecStartNoConfirmStr"), ini.RecStartConfirm);

                Messages.Clear();
                RunUntilMessage(() => Click("AllRecStartBtn"), Message.COM_END);
                Assert.Equal(2, asked);
            }
            finally
            {
                ini.RecStartConfirm = old;
            }
        }

        /// <summary>For a TR-55i: Get settings lists what the logger holds in SetTableDlg.</summary>
        [Fact]
        public void GetSettingsOfATR55i_ListsTheLoggersSettings()
        {
            Attach("TR50U", "TR55i_TC");
            Detect(ComPortKind.TR50U);
            // Settings sent to the logger as RecStart_TR55i sends them.
            RecStartInfo_TR55i_Base sent = ComBaseFunc.CreateStartInfoTR55iData(UnitEnum.TemprCpData);
            RecStartDetail_TR55i_BaseData d = sent.TR55i_StDetailData;
            d.recInterval = RecIntervalEnum.tm_2min;
            d.recStartMode = RecStartModeEnum.RecSokujiStart;
            d.chName = d.chNameBak = "OVEN-1";
            Assert.Equal(1, new MyComBase_TR55i(ComPortKind.TR50U).RecStart_TR55i_Base(sent));
            Start("TR55i");
            Click("RecStart_Menu_Strip");

            var rows = new List<string>();
            OnDialog = f =>
            {
                rows.AddRange(Find<ListView>(f, "TablelistView").Items.Cast<ListViewItem>()
                    .Select(i => i.Text + "=" + (i.SubItems.Count > 1 ? i.SubItems[1].Text : "")));
                Press(f, "CloseButton");
            };
            Run(() => Click("AllRecStGetSettingsBtn"));

            Assert.Contains(rows, r => r.EndsWith("=OVEN-1"));
            Assert.Contains(rows, r => r.EndsWith("=2 min"));
            Assert.True(Window.Enabled);
        }

        /// <summary>On a TR-50C the TR-52S record start panel keeps its detail (warning)
        /// settings button disabled, as it keeps the other entries the TR-50C cannot set.</summary>
        [Fact]
        public void RecStartPanelOnATR50C_KeepsTheDetailSettingsDisabled()
        {
            try
            {
                StartWith("TR50C", "TR52S", "TR52S");
                Click("RecStart_Menu_Strip");
                Assert.True(Window.AllRecStDetailSettings.Visible);
                Assert.False(Window.AllRecStDetailSettings.Enabled);
                Assert.False(Window.AllWarnTimeBtn.Enabled);
            }
            finally
            {
                SelectMachineKind.GetInstance().SetInitData(ComPortKind.TR50U, ComMachineKind.TR52S,
                    ComCommandState.RTR5NewCommand);
            }
        }

        /// <summary>On RS-232C: the dialog lists the COM port that opens, the auto-search
        /// finds the logger there, stores the port and switches the window to the model found.</summary>
        [Fact]
        public void SetComport_AutoSearchOnRS232C_StoresThePortAndSwitchesTheModel()
        {
            SelectMachineKind sel = SelectMachineKind.GetInstance();
            int oldNum = sel.sRS232C.PortNum_prp;
            try
            {
                StartWith("TR50U", "none", "TR52S");
                Attach("TR50C", "RTR53");
                Environment.SetEnvironmentVariable("TD5X_COM", "5");
                string[] listed = null;
                OnDialog = f =>
                {
                    Find<RadioButton>(f, "RS232CRadioButton").Checked = true;
                    listed = Find<ComboBox>(f, "RS232CComNum_comboBox").Items.Cast<object>()
                        .Select(o => o.ToString()).ToArray();
                    Answer = DialogResult.Yes;
                    Press(f, "AutoFind_button");
                };
                Run(() => Click("SetPort_Menu_Strip"));

                Assert.Equal(new[] { "5" }, listed);
                Assert.Single(Messages);
                var reg = new RegComportInfo();
                Assert.Equal(ComKindName.RS232C, reg.GetComkindInfo());
                Assert.Equal(ComPortKind.TR50C, reg.GetComportInfo_RS232C());
                Assert.Equal(5, reg.GetPortNum());
                Assert.Equal(MyResources.GetString("APLNAME_R53_TEXT"), Window.Text);
                Assert.True(Window.Enabled);
            }
            finally
            {
                // Back to the TR-50U the other tests attach.
                sel.sRS232C.PortNum_prp = oldNum;
                sel.SetInitData(ComPortKind.TR50U, ComMachineKind.TR52S, ComCommandState.RTR5NewCommand);
            }
        }

        /// <summary>The RTR-53's display choice is sent to the logger.</summary>
        [Fact]
        public void LCDDisplay_SendsTheChoiceToTheRTR53()
        {
            StartWith("TR50U", "RTR53", "RTR53");
            OnDialog = f =>
            {
                Find<RadioButton>(f, "TemprDisp_RadioButton").Checked = true;
                Press(f, "LCDSend_button");
                Press(f, "LCDClose_button");
            };
            Run(() => Click("LCDDisplay_Menu_Strip"));
            Assert.Equal(new[] { Message.COM_END }, Messages);
            Assert.Equal("1", Logger("Lcd"));
        }

        /// <summary>The RTR-52PT gets the sensor sent, and Receive reads it back into the
        /// dialog.</summary>
        [Fact]
        public void SetSensor_SendsPt1000AndReadsItBack()
        {
            StartWith("TR50U", "RTR52PT", "RTR52Pt");
            bool pt1000 = false;
            string label = null;
            OnDialog = f =>
            {
                Find<RadioButton>(f, "Pt1000radioButton").Checked = true;
                Press(f, "Sendbutton");
                Find<RadioButton>(f, "Pt100RadioButton").Checked = true;
                Press(f, "Recvbutton");
                pt1000 = Find<RadioButton>(f, "Pt1000radioButton").Checked;
                label = Find<Label>(f, "SelectSensorlabel").Text;
                Press(f, "Closebutton");
            };
            Run(() => Click("SensorSet_Menu_Strip"));
            Assert.Equal(new[] { Message.COM_END, Message.COM_END }, Messages);
            Assert.True(pt1000);
            Assert.Equal(MyResources.GetString("SensorPt1000Text"), label);
            Assert.True(Window.Enabled);
        }

        /// <summary>A TR-52i gets IrDA enabled.</summary>
        [Fact]
        public void IrdaSettings_EnablesIrdaOnTheTR52i()
        {
            StartWith("TR50U", "TR52i", "TR52i");
            OnDialog = f =>
            {
                Find<RadioButton>(f, "IrdaEnable_radiobutton").Checked = true;
                Press(f, "SendSetting_button");
                Press(f, "close_Button");
            };
            Run(() => Click("IrdaSet_IToolStripMenuItem"));
            Assert.Equal(new[] { Message.COM_END }, Messages);
            var irda = new CGet5iIrDA_Data();
            Assert.True(new Com_Wrapper(ComPortKind.TR50U).Get5iIrDAEnable_FibCom(irda));
            Assert.Equal(1, irda.IrdaSetting);
        }

        /// <summary>OK stores the resident flag and the °F unit in the registry and starts
        /// the TR-7xU resident program.</summary>
        [Fact]
        public void AplSettings_StoresTheFlagsAndStartsTheResident()
        {
            KeepingRegistryKeys(() =>
            {
                Start("TR52S");
                OnDialog = f =>
                {
                    Find<CheckBox>(f, "ConnectStart_CheckBox").Checked = true;
                    Find<RadioButton>(f, "FahRadioBtn").Checked = true;
                    Press(f, "OK_Btn");
                };
                Run(() => Click("AplSettings_Menu_Strip"));

                var pro = new ProcessCom();
                Assert.True(pro.GetCntTaskFlag_5());
                Assert.False(pro.GetUnitRegKey_5());
                Assert.True(KillStarted(ExeDir + "\\Tr7xUTsr.exe"));
            }, "Tr5xUTstrRegSubKey", "Tr7xUTsrRegKeyStr");
        }

        /// <summary>The version dialog shows the version and its OK gives the window back.</summary>
        [Fact]
        public void About_ShowsTheVersion()
        {
            Start("TR52S");
            string version = null, title = null;
            OnDialog = f =>
            {
                version = Find<Label>(f, "SoftwareInfolabel").Text;
                title = f.Text;
                Press(f, "OKbtn");
            };
            Run(() => Click("VerInfo_Menu_Strip"));
            Assert.Equal("Version 2.50", version);
            Assert.Equal(Message.VersionDEFText, title);
            Assert.True(Window.Enabled);
        }
    }
}

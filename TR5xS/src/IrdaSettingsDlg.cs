/*
 * Dialog that sends an IrDA on/off byte to a connected logger. Pressing send disables the three
 * buttons and checks which device answers on the port. It sends only when that device is of the
 * TR5xS series and the machine chosen in SelectMachineKind is a TR51i, TR52i or TR55i kind. Other
 * outcomes go through the checks below to pick an error message, and the buttons are enabled again
 * at the end.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using 
TR5xS.Properties;

namespace TR5xS {
    public class IrdaSettingsDlg : Form {
        private System.ComponentModel.IContainer components=null;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton IrdaEnable_radiobutton;
        private System.Windows.Forms.RadioButton IrdaDisable_radioButton;
        private System.Windows.Forms.Button close_Button;
        private System.Windows.Forms.Button SendSetting_button;
        private System.Windows.Forms.Button Help_Button;

        protected override void Dispose(bool disposing) {
            if(disposing && (components!=null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IrdaSettingsDlg));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.IrdaDisable_radioButton = new System.Windows.Forms.RadioButton();
            this.IrdaEnable_radiobutton = new System.Windows.Forms.RadioButton();
            this.close_Button = new System.Windows.Forms.Button();
            this.SendSetting_button = new System.Windows.Forms.Button();
            this.Help_Button = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.AccessibleDescription = null;
            this.groupBox1.AccessibleName = null;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.BackgroundImage = null;
            this.groupBox1.Controls.Add(this.IrdaDisable_radioButton);
            this.groupBox1.Controls.Add(this.IrdaEnable_radiobutton);
            this.groupBox1.Font = null;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // IrdaDisable_radioButton
            // 
            this.IrdaDisable_radioButton.AccessibleDescription = null;
            this.IrdaDisable_radioButton.AccessibleName = null;
            resources.ApplyResources(this.IrdaDisable_radioButton, "IrdaDisable_radioButton");
            this.IrdaDisable_radioButton.BackgroundImage = null;
            this.IrdaDisable_radioButton.Font = null;
            this.IrdaDisable_radioButton.Name = "IrdaDisable_radioButton";
            this.IrdaDisable_radioButton.TabStop = true;
            this.IrdaDisable_radioButton.UseVisualStyleBackColor = true;
            // 
            // IrdaEnable_radiobutton
            // 
            this.IrdaEnable_radiobutton.AccessibleDescription = null;
            this.IrdaEnable_radiobutton.AccessibleName = null;
            resources.ApplyResources(this.IrdaEnable_radiobutton, "IrdaEnable_radiobutton");
            this.IrdaEnable_radiobutton.BackgroundImage = null;
            this.IrdaEnable_radiobutton.Font = null;
            this.IrdaEnable_radiobutton.Name = "IrdaEnable_radiobutton";
            this.IrdaEnable_radiobutton.TabStop = true;
            this.IrdaEnable_radiobutton.UseVisualStyleBackColor = true;
            // 
            // close_Button
            // 
            this.close_Button.AccessibleDescription = null;
            this.close_Button.AccessibleName = null;
            resources.ApplyResources(this.close_Button, "close_Button");
            this.close_Button.BackgroundImage = null;
            this.close_Button.Font = null;
            this.close_Button.Name = "close_Button";
            this.close_Button.UseVisualStyleBackColor = true;
            this.close_Button.Click += new System.EventHandler(this.close_Button_Click);
            // 
            // SendSetting_button
            // 
            this.SendSetting_button.AccessibleDescription = null;
            this.SendSetting_button.AccessibleName = null;
            resources.ApplyResources(this.SendSetting_button, "SendSetting_button");
            this.SendSetting_button.BackgroundImage = null;
            this.SendSetting_button.Font = null;
            this.SendSetting_button.Name = "SendSetting_button";
            this.SendSetting_button.UseVisualStyleBackColor = true;
            this.SendSetting_button.Click += new System.EventHandler(this.SendSetting_button_Click);
            // 
            // Help_Button
            // 
            this.Help_Button.AccessibleDescription = null;
            this.Help_Button.AccessibleName = null;
            resources.ApplyResources(this.Help_Button, "Help_Button");
            this.Help_Button.BackgroundImage = null;
            this.Help_Button.Font = null;
            this.Help_Button.Name = "Help_Button";
            this.Help_Button.UseVisualStyleBackColor = true;
            this.Help_Button.Click += new System.EventHandler(this.Help_Button_Click);
            // 
            // IrdaSettingsDlg
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackgroundImage = null;
            this.Controls.Add(this.Help_Button);
            this.Controls.Add(this.SendSetting_button);
            this.Controls.Add(this.close_Button);
            this.Controls.Add(this.groupBox1);
            this.Font = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "IrdaSettingsDlg";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion

        /// <summary>
        /// Shared instances: com probes which device is connected, and selectMInfo holds the user's
        /// machine and port selection.
        /// </summary>
        private ComCodeSelect com = ComCodeSelect.GetInstance();
        private SelectMachineKind selectMInfo = SelectMachineKind.GetInstance();

        public IrdaSettingsDlg() {
            InitializeComponent();
        }

        private void SendSetting_button_Click(object sender,EventArgs e) {
            bool ngmes = false;
            ComCheckState state = new ComCheckState();

            //通信中なので、パネルを変化させない
            SetDispButtonPanel(false);

            state = com.CheckComStartMachine();
            MachineKind series = ComBaseFunc.GetSeriesCode(state.mComKind);
            // The detected series and the selected machine kind must both match before anything is
            // sent. A TR5x, RTR5x or TR5xS device that fails this test gets the unsupported-model
            // message instead.
            if(series == MachineKind.TR5xS &&
               (selectMInfo.sComMachineKind_prp == ComMachineKind.TR51i ||
                selectMInfo.sComMachineKind_prp == ComMachineKind.TR52i ||
                ComBaseFunc.IsTR55iKind(selectMInfo.sComMachineKind_prp))) {
                // Even with a matching device, a detected port kind of NoPort gives the
                // code-mismatch message rather than the no-port one.
                if(state.pKind != ComPortKind.NoPort) {
                    Com_Wrapper comWrapper = new Com_Wrapper(selectMInfo.sComPortKind_prp);

                    ngmes = comWrapper.Set5iIrDAEnable_FibCom(RetIrdaSetting());
                    if(ngmes) {
                        MyUty.MyMsgBoxCOMEnd(this);
                    }
                    else {
                        MyUty.MyMsgBoxCOMError(this);
                    }
                }
                else {
                    MyUty.MyMsgBoxDIFCODEError(this);
                }
            }
            else if(series == MachineKind.TR5x ||
                    series == MachineKind.RTR5x ||
                    series == MachineKind.TR5xS) {
                //対応していない機種です。
                MyUty.MyMsgBoxDIFCODEError(this);
            }
            else if(state.pKind == ComPortKind.NoPort) {
                // The port and machine-code checks are reached only when the device is not of the
                // TR5x, RTR5x or TR5xS series.
                MyUty.MyMsgBoxCOMErrorPort(this);
            }
            else if(state.mComKind == ComMachineKind.NoCode) {
                MyUty.MyMsgBoxCOMErrorMachine(this);
            }
            //通信終了
            SetDispButtonPanel(true);
        }


        private void close_Button_Click(object sender,EventArgs e) {
            base.Close();
        }

        private void Help_Button_Click(object sender,EventArgs e) {
            MyHelpChm chm = new MyHelpChm("IrdaSettings.htm", true);
        }

        /// <summary>
        /// Blocks further clicks while the exchange with the device runs.
        /// </summary>
        private void SetDispButtonPanel(bool enabled) {
            SendSetting_button.Enabled = enabled;
            close_Button.Enabled = enabled;
            Help_Button.Enabled = enabled;
        }

        public void msgBox(string msg, IWin32Window owner) {
            MyMessageBox myMes = new MyMessageBox();
            myMes.MyMessage(owner, msg);
        }

        public void msgBox_Err(string msg,IWin32Window owner) {
            MyMessageBox myMes = new MyMessageBox();
            myMes.MyErrMessage(owner, msg);
        }

        /// <summary>
        /// Sends 1 unless the disable button is checked, so with neither radio button checked the
        /// value is 1.
        /// </summary>
        private byte RetIrdaSetting() {
            if(!IrdaDisable_radioButton.Checked) {
                return 1;
            }
            else {
                return 0;
            }
        }
    }
}

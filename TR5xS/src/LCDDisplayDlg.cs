/*
 * Dialog that picks what an RTR53 logger's LCD shows and sends that choice. The send handler
 * disables the buttons, checks which device is connected and sends one byte only when the device
 * is an RTR53. It then reports through a single message box. That box's text starts as the
 * communication error and is replaced on success or when a different known device answers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using 
TR5xS.Properties;

namespace TR5xS {
    public class LCDDisplayDlg : Form {
        private IContainer components = null;
        private Label SelectMes_label;
        private RadioButton ChgDisp_RadioButton1;
        private RadioButton TemprDisp_RadioButton;
        private RadioButton HumiDisp_RadioButton;
        private Panel LCDGroup_panel;
        private Button LCDSend_button;
        private Button LCDClose_button;
        private Button LCDHelp_button;
        private SelectMachineKind selectMInfo = SelectMachineKind.GetInstance();
        private ComCodeSelect com = ComCodeSelect.GetInstance();

        public LCDDisplayDlg() {
            InitializeComponent();
        }

        private void LCDClose_button_Click(object sender,EventArgs e) {
            base.Close();
        }

        private void LCDHelp_button_Click(object sender,EventArgs e) {
            MyHelpChm chm = new MyHelpChm("DisplaySet.htm", true);
        }

        private void LCDSend_button_Click(object sender,EventArgs e) {
            // This text stays when the device reports NoCode or when the send fails.
            string ngmes = TR5xS.Properties.Message.COM_ERROR;
            byte index;
            bool sendFlag = false;

            SetDispButtonPanel(false);

            ComCheckState sendstate = com.CheckComStartMachine();

            if(sendstate.mComKind == ComMachineKind.RTR53) {
                if(ChgDisp_RadioButton1.Checked) {
                    // Byte sent to the device: 255 for the ChgDisp button and 1 for temperature.
                    // Any other state gives 0, which covers the humidity button and the case where
                    // no button is checked.
                    index = 255;
                }
                else if(TemprDisp_RadioButton.Checked) {
                    index = 1;
                }
                else {
                    index = 0;
                }
                Com_Wrapper comWrapper = new Com_Wrapper(selectMInfo.sComPortKind_prp);
                sendFlag = comWrapper.SetR5LCDDisp_FibCom(index);
                if(sendFlag) { ngmes = TR5xS.Properties.Message.COM_END; }
            }
            else if(sendstate.mComKind != ComMachineKind.NoCode) {
                // Any other detected model gets the unsupported-model message, and nothing is
                // sent.
                ngmes = TR5xS.Properties.Message.DIFCODE_COM_ERROR;
            }
            // sendFlag also goes to the message box; it is true only after a successful send.
            MyUty.MyMsgBox(ngmes, this, sendFlag);
            //通信終了
            SetDispButtonPanel(true);
        }

        /// <summary>
        /// Blocks clicks while communicating.
        /// </summary>
        private void SetDispButtonPanel(bool enabled) {
            LCDSend_button.Enabled = enabled;
            LCDClose_button.Enabled = enabled;
            LCDHelp_button.Enabled = enabled;
        }

        protected override void Dispose(bool disposing) {
            if(disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LCDDisplayDlg));
            this.SelectMes_label = new System.Windows.Forms.Label();
            this.ChgDisp_RadioButton1 = new System.Windows.Forms.RadioButton();
            this.TemprDisp_RadioButton = new System.Windows.Forms.RadioButton();
            this.HumiDisp_RadioButton = new System.Windows.Forms.RadioButton();
            this.LCDGroup_panel = new System.Windows.Forms.Panel();
            this.LCDSend_button = new System.Windows.Forms.Button();
            this.LCDClose_button = new System.Windows.Forms.Button();
            this.LCDHelp_button = new System.Windows.Forms.Button();
            this.LCDGroup_panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // SelectMes_label
            // 
            this.SelectMes_label.AccessibleDescription = null;
            this.SelectMes_label.AccessibleName = null;
            resources.ApplyResources(this.SelectMes_label, "SelectMes_label");
            this.SelectMes_label.Font = null;
            this.SelectMes_label.Name = "SelectMes_label";
            // 
            // ChgDisp_RadioButton1
            // 
            this.ChgDisp_RadioButton1.AccessibleDescription = null;
            this.ChgDisp_RadioButton1.AccessibleName = null;
            resources.ApplyResources(this.ChgDisp_RadioButton1, "ChgDisp_RadioButton1");
            this.ChgDisp_RadioButton1.BackgroundImage = null;
            this.ChgDisp_RadioButton1.Font = null;
            this.ChgDisp_RadioButton1.Name = "ChgDisp_RadioButton1";
            this.ChgDisp_RadioButton1.TabStop = true;
            this.ChgDisp_RadioButton1.UseVisualStyleBackColor = true;
            // 
            // TemprDisp_RadioButton
            // 
            this.TemprDisp_RadioButton.AccessibleDescription = null;
            this.TemprDisp_RadioButton.AccessibleName = null;
            resources.ApplyResources(this.TemprDisp_RadioButton, "TemprDisp_RadioButton");
            this.TemprDisp_RadioButton.BackgroundImage = null;
            this.TemprDisp_RadioButton.Font = null;
            this.TemprDisp_RadioButton.Name = "TemprDisp_RadioButton";
            this.TemprDisp_RadioButton.TabStop = true;
            this.TemprDisp_RadioButton.UseVisualStyleBackColor = true;
            // 
            // HumiDisp_RadioButton
            // 
            this.HumiDisp_RadioButton.AccessibleDescription = null;
            this.HumiDisp_RadioButton.AccessibleName = null;
            resources.ApplyResources(this.HumiDisp_RadioButton, "HumiDisp_RadioButton");
            this.HumiDisp_RadioButton.BackgroundImage = null;
            this.HumiDisp_RadioButton.Font = null;
            this.HumiDisp_RadioButton.Name = "HumiDisp_RadioButton";
            this.HumiDisp_RadioButton.TabStop = true;
            this.HumiDisp_RadioButton.UseVisualStyleBackColor = true;
            // 
            // LCDGroup_panel
            // 
            this.LCDGroup_panel.AccessibleDescription = null;
            this.LCDGroup_panel.AccessibleName = null;
            resources.ApplyResources(this.LCDGroup_panel, "LCDGroup_panel");
            this.LCDGroup_panel.BackColor = System.Drawing.Color.White;
            this.LCDGroup_panel.BackgroundImage = null;
            this.LCDGroup_panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.LCDGroup_panel.Controls.Add(this.HumiDisp_RadioButton);
            this.LCDGroup_panel.Controls.Add(this.TemprDisp_RadioButton);
            this.LCDGroup_panel.Controls.Add(this.ChgDisp_RadioButton1);
            this.LCDGroup_panel.Font = null;
            this.LCDGroup_panel.Name = "LCDGroup_panel";
            // 
            // LCDSend_button
            // 
            this.LCDSend_button.AccessibleDescription = null;
            this.LCDSend_button.AccessibleName = null;
            resources.ApplyResources(this.LCDSend_button, "LCDSend_button");
            this.LCDSend_button.BackgroundImage = null;
            this.LCDSend_button.Font = null;
            this.LCDSend_button.Name = "LCDSend_button";
            this.LCDSend_button.UseVisualStyleBackColor = true;
            this.LCDSend_button.Click += new System.EventHandler(this.LCDSend_button_Click);
            // 
            // LCDClose_button
            // 
            this.LCDClose_button.AccessibleDescription = null;
            this.LCDClose_button.AccessibleName = null;
            resources.ApplyResources(this.LCDClose_button, "LCDClose_button");
            this.LCDClose_button.BackgroundImage = null;
            this.LCDClose_button.Font = null;
            this.LCDClose_button.Name = "LCDClose_button";
            this.LCDClose_button.UseVisualStyleBackColor = true;
            this.LCDClose_button.Click += new System.EventHandler(this.LCDClose_button_Click);
            // 
            // LCDHelp_button
            // 
            this.LCDHelp_button.AccessibleDescription = null;
            this.LCDHelp_button.AccessibleName = null;
            resources.ApplyResources(this.LCDHelp_button, "LCDHelp_button");
            this.LCDHelp_button.BackgroundImage = null;
            this.LCDHelp_button.Font = null;
            this.LCDHelp_button.Name = "LCDHelp_button";
            this.LCDHelp_button.UseVisualStyleBackColor = true;
            this.LCDHelp_button.Click += new System.EventHandler(this.LCDHelp_button_Click);
            // 
            // LCDDisplayDlg
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.LightBlue;
            this.BackgroundImage = null;
            this.Controls.Add(this.LCDHelp_button);
            this.Controls.Add(this.LCDClose_button);
            this.Controls.Add(this.LCDSend_button);
            this.Controls.Add(this.LCDGroup_panel);
            this.Controls.Add(this.SelectMes_label);
            this.Font = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LCDDisplayDlg";
            this.LCDGroup_panel.ResumeLayout(false);
            this.LCDGroup_panel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}

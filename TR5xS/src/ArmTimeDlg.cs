/*
 * Dialog that reads a device's arm time and shows it as a date and time, or clears it. When the
 * form loads it reads using the port, machine and command already stored in SelectMachineKind. The
 * Get button first re-detects the device through ComCodeSelect.CheckComStartMachine, and the Clear
 * button always does. Both operations disable all four buttons while communicating and enable them
 * again afterwards. Only devices whose series code is TR5xS are read or cleared; TR5x and RTR5x
 * get a different-code error, and any other series gets a communication error.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Td5xFibCom_CS.dll.Td5xCom;
using System.Globalization;
using System.Resources;
using System.Threading;

namespace TR5xS
{
	public class ArmTimeDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.Button GetNewArmTimeBtn;
		private System.Windows.Forms.Button ClearArmTime;
		private System.Windows.Forms.Button HelpBtn;
		private System.Windows.Forms.Button CloseBtn;
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Shared OEM settings that supply the UI language name and the short-date format used for
		/// the arm time.
		/// </summary>
		private static ForOEM oemInfo = ForOEM.GetInstance();
		private System.Windows.Forms.TextBox ArmTimeTextBox;

		/// <summary>
		/// Both are process-wide singletons; selectMInfo holds the last detected port, machine and
		/// command, which the on-load read reuses without detecting again.
		/// </summary>
		private ComCodeSelect  com = ComCodeSelect.GetInstance();
		private SelectMachineKind selectMInfo = SelectMachineKind.GetInstance();

		public ArmTimeDlg()
		{
			// The UI culture is set before InitializeComponent so that ApplyResources loads the
			// localized control texts for the OEM language.
			Thread.CurrentThread.CurrentUICulture = new CultureInfo(oemInfo.GetLangString());
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArmTimeDlg));
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.ArmTimeTextBox = new System.Windows.Forms.TextBox();
            this.GetNewArmTimeBtn = new System.Windows.Forms.Button();
            this.ClearArmTime = new System.Windows.Forms.Button();
            this.HelpBtn = new System.Windows.Forms.Button();
            this.CloseBtn = new System.Windows.Forms.Button();
            this.groupBox5.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox5
            // 
            this.groupBox5.AccessibleDescription = null;
            this.groupBox5.AccessibleName = null;
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.BackgroundImage = null;
            this.groupBox5.Controls.Add(this.ArmTimeTextBox);
            this.groupBox5.Font = null;
            this.groupBox5.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // ArmTimeTextBox
            // 
            this.ArmTimeTextBox.AccessibleDescription = null;
            this.ArmTimeTextBox.AccessibleName = null;
            resources.ApplyResources(this.ArmTimeTextBox, "ArmTimeTextBox");
            this.ArmTimeTextBox.BackColor = System.Drawing.Color.LightBlue;
            this.ArmTimeTextBox.BackgroundImage = null;
            this.ArmTimeTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.ArmTimeTextBox.Name = "ArmTimeTextBox";
            this.ArmTimeTextBox.ReadOnly = true;
            this.ArmTimeTextBox.TabStop = false;
            // 
            // GetNewArmTimeBtn
            // 
            this.GetNewArmTimeBtn.AccessibleDescription = null;
            this.GetNewArmTimeBtn.AccessibleName = null;
            resources.ApplyResources(this.GetNewArmTimeBtn, "GetNewArmTimeBtn");
            this.GetNewArmTimeBtn.BackgroundImage = null;
            this.GetNewArmTimeBtn.Font = null;
            this.GetNewArmTimeBtn.Name = "GetNewArmTimeBtn";
            this.GetNewArmTimeBtn.Click += new System.EventHandler(this.GetNewArmTimeBtn_Click);
            // 
            // ClearArmTime
            // 
            this.ClearArmTime.AccessibleDescription = null;
            this.ClearArmTime.AccessibleName = null;
            resources.ApplyResources(this.ClearArmTime, "ClearArmTime");
            this.ClearArmTime.BackgroundImage = null;
            this.ClearArmTime.Font = null;
            this.ClearArmTime.Name = "ClearArmTime";
            this.ClearArmTime.Click += new System.EventHandler(this.ClearArmTime_Click);
            // 
            // HelpBtn
            // 
            this.HelpBtn.AccessibleDescription = null;
            this.HelpBtn.AccessibleName = null;
            resources.ApplyResources(this.HelpBtn, "HelpBtn");
            this.HelpBtn.BackgroundImage = null;
            this.HelpBtn.Font = null;
            this.HelpBtn.Name = "HelpBtn";
            this.HelpBtn.Click += new System.EventHandler(this.HelpBtn_Click);
            // 
            // CloseBtn
            // 
            this.CloseBtn.AccessibleDescription = null;
            this.CloseBtn.AccessibleName = null;
            resources.ApplyResources(this.CloseBtn, "CloseBtn");
            this.CloseBtn.BackgroundImage = null;
            this.CloseBtn.Font = null;
            this.CloseBtn.Name = "CloseBtn";
            this.CloseBtn.Click += new System.EventHandler(this.CloseBtn_Click);
            // 
            // ArmTimeDlg
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.LightBlue;
            this.BackgroundImage = null;
            this.Controls.Add(this.CloseBtn);
            this.Controls.Add(this.HelpBtn);
            this.Controls.Add(this.ClearArmTime);
            this.Controls.Add(this.groupBox5);
            this.Controls.Add(this.GetNewArmTimeBtn);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ArmTimeDlg";
            this.ShowInTaskbar = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.OnInitLoad);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.ResumeLayout(false);

        }

		#endregion

		public void msgBox(string msg, IWin32Window owner)
		{
			MyMessageBox myMsgBox = new MyMessageBox();
			myMsgBox.MyMessage(owner, msg);
		}

		public void msgBox_Err(string msg, IWin32Window owner)
		{
			MyMessageBox myMsgBox = new MyMessageBox();
			myMsgBox.MyErrMessage(owner, msg);

		}

		/// <summary>
		/// nFlag is true for a button click, which re-detects the device and shows a completion
		/// message. It is false for the on-load read, which reuses the stored selection and shows
		/// no completion message.
		/// </summary>
		public void GetNewArmTimeBtn_ClickImp(bool nFlag)
		{
			bool bRet = false;
			CGet5sArmTime_Data data = new CGet5sArmTime_Data();

			ComCheckState chk = new ComCheckState();
			// The buttons stay disabled until the end of the method, so no second command can
			// start during this exchange.
			SetDispButtonPanel(false);

			if (nFlag)
			{
				chk = com.CheckComStartMachine();
			}
			else
			{
				// The cached selection is copied field by field, so the on-load read does no
				// detection exchange with the device.
				chk.mComKind = selectMInfo.sComMachineKind_prp;
				chk.pKind = selectMInfo.sComPortKind_prp;
				chk.cmdState = selectMInfo.sComCommandKind_prp;
			}
			if (ComBaseFunc.GetSeriesCode(chk.mComKind) ==  MachineKind.TR5xS)
			{
				if (chk.pKind == ComPortKind.NoPort)
				{
					MyUty.MyMsgBoxDIFCODEError(this);
				}
				else
				{
					DateTime newArmTime;
					newArmTime = new DateTime();

					// On success, data carries the raw arm time and newArmTime the converted
					// value; a false result shows the communication error instead.
					bRet = ArmTimeCom.GetArmTime(chk.pKind, ref data, ref newArmTime);
					if (bRet)
					{
						// A raw value of zero is shown as the NOARMTIME_TEXT resource string
						// instead of a date.
						if(data.armTime != 0)
						{
							// The text is built from the OEM short date, a space, and the long
							// time in the current culture.
							ArmTimeTextBox.Text = oemInfo.MyToShortDateString(newArmTime);
							ArmTimeTextBox.Text += " " + newArmTime.ToLongTimeString();
						}
						else
						{
							ArmTimeTextBox.Text = MyResources.GetString("NOARMTIME_TEXT");
						}

						if (nFlag)
						{
							MyUty.MyMsgBoxCOMEnd(this);
						}
					}
					else
					{
						MyUty.MyMsgBoxCOMError(this);
					}
				}
			}
			else if (ComBaseFunc.GetSeriesCode(chk.mComKind) ==  MachineKind.TR5x
				|| ComBaseFunc.GetSeriesCode(chk.mComKind) ==  MachineKind.RTR5x)
			{
                // For TR5x and RTR5x series devices the dialog reports the different-code error,
                // re-enables its buttons and closes itself.
                MyUty.MyMsgBoxDIFCODEError(this);
                SetDispButtonPanel(true);
                this.Close();
                this.Dispose();
			}
			else
			{
				MyUty.MyMsgBoxCOMError(this);
			}
			SetDispButtonPanel(true);
		}

		private void OnInitLoad(object sender, System.EventArgs e)
		{
			GetNewArmTimeBtn_ClickImp(false);
		}

		private void GetNewArmTimeBtn_Click(object sender, System.EventArgs e)
		{
			GetNewArmTimeBtn_ClickImp(true);
		}

		/// <summary>
		/// Clearing always re-detects the device first. On success it sets the text box to
		/// NOARMTIME_TEXT directly rather than reading the device again.
		/// </summary>
		private void ClearArmTime_Click(object sender, System.EventArgs e)
		{
			bool bRet = false;
			ComCheckState chk = new ComCheckState();
			SetDispButtonPanel(false);

			chk = com.CheckComStartMachine();
			if (ComBaseFunc.GetSeriesCode(chk.mComKind) ==  MachineKind.TR5xS)
			{
				if (chk.pKind == ComPortKind.NoPort)
				{
					MyUty.MyMsgBoxDIFCODEError(this);
				}
				else
				{
					// This local com is a Com_Wrapper bound to the detected port, and it hides the
					// ComCodeSelect field of the same name within this block.
					Com_Wrapper com = new Com_Wrapper(chk.pKind);
					bRet = com.Get5sClearArmTime_FibCom();
					if (bRet)
					{
						this.ArmTimeTextBox.Text = MyResources.GetString("NOARMTIME_TEXT");
						MyUty.MyMsgBoxCOMEnd(this);
						
					}
					else
					{
						MyUty.MyMsgBoxCOMError(this);
					}

				}
			}
			else if (ComBaseFunc.GetSeriesCode(chk.mComKind) ==  MachineKind.TR5x
				|| ComBaseFunc.GetSeriesCode(chk.mComKind) ==  MachineKind.RTR5x)
			{
				MyUty.MyMsgBoxDIFCODEError(this);
			}
			else
			{
				MyUty.MyMsgBoxCOMError(this);
			}
			SetDispButtonPanel(true);
		}

		private void CloseBtn_Click(object sender, System.EventArgs e)
		{
			// Nothing is returned to the caller.
			this.Close();
		}

		private DateTime GetArmTime(uint armTime)
		{
			DateTime retDt = DateTime.Now;
			retDt = retDt.AddSeconds(-(double)armTime);
			return retDt;
		}

		/// <summary>
		/// Help and Close are switched together with the two command buttons, so the dialog cannot
		/// be closed in the middle of an exchange.
		/// </summary>
		private void SetDispButtonPanel(bool enabled)
		{
			this.GetNewArmTimeBtn.Enabled = enabled;
			this.ClearArmTime.Enabled = enabled;
			this.CloseBtn.Enabled = enabled;
			this.HelpBtn.Enabled = enabled;
		}

		private void HelpBtn_Click(object sender, System.EventArgs e)
		{
			new MyHelpChm(@"AlmSettings.htm", true);
		}
	}
}

/*
 * Dialog for writing and reading the Pt100/Pt1000 sensor setting of a connected device. The Send
 * and Receive handlers both identify the connected machine through ComCodeSelect first, and they
 * talk to the device only when it reports RTR52PT. Any other known machine kind gets
 * DIFCODE_COM_ERROR, while NoCode or a failed exchange gets COM_ERROR. All buttons are disabled
 * for the whole exchange and re-enabled only after the result message is shown.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TR5xS
{
	public class SetSensorDlg : System.Windows.Forms.Form
	{
		/// <summary>
		/// Used to identify the connected machine kind before each send or receive.
		/// </summary>
		private ComCodeSelect com = new ComCodeSelect();
		/// <summary>
		/// Supplies the port kind that Com_Wrapper opens when the sensor setting is sent.
		/// </summary>
		private SelectMachineKind selectMInfo = SelectMachineKind.GetInstance();

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton Pt1000radioButton;
		private System.Windows.Forms.RadioButton Pt100RadioButton;
		private System.Windows.Forms.Button Sendbutton;
		private System.Windows.Forms.Button Recvbutton;
		private System.Windows.Forms.Button Closebutton;
		private System.Windows.Forms.Button Helpbutton;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label SelectSensorlabel;

		//---------------------------------------------------------

		#region	 ';		' public

		public SetSensorDlg()
		{
			InitializeComponent();
			// Replaces the title that InitializeComponent sets with the resource string.
			this.Text = MyResources.GetString("SensorSetTitle");
		}


		#endregion


		//---------------------------------------------------------

		#region	 ';		' protected

		protected override void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#endregion


		//---------------------------------------------------------

		#region	 ';		' Windows フォーム デザイナで生成されたコード 

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容をコード エディタで
		/// 変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.SelectSensorlabel = new System.Windows.Forms.Label();
			this.label1 = new System.Windows.Forms.Label();
			this.Pt1000radioButton = new System.Windows.Forms.RadioButton();
			this.Pt100RadioButton = new System.Windows.Forms.RadioButton();
			this.Sendbutton = new System.Windows.Forms.Button();
			this.Recvbutton = new System.Windows.Forms.Button();
			this.Closebutton = new System.Windows.Forms.Button();
			this.Helpbutton = new System.Windows.Forms.Button();
			this.groupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.SelectSensorlabel);
			this.groupBox1.Controls.Add(this.label1);
			this.groupBox1.Controls.Add(this.Pt1000radioButton);
			this.groupBox1.Controls.Add(this.Pt100RadioButton);
			this.groupBox1.Location = new System.Drawing.Point(16, 10);
			this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Padding = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.groupBox1.Size = new System.Drawing.Size(160, 190);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			// 
			// SelectSensorlabel
			// 
			this.SelectSensorlabel.AutoSize = true;
			this.SelectSensorlabel.Location = new System.Drawing.Point(48, 155);
			this.SelectSensorlabel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.SelectSensorlabel.Name = "SelectSensorlabel";
			this.SelectSensorlabel.Size = new System.Drawing.Size(0, 15);
			this.SelectSensorlabel.TabIndex = 3;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(21, 120);
			this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(110, 15);
			this.label1.TabIndex = 2;
			this.label1.Text = "< 現在のセンサ >";
			// 
			// Pt1000radioButton
			// 
			this.Pt1000radioButton.AutoSize = true;
			this.Pt1000radioButton.Location = new System.Drawing.Point(32, 75);
			this.Pt1000radioButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.Pt1000radioButton.Name = "Pt1000radioButton";
			this.Pt1000radioButton.Size = new System.Drawing.Size(74, 19);
			this.Pt1000radioButton.TabIndex = 1;
			this.Pt1000radioButton.TabStop = true;
			this.Pt1000radioButton.Text = "Pt1000";
			this.Pt1000radioButton.UseVisualStyleBackColor = true;
			// 
			// Pt100RadioButton
			// 
			this.Pt100RadioButton.AutoSize = true;
			this.Pt100RadioButton.Location = new System.Drawing.Point(32, 35);
			this.Pt100RadioButton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.Pt100RadioButton.Name = "Pt100RadioButton";
			this.Pt100RadioButton.Size = new System.Drawing.Size(66, 19);
			this.Pt100RadioButton.TabIndex = 0;
			this.Pt100RadioButton.TabStop = true;
			this.Pt100RadioButton.Text = "Pt100";
			this.Pt100RadioButton.UseVisualStyleBackColor = true;
			// 
			// Sendbutton
			// 
			this.Sendbutton.Location = new System.Drawing.Point(187, 15);
			this.Sendbutton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.Sendbutton.Name = "Sendbutton";
			this.Sendbutton.Size = new System.Drawing.Size(117, 40);
			this.Sendbutton.TabIndex = 1;
			this.Sendbutton.Text = "設定送信";
			this.Sendbutton.UseVisualStyleBackColor = true;
			this.Sendbutton.Click += new System.EventHandler(this.Sendbutton_Click);
			// 
			// Recvbutton
			// 
			this.Recvbutton.Location = new System.Drawing.Point(187, 60);
			this.Recvbutton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.Recvbutton.Name = "Recvbutton";
			this.Recvbutton.Size = new System.Drawing.Size(117, 40);
			this.Recvbutton.TabIndex = 2;
			this.Recvbutton.Text = "設定受信";
			this.Recvbutton.UseVisualStyleBackColor = true;
			this.Recvbutton.Click += new System.EventHandler(this.Recvbutton_Click);
			// 
			// Closebutton
			// 
			this.Closebutton.Location = new System.Drawing.Point(187, 120);
			this.Closebutton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.Closebutton.Name = "Closebutton";
			this.Closebutton.Size = new System.Drawing.Size(117, 40);
			this.Closebutton.TabIndex = 3;
			this.Closebutton.Text = "閉じる";
			this.Closebutton.UseVisualStyleBackColor = true;
			this.Closebutton.Click += new System.EventHandler(this.Closebutton_Click);
			// 
			// Helpbutton
			// 
			this.Helpbutton.Location = new System.Drawing.Point(187, 165);
			this.Helpbutton.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.Helpbutton.Name = "Helpbutton";
			this.Helpbutton.Size = new System.Drawing.Size(117, 40);
			this.Helpbutton.TabIndex = 4;
			this.Helpbutton.Text = "ヘルプ";
			this.Helpbutton.UseVisualStyleBackColor = true;
			this.Helpbutton.Click += new System.EventHandler(this.Helpbutton_Click);
			// 
			// SetSensorDlg
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(120F, 120F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.LightBlue;
			this.ClientSize = new System.Drawing.Size(317, 219);
			this.Controls.Add(this.Helpbutton);
			this.Controls.Add(this.Closebutton);
			this.Controls.Add(this.Recvbutton);
			this.Controls.Add(this.Sendbutton);
			this.Controls.Add(this.groupBox1);
			this.Margin = new System.Windows.Forms.Padding(4, 4, 4, 4);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "SetSensorDlg";
			this.ShowIcon = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "センサ設定 (PTW-20S)";
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion


		//---------------------------------------------------------

		#region	 ';		' privateメソッド

		/// <summary>
		/// 送信ボタン
		/// </summary>
		private void Sendbutton_Click(object sender, System.EventArgs e)
		{
			string msg = Properties.Message.COM_ERROR;
			bool isSuc = false;
			SetDispButtonPanel(false);
			ComMachineKind comMKind = com.CheckComStartMachine().mComKind;
			if(comMKind == ComMachineKind.RTR52PT) 
			{
				Com_Wrapper clFib = new Com_Wrapper(selectMInfo.sComPortKind_prp);
				// A checked Pt100 button sends 0; otherwise 1 is sent.
				byte senserFlag = Pt100RadioButton.Checked ? (byte)0 : (byte)1;
				// Recording is stopped first. Because && short-circuits, the sensor flag is sent
				// only if the stop succeeds, and the label and the success message change only
				// when both calls return true.
				if(clFib.GetR5RecStop_FibCom() && clFib.SetR5PtSensor_FibCom(senserFlag)) {
					SelectSensorlabel.Text = Pt100RadioButton.Checked ? MyResources.GetString("SensorPt100Text") :
						MyResources.GetString("SensorPt1000Text");
					msg = Properties.Message.COM_END;
					isSuc = true;
				}
			} 
			else if(comMKind != ComMachineKind.NoCode)
			{
				msg = Properties.Message.DIFCODE_COM_ERROR;
			}
			MyUty.MyMsgBox(msg, this, isSuc);
			SetDispButtonPanel(true);
		}

		/// <summary>
		/// 受信ボタン
		/// </summary>
		private void Recvbutton_Click(object sender, System.EventArgs e)
		{
			string msg = Properties.Message.COM_ERROR;
			bool isSuc = false;
			SetDispButtonPanel(false);
			ComMachineKind comMKind = com.CheckComStartMachine().mComKind;
			if(comMKind == ComMachineKind.RTR52PT)
			{
				byte machineflag = 0;
				MyComBase cTr5x = new MyComBase();
				// Success requires the re-read code to be RTR52PT again, and machineflag then
				// carries the byte that SensorDispState displays.
				if(cTr5x.RetRTR52Code(ref machineflag) == ComMachineKind.RTR52PT) 
				{
					SensorDispState(machineflag);
					msg = Properties.Message.COM_END;
					isSuc = true;
				}
			} 
			else if(comMKind != ComMachineKind.NoCode)
			{
				msg = Properties.Message.DIFCODE_COM_ERROR;
			}
			MyUty.MyMsgBox(msg, this, isSuc);
			SetDispButtonPanel(true);
		}

		/// <summary>
		/// Both communication handlers call this with false before communicating and with true
		/// after the message box.
		/// </summary>
		private void SetDispButtonPanel(bool enabled)
		{
			Sendbutton.Enabled = enabled;
			Recvbutton.Enabled = enabled;
			Closebutton.Enabled = enabled;
			Helpbutton.Enabled = enabled;
		}

		/// <summary>
		/// 終了ボタン
		/// </summary>
		private void Closebutton_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// ヘルプCHMファイル呼び出し
		/// </summary>
		private void Helpbutton_Click(object sender, System.EventArgs e)
		{
			MyHelpChm helpForm = new MyHelpChm("SensorSet.htm",true);
		}


		/// <summary>
		/// 設定状態表示
		/// </summary>
		private void SensorDispState(byte nSensorFlag)
		{
			// Only 0x68 is shown as Pt100, and every other byte shows Pt1000. For example, 0x68
			// checks Pt100 and 0x00 checks Pt1000.
			SelectSensorlabel.Text = (nSensorFlag == 0x68 ? MyResources.GetString("SensorPt100Text") :
				MyResources.GetString("SensorPt1000Text"));
			bool PtFlag = (nSensorFlag == 0x68);
			Pt100RadioButton.Checked = PtFlag;
			Pt1000radioButton.Checked = !PtFlag;
		}
		#endregion

	}
}

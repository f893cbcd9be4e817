using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

namespace TR5xS
{
	/// <summary>
	/// Summary description for AboutDlg.
	/// </summary>
	public class AboutDlg : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label SoftwareInfolabel;
		private System.Windows.Forms.Label CopyRightlabel;
		private System.Windows.Forms.Button OKbtn;
		private System.Windows.Forms.PictureBox LogoPictureBox;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// Shared by every dialog instance. It is read in the constructor before any control
		/// exists.
		/// </summary>
		static ForOEM oemInfo = ForOEM.GetInstance();

		public AboutDlg()
		{
			// Must come before InitializeComponent, because ApplyResources picks localized text
			// and layout by the current UI culture.
			Thread.CurrentThread.CurrentUICulture	= new System.Globalization.CultureInfo(oemInfo.GetLangString());

			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Runs after InitializeComponent so its texts replace the ones applied from the
			// resources.
			Init_AboutDlg();

			this.FormBorderStyle = FormBorderStyle.FixedSingle;
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AboutDlg));
			this.SoftwareInfolabel = new System.Windows.Forms.Label();
			this.CopyRightlabel = new System.Windows.Forms.Label();
			this.OKbtn = new System.Windows.Forms.Button();
			this.LogoPictureBox = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// SoftwareInfolabel
			// 
			this.SoftwareInfolabel.AccessibleDescription = null;
			this.SoftwareInfolabel.AccessibleName = null;
			resources.ApplyResources(this.SoftwareInfolabel, "SoftwareInfolabel");
			this.SoftwareInfolabel.Font = null;
			this.SoftwareInfolabel.Name = "SoftwareInfolabel";
			// 
			// CopyRightlabel
			// 
			this.CopyRightlabel.AccessibleDescription = null;
			this.CopyRightlabel.AccessibleName = null;
			resources.ApplyResources(this.CopyRightlabel, "CopyRightlabel");
			this.CopyRightlabel.Font = null;
			this.CopyRightlabel.Name = "CopyRightlabel";
			// 
			// OKbtn
			// 
			this.OKbtn.AccessibleDescription = null;
			this.OKbtn.AccessibleName = null;
			resources.ApplyResources(this.OKbtn, "OKbtn");
			this.OKbtn.BackgroundImage = null;
			this.OKbtn.Font = null;
			this.OKbtn.Name = "OKbtn";
			this.OKbtn.Click += new System.EventHandler(this.OKbtn_Click);
			// 
			// LogoPictureBox
			// 
			this.LogoPictureBox.AccessibleDescription = null;
			this.LogoPictureBox.AccessibleName = null;
			resources.ApplyResources(this.LogoPictureBox, "LogoPictureBox");
			this.LogoPictureBox.BackgroundImage = null;
			this.LogoPictureBox.Font = null;
			this.LogoPictureBox.ImageLocation = null;
			this.LogoPictureBox.Name = "LogoPictureBox";
			this.LogoPictureBox.TabStop = false;
			// 
			// AboutDlg
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.BackgroundImage = null;
			this.Controls.Add(this.LogoPictureBox);
			this.Controls.Add(this.OKbtn);
			this.Controls.Add(this.CopyRightlabel);
			this.Controls.Add(this.SoftwareInfolabel);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AboutDlg";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			((System.ComponentModel.ISupportInitialize)(this.LogoPictureBox)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		private void OKbtn_Click(object sender, System.EventArgs e)
		{
			// Close, not Dispose: a modal dialog disposed under Mono leaves its owner disabled.
			this.Close();
		}

		/// <summary>
		/// ソフトとコピーライトの表示
		/// </summary>
		private void Init_AboutDlg()
		{
			this.SoftwareInfolabel.Text				= "Version 2.50";
			this.Text								= Properties.Message.VersionDEFText;
			this.CopyRightlabel.Text				= MyResources.GetString("CopyrightStr");
		}
	}
}

/*
 * A modal confirmation dialog with Yes and Cancel buttons and a check box; the caller reads
 * m_RecStartConfirm after the dialog closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

using TR5xS.Properties;

namespace TR5xS
{
	/// <summary>
	/// RecStartConfirm の概要の説明です。
	/// </summary>
	public class RecStartConfirm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.GroupBox LabelGroup1;
		private System.Windows.Forms.TextBox confirmtext;
		private System.Windows.Forms.CheckBox confirmNextCheckBox;
		private System.Windows.Forms.Button Cancelbutton;
		private System.Windows.Forms.Button YesButton;
		/// <summary>
		/// Stays null here, because InitializeComponent adds nothing to it; Dispose checks for
		/// that.
		/// </summary>
		private System.ComponentModel.Container components = null;
		/// <summary>
		/// True only when Yes was clicked with the check box ticked; it stays false after Cancel or
		/// after closing the window.
		/// </summary>
		public bool m_RecStartConfirm;

		public RecStartConfirm()
		{
			//
			// Windows フォーム デザイナ サポートに必要です。
			//
			InitializeComponent();
			m_RecStartConfirm = false;
		}

		/// <summary>
		/// 使用されているリソースに後処理を実行します。
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Yes has DialogResult OK, so this handler runs on the same click that ends the dialog
		/// with OK.
		/// </summary>
		private void YesButton_Click(object sender, System.EventArgs e)
		{
			m_RecStartConfirm = confirmNextCheckBox.Checked;
		}

		private void Cancelbutton_Click(object sender, System.EventArgs e)
		{
			// Cancel has no DialogResult of its own; closing gives Cancel and m_RecStartConfirm stays
			// false.
			this.Close();
		}

        #region Windows Form Designer generated code
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecStartConfirm));
			this.LabelGroup1 = new System.Windows.Forms.GroupBox();
			this.confirmtext = new System.Windows.Forms.TextBox();
			this.confirmNextCheckBox = new System.Windows.Forms.CheckBox();
			this.YesButton = new System.Windows.Forms.Button();
			this.Cancelbutton = new System.Windows.Forms.Button();
			this.LabelGroup1.SuspendLayout();
			this.SuspendLayout();
			// 
			// LabelGroup1
			// 
			this.LabelGroup1.AccessibleDescription = null;
			this.LabelGroup1.AccessibleName = null;
			resources.ApplyResources(this.LabelGroup1, "LabelGroup1");
			this.LabelGroup1.BackgroundImage = null;
			this.LabelGroup1.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                                      this.confirmtext});
			this.LabelGroup1.Font = null;
			this.LabelGroup1.Name = "LabelGroup1";
			this.LabelGroup1.TabStop = false;
			// 
			// confirmtext
			// 
			this.confirmtext.AccessibleDescription = null;
			this.confirmtext.AccessibleName = null;
			resources.ApplyResources(this.confirmtext, "confirmtext");
			this.confirmtext.BackColor = System.Drawing.Color.WhiteSmoke;
			this.confirmtext.BackgroundImage = null;
			this.confirmtext.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.confirmtext.Font = null;
			this.confirmtext.Name = "confirmtext";
			this.confirmtext.ReadOnly = true;
			this.confirmtext.TabStop = false;
			// 
			// confirmNextCheckBox
			// 
			this.confirmNextCheckBox.AccessibleDescription = null;
			this.confirmNextCheckBox.AccessibleName = null;
			resources.ApplyResources(this.confirmNextCheckBox, "confirmNextCheckBox");
			this.confirmNextCheckBox.BackgroundImage = null;
			this.confirmNextCheckBox.Font = null;
			this.confirmNextCheckBox.Name = "confirmNextCheckBox";
			// 
			// YesButton
			// 
			this.YesButton.AccessibleDescription = null;
			this.YesButton.AccessibleName = null;
			resources.ApplyResources(this.YesButton, "YesButton");
			this.YesButton.BackColor = System.Drawing.SystemColors.Control;
			this.YesButton.BackgroundImage = null;
			this.YesButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.YesButton.Font = null;
			this.YesButton.Name = "YesButton";
			this.YesButton.UseVisualStyleBackColor = false;
			this.YesButton.Click += new System.EventHandler(this.YesButton_Click);
			// 
			// Cancelbutton
			// 
			this.Cancelbutton.AccessibleDescription = null;
			this.Cancelbutton.AccessibleName = null;
			resources.ApplyResources(this.Cancelbutton, "Cancelbutton");
			this.Cancelbutton.BackColor = System.Drawing.SystemColors.Control;
			this.Cancelbutton.BackgroundImage = null;
			this.Cancelbutton.Font = null;
			this.Cancelbutton.Name = "Cancelbutton";
			this.Cancelbutton.UseVisualStyleBackColor = false;
			this.Cancelbutton.Click += new System.EventHandler(this.Cancelbutton_Click);
			// 
			// RecStartConfirm
			// 
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.BackgroundImage = null;
			this.Controls.AddRange(new System.Windows.Forms.Control[] {
                                                                          this.Cancelbutton,
                                                                          this.YesButton,
                                                                          this.confirmNextCheckBox,
                                                                          this.LabelGroup1});
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "RecStartConfirm";
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.LabelGroup1.ResumeLayout(false);
			this.LabelGroup1.PerformLayout();
			this.ResumeLayout(false);
		}
        #endregion
	}
}

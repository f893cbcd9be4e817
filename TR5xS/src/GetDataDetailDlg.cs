/*
 * Lets the user choose how acquired data is handled, as one of four radio-button modes, plus a
 * folder for the auto-file-name mode. On load it reads the stored mode key and folder from the
 * shared XML settings object, checks the matching radio button and shows the folder. OK maps the
 * checked button back to its resource key string and writes it to the same settings object before
 * closing. Both directions compare against strings from MyResources, so a stored value round-trips
 * only while those resource keys stay unchanged.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Reflection;

using TR5xS.Properties;
using Message = TR5xS.Properties.Message;

namespace TR5xS
{
	/// <summary>
	/// GetDataDetailDlg の概要の説明です。
	/// </summary>
	public class GetDataDetailDlg : System.Windows.Forms.Form
	{
        /// <summary>
        /// The UI culture in the constructor comes from this shared instance; it is set before
        /// InitializeComponent so that ComponentResourceManager.ApplyResources loads the matching
        /// localized texts and layout.
        /// </summary>
        static ForOEM oemInfo = ForOEM.GetInstance();

        public GetDataDetailDlg()
        {
            // This changes the UI culture of the whole current thread, not just this form, so
            // later resource lookups on the thread also use it.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(oemInfo.GetLangString());
            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();
        }

        /// <summary>
        /// Shared settings store: Load reads the mode key and folder from it, and the OK handler
        /// writes them back.
        /// </summary>
        MakeIniFile_XML xmlIni = MakeIniFile_XML.GetInstance();

		#region コントロールのクリーンアップ			/

		protected override void Dispose( bool disposing )
		{
			if( disposing ) {
				if (components != null) {
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Windows フォーム デザイナで生成されたコード

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.RadioButton AutoSave_radioButton;
        private System.Windows.Forms.RadioButton SetSaveFileName_radioButton;
        private System.Windows.Forms.RadioButton SetFNameAndAtGraph_radioButton;
        private System.Windows.Forms.RadioButton AutoFileName_radioButton;
        private System.Windows.Forms.TextBox AutoFileName_textBox;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button SetSvFolderbutton;
        private System.Windows.Forms.Button SetDetailOK_button;
        private System.Windows.Forms.Button GetDetailCancel_button;
        private System.Windows.Forms.Button GetDetailHelp_button;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label4;
        private Panel panel1;
        private Label label5;

        /// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで修正しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GetDataDetailDlg));
            this.AutoSave_radioButton = new System.Windows.Forms.RadioButton();
            this.SetSaveFileName_radioButton = new System.Windows.Forms.RadioButton();
            this.SetFNameAndAtGraph_radioButton = new System.Windows.Forms.RadioButton();
            this.AutoFileName_radioButton = new System.Windows.Forms.RadioButton();
            this.AutoFileName_textBox = new System.Windows.Forms.TextBox();
            this.SetSvFolderbutton = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.SetDetailOK_button = new System.Windows.Forms.Button();
            this.GetDetailCancel_button = new System.Windows.Forms.Button();
            this.GetDetailHelp_button = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label5 = new System.Windows.Forms.Label();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // AutoSave_radioButton
            // 
            this.AutoSave_radioButton.AccessibleDescription = null;
            this.AutoSave_radioButton.AccessibleName = null;
            resources.ApplyResources(this.AutoSave_radioButton, "AutoSave_radioButton");
            this.AutoSave_radioButton.BackgroundImage = null;
            this.AutoSave_radioButton.Font = null;
            this.AutoSave_radioButton.Name = "AutoSave_radioButton";
            this.AutoSave_radioButton.UseVisualStyleBackColor = true;
            // 
            // SetSaveFileName_radioButton
            // 
            this.SetSaveFileName_radioButton.AccessibleDescription = null;
            this.SetSaveFileName_radioButton.AccessibleName = null;
            resources.ApplyResources(this.SetSaveFileName_radioButton, "SetSaveFileName_radioButton");
            this.SetSaveFileName_radioButton.BackgroundImage = null;
            this.SetSaveFileName_radioButton.Font = null;
            this.SetSaveFileName_radioButton.Name = "SetSaveFileName_radioButton";
            this.SetSaveFileName_radioButton.UseVisualStyleBackColor = true;
            // 
            // SetFNameAndAtGraph_radioButton
            // 
            this.SetFNameAndAtGraph_radioButton.AccessibleDescription = null;
            this.SetFNameAndAtGraph_radioButton.AccessibleName = null;
            resources.ApplyResources(this.SetFNameAndAtGraph_radioButton, "SetFNameAndAtGraph_radioButton");
            this.SetFNameAndAtGraph_radioButton.BackgroundImage = null;
            this.SetFNameAndAtGraph_radioButton.Font = null;
            this.SetFNameAndAtGraph_radioButton.Name = "SetFNameAndAtGraph_radioButton";
            this.SetFNameAndAtGraph_radioButton.UseVisualStyleBackColor = true;
            // 
            // AutoFileName_radioButton
            // 
            this.AutoFileName_radioButton.AccessibleDescription = null;
            this.AutoFileName_radioButton.AccessibleName = null;
            resources.ApplyResources(this.AutoFileName_radioButton, "AutoFileName_radioButton");
            this.AutoFileName_radioButton.BackgroundImage = null;
            this.AutoFileName_radioButton.Font = null;
            this.AutoFileName_radioButton.Name = "AutoFileName_radioButton";
            this.AutoFileName_radioButton.UseVisualStyleBackColor = true;
            // 
            // AutoFileName_textBox
            // 
            this.AutoFileName_textBox.AccessibleDescription = null;
            this.AutoFileName_textBox.AccessibleName = null;
            resources.ApplyResources(this.AutoFileName_textBox, "AutoFileName_textBox");
            this.AutoFileName_textBox.BackgroundImage = null;
            this.AutoFileName_textBox.Font = null;
            this.AutoFileName_textBox.Name = "AutoFileName_textBox";
            this.AutoFileName_textBox.ReadOnly = true;
            // 
            // SetSvFolderbutton
            // 
            this.SetSvFolderbutton.AccessibleDescription = null;
            this.SetSvFolderbutton.AccessibleName = null;
            resources.ApplyResources(this.SetSvFolderbutton, "SetSvFolderbutton");
            this.SetSvFolderbutton.BackgroundImage = null;
            this.SetSvFolderbutton.Font = null;
            this.SetSvFolderbutton.Name = "SetSvFolderbutton";
            this.SetSvFolderbutton.UseVisualStyleBackColor = true;
            this.SetSvFolderbutton.Click += new System.EventHandler(this.SetSvFolderbutton_Click);
            // 
            // label1
            // 
            this.label1.AccessibleDescription = null;
            this.label1.AccessibleName = null;
            resources.ApplyResources(this.label1, "label1");
            this.label1.BackColor = System.Drawing.SystemColors.WindowText;
            this.label1.Font = null;
            this.label1.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label1.Name = "label1";
            // 
            // SetDetailOK_button
            // 
            this.SetDetailOK_button.AccessibleDescription = null;
            this.SetDetailOK_button.AccessibleName = null;
            resources.ApplyResources(this.SetDetailOK_button, "SetDetailOK_button");
            this.SetDetailOK_button.BackgroundImage = null;
            this.SetDetailOK_button.Name = "SetDetailOK_button";
            this.SetDetailOK_button.UseVisualStyleBackColor = true;
            this.SetDetailOK_button.Click += new System.EventHandler(this.SetDetailOK_button_Click);
            // 
            // GetDetailCancel_button
            // 
            this.GetDetailCancel_button.AccessibleDescription = null;
            this.GetDetailCancel_button.AccessibleName = null;
            resources.ApplyResources(this.GetDetailCancel_button, "GetDetailCancel_button");
            this.GetDetailCancel_button.BackgroundImage = null;
            this.GetDetailCancel_button.Name = "GetDetailCancel_button";
            this.GetDetailCancel_button.UseVisualStyleBackColor = true;
            this.GetDetailCancel_button.Click += new System.EventHandler(this.GetDetailCancel_button_Click);
            // 
            // GetDetailHelp_button
            // 
            this.GetDetailHelp_button.AccessibleDescription = null;
            this.GetDetailHelp_button.AccessibleName = null;
            resources.ApplyResources(this.GetDetailHelp_button, "GetDetailHelp_button");
            this.GetDetailHelp_button.BackgroundImage = null;
            this.GetDetailHelp_button.Name = "GetDetailHelp_button";
            this.GetDetailHelp_button.UseVisualStyleBackColor = true;
            this.GetDetailHelp_button.Click += new System.EventHandler(this.GetDetailHelp_button_Click);
            // 
            // label2
            // 
            this.label2.AccessibleDescription = null;
            this.label2.AccessibleName = null;
            resources.ApplyResources(this.label2, "label2");
            this.label2.BackColor = System.Drawing.SystemColors.WindowText;
            this.label2.Font = null;
            this.label2.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label2.Name = "label2";
            // 
            // label4
            // 
            this.label4.AccessibleDescription = null;
            this.label4.AccessibleName = null;
            resources.ApplyResources(this.label4, "label4");
            this.label4.BackColor = System.Drawing.SystemColors.WindowText;
            this.label4.Font = null;
            this.label4.Name = "label4";
            // 
            // panel1
            // 
            this.panel1.AccessibleDescription = null;
            this.panel1.AccessibleName = null;
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.BackColor = System.Drawing.Color.White;
            this.panel1.BackgroundImage = null;
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label4);
            this.panel1.Controls.Add(this.AutoSave_radioButton);
            this.panel1.Controls.Add(this.SetFNameAndAtGraph_radioButton);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.SetSaveFileName_radioButton);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.AutoFileName_textBox);
            this.panel1.Controls.Add(this.SetSvFolderbutton);
            this.panel1.Controls.Add(this.AutoFileName_radioButton);
            this.panel1.Name = "panel1";
            this.panel1.Paint += new System.Windows.Forms.PaintEventHandler(this.panel1_Paint);
            // 
            // label5
            // 
            this.label5.AccessibleDescription = null;
            this.label5.AccessibleName = null;
            resources.ApplyResources(this.label5, "label5");
            this.label5.BackColor = System.Drawing.SystemColors.WindowText;
            this.label5.Font = null;
            this.label5.ForeColor = System.Drawing.SystemColors.ControlLight;
            this.label5.Name = "label5";
            // 
            // GetDataDetailDlg
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.BackColor = System.Drawing.Color.LightBlue;
            this.BackgroundImage = null;
            this.Controls.Add(this.GetDetailHelp_button);
            this.Controls.Add(this.GetDetailCancel_button);
            this.Controls.Add(this.SetDetailOK_button);
            this.Controls.Add(this.panel1);
            this.Font = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GetDataDetailDlg";
            this.Load += new System.EventHandler(this.GetDataDetailDlg_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

        private void GetDataDetailDlg_Load(object sender, System.EventArgs e)
        {
            string dataInfo = xmlIni.GetDataDetailInfo;

            // A stored value that matches none of the four mode keys ends up selecting AutoSave.
            SetRadioBtnState(dataInfo);

            // The folder is shown whatever mode is stored; the text box is read-only, so only the
            // folder browser changes it.
            this.AutoFileName_textBox.Text = xmlIni.GetDataDetail_AutoFileNameInfo;
        }

        private void SetSvFolderbutton_Click(object sender, System.EventArgs e)
        {
            FolderBrowserDialog fobj = new FolderBrowserDialog();

            fobj.Description = Message.SETFOLDERNAME;
            fobj.RootFolder = Environment.SpecialFolder.Desktop;
            fobj.SelectedPath = @"C:\Windows";
            fobj.ShowNewFolderButton = true;

            // If the browser is cancelled, the text box keeps its earlier folder.
            if ( fobj.ShowDialog(this) == DialogResult.OK ){
                this.AutoFileName_textBox.Text = fobj.SelectedPath;
            }
        }

        private void SetDetailOK_button_Click(object sender, System.EventArgs e)
        {
            // This default means AutoSave is saved when no radio button is checked, the same
            // fallback SetRadioBtnState uses when loading.
            string sv = MyResources.GetString("GetDataInfo_KeyName_AutoGraph");

            if ( this.AutoSave_radioButton.Checked ){
                sv = MyResources.GetString("GetDataInfo_KeyName_AutoGraph");
            }
            else if ( this.SetSaveFileName_radioButton.Checked ){
                sv = MyResources.GetString("GetDataInfo_KeyName_SaveFile");
            }
            else if ( this.SetFNameAndAtGraph_radioButton.Checked ){
                sv = MyResources.GetString("GetDataInfo_KeyName_AandS");
            }
            else if ( this.AutoFileName_radioButton.Checked ){
                string dir = "";

                sv = MyResources.GetString("GetDataInfo_KeyName_AutoFile");

                // An empty folder falls back to the directory of the running assembly's first
                // module.
                if( this.AutoFileName_textBox.Text == "" ){
                    dir = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
                }
                else{
                    dir = this.AutoFileName_textBox.Text;
                }

                // The folder is written only in this mode; choosing another mode leaves the stored
                // folder untouched.
                this.xmlIni.GetDataDetail_AutoFileNameInfo = dir;
            }
              
            this.xmlIni.GetDataDetailInfo = sv;
            // Both OK and Cancel close the dialog; only OK writes to the settings, so Cancel leaves
            // them as they were.
            this.Close();
        }

        private void GetDetailCancel_button_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void GetDetailHelp_button_Click(object sender, System.EventArgs e)
        {
            // The help object is created for its side effect and not kept.
            new MyHelpChm("GetDataDetailSet.htm", true);
        }

        /// <summary>
        /// Tests the four mode keys in order and checks the first match; because all four buttons
        /// sit in panel1, checking one clears the others.
        /// </summary>
        private void SetRadioBtnState(string dInfo)
        {
            if (dInfo == MyResources.GetString("GetDataInfo_KeyName_AutoGraph")) {
                this.AutoSave_radioButton.Checked = true;
            }
            else if (dInfo == MyResources.GetString("GetDataInfo_KeyName_SaveFile")) {
                this.SetSaveFileName_radioButton.Checked = true;
            }
            else if (dInfo == MyResources.GetString("GetDataInfo_KeyName_AandS")) {
                this.SetFNameAndAtGraph_radioButton.Checked = true;
            }
            else if (dInfo == MyResources.GetString("GetDataInfo_KeyName_AutoFile")) {
                this.AutoFileName_radioButton.Checked = true;
            }
            else {
                this.AutoSave_radioButton.Checked = true;
            }
        }

        private void panel1_Paint(object sender, PaintEventArgs e)
        {

        }

    }
}

namespace TR5xS
{
    partial class SetComport
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetComport));
            this.AutoFind_button = new System.Windows.Forms.Button();
            this.Set_button = new System.Windows.Forms.Button();
            this.Help_button = new System.Windows.Forms.Button();
            this.RS232CRadioButton = new System.Windows.Forms.RadioButton();
            this.RS232CComNum_comboBox = new System.Windows.Forms.ComboBox();
            this.USBRadioButton = new System.Windows.Forms.RadioButton();
            this.RS232C_Panel = new System.Windows.Forms.Panel();
            this.ComNum_panel = new System.Windows.Forms.Panel();
            this.Com_textBox = new System.Windows.Forms.TextBox();
            this.COM9Up_checkBox = new System.Windows.Forms.CheckBox();
            this.USB_panel = new System.Windows.Forms.Panel();
            this.RS232C_pictureBox = new System.Windows.Forms.PictureBox();
            this.USB_pictureBox = new System.Windows.Forms.PictureBox();
            this.SearchMes_textBox = new System.Windows.Forms.TextBox();
            this.RS232C_Panel.SuspendLayout();
            this.ComNum_panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RS232C_pictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.USB_pictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // AutoFind_button
            // 
            this.AutoFind_button.AccessibleDescription = null;
            this.AutoFind_button.AccessibleName = null;
            resources.ApplyResources(this.AutoFind_button, "AutoFind_button");
            this.AutoFind_button.BackgroundImage = null;
            this.AutoFind_button.Name = "AutoFind_button";
            this.AutoFind_button.UseVisualStyleBackColor = true;
            this.AutoFind_button.Click += new System.EventHandler(this.AutoFind_button_Click);
            // 
            // Set_button
            // 
            this.Set_button.AccessibleDescription = null;
            this.Set_button.AccessibleName = null;
            resources.ApplyResources(this.Set_button, "Set_button");
            this.Set_button.BackgroundImage = null;
            this.Set_button.Name = "Set_button";
            this.Set_button.UseVisualStyleBackColor = true;
            this.Set_button.Click += new System.EventHandler(this.Set_button_Click);
            // 
            // Help_button
            // 
            this.Help_button.AccessibleDescription = null;
            this.Help_button.AccessibleName = null;
            resources.ApplyResources(this.Help_button, "Help_button");
            this.Help_button.BackgroundImage = null;
            this.Help_button.Name = "Help_button";
            this.Help_button.UseVisualStyleBackColor = true;
            this.Help_button.Click += new System.EventHandler(this.Help_button_Click);
            // 
            // RS232CRadioButton
            // 
            this.RS232CRadioButton.AccessibleDescription = null;
            this.RS232CRadioButton.AccessibleName = null;
            resources.ApplyResources(this.RS232CRadioButton, "RS232CRadioButton");
            this.RS232CRadioButton.BackColor = System.Drawing.Color.DarkTurquoise;
            this.RS232CRadioButton.BackgroundImage = null;
            this.RS232CRadioButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.RS232CRadioButton.Name = "RS232CRadioButton";
            this.RS232CRadioButton.TabStop = true;
            this.RS232CRadioButton.UseVisualStyleBackColor = false;
            // 
            // RS232CComNum_comboBox
            // 
            this.RS232CComNum_comboBox.AccessibleDescription = null;
            this.RS232CComNum_comboBox.AccessibleName = null;
            resources.ApplyResources(this.RS232CComNum_comboBox, "RS232CComNum_comboBox");
            this.RS232CComNum_comboBox.BackgroundImage = null;
            this.RS232CComNum_comboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.RS232CComNum_comboBox.FormattingEnabled = true;
            this.RS232CComNum_comboBox.Name = "RS232CComNum_comboBox";
            // 
            // USBRadioButton
            // 
            this.USBRadioButton.AccessibleDescription = null;
            this.USBRadioButton.AccessibleName = null;
            resources.ApplyResources(this.USBRadioButton, "USBRadioButton");
            this.USBRadioButton.BackColor = System.Drawing.Color.DarkTurquoise;
            this.USBRadioButton.BackgroundImage = null;
            this.USBRadioButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.USBRadioButton.Name = "USBRadioButton";
            this.USBRadioButton.TabStop = true;
            this.USBRadioButton.UseVisualStyleBackColor = false;
            this.USBRadioButton.CheckedChanged += new System.EventHandler(this.USBRadioButton_CheckedChanged);
            // 
            // RS232C_Panel
            // 
            this.RS232C_Panel.AccessibleDescription = null;
            this.RS232C_Panel.AccessibleName = null;
            resources.ApplyResources(this.RS232C_Panel, "RS232C_Panel");
            this.RS232C_Panel.BackColor = System.Drawing.SystemColors.Control;
            this.RS232C_Panel.BackgroundImage = null;
            this.RS232C_Panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RS232C_Panel.Controls.Add(this.ComNum_panel);
            this.RS232C_Panel.Controls.Add(this.COM9Up_checkBox);
            this.RS232C_Panel.Font = null;
            this.RS232C_Panel.Name = "RS232C_Panel";
            // 
            // ComNum_panel
            // 
            this.ComNum_panel.AccessibleDescription = null;
            this.ComNum_panel.AccessibleName = null;
            resources.ApplyResources(this.ComNum_panel, "ComNum_panel");
            this.ComNum_panel.BackgroundImage = null;
            this.ComNum_panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ComNum_panel.Controls.Add(this.RS232CComNum_comboBox);
            this.ComNum_panel.Controls.Add(this.Com_textBox);
            this.ComNum_panel.Font = null;
            this.ComNum_panel.Name = "ComNum_panel";
            // 
            // Com_textBox
            // 
            this.Com_textBox.AccessibleDescription = null;
            this.Com_textBox.AccessibleName = null;
            resources.ApplyResources(this.Com_textBox, "Com_textBox");
            this.Com_textBox.BackColor = System.Drawing.SystemColors.Control;
            this.Com_textBox.BackgroundImage = null;
            this.Com_textBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.Com_textBox.Name = "Com_textBox";
            this.Com_textBox.ReadOnly = true;
            // 
            // COM9Up_checkBox
            // 
            this.COM9Up_checkBox.AccessibleDescription = null;
            this.COM9Up_checkBox.AccessibleName = null;
            resources.ApplyResources(this.COM9Up_checkBox, "COM9Up_checkBox");
            this.COM9Up_checkBox.BackgroundImage = null;
            this.COM9Up_checkBox.Name = "COM9Up_checkBox";
            this.COM9Up_checkBox.UseVisualStyleBackColor = true;
            this.COM9Up_checkBox.CheckedChanged += new System.EventHandler(this.COM9Up_checkBox_CheckedChanged);
            // 
            // USB_panel
            // 
            this.USB_panel.AccessibleDescription = null;
            this.USB_panel.AccessibleName = null;
            resources.ApplyResources(this.USB_panel, "USB_panel");
            this.USB_panel.BackColor = System.Drawing.SystemColors.Control;
            this.USB_panel.BackgroundImage = null;
            this.USB_panel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.USB_panel.Font = null;
            this.USB_panel.Name = "USB_panel";
            // 
            // RS232C_pictureBox
            // 
            this.RS232C_pictureBox.AccessibleDescription = null;
            this.RS232C_pictureBox.AccessibleName = null;
            resources.ApplyResources(this.RS232C_pictureBox, "RS232C_pictureBox");
            this.RS232C_pictureBox.BackColor = System.Drawing.Color.DarkTurquoise;
            this.RS232C_pictureBox.BackgroundImage = null;
            this.RS232C_pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.RS232C_pictureBox.Font = null;
            this.RS232C_pictureBox.ImageLocation = null;
            this.RS232C_pictureBox.Name = "RS232C_pictureBox";
            this.RS232C_pictureBox.TabStop = false;
            // 
            // USB_pictureBox
            // 
            this.USB_pictureBox.AccessibleDescription = null;
            this.USB_pictureBox.AccessibleName = null;
            resources.ApplyResources(this.USB_pictureBox, "USB_pictureBox");
            this.USB_pictureBox.BackColor = System.Drawing.Color.DarkTurquoise;
            this.USB_pictureBox.BackgroundImage = null;
            this.USB_pictureBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.USB_pictureBox.Font = null;
            this.USB_pictureBox.ImageLocation = null;
            this.USB_pictureBox.Name = "USB_pictureBox";
            this.USB_pictureBox.TabStop = false;
            // 
            // SearchMes_textBox
            // 
            this.SearchMes_textBox.AccessibleDescription = null;
            this.SearchMes_textBox.AccessibleName = null;
            resources.ApplyResources(this.SearchMes_textBox, "SearchMes_textBox");
            this.SearchMes_textBox.BackColor = System.Drawing.Color.PowderBlue;
            this.SearchMes_textBox.BackgroundImage = null;
            this.SearchMes_textBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SearchMes_textBox.Name = "SearchMes_textBox";
            this.SearchMes_textBox.ReadOnly = true;
            this.SearchMes_textBox.TabStop = false;
            // 
            // SetComport
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackColor = System.Drawing.Color.LightBlue;
            this.BackgroundImage = null;
            this.Controls.Add(this.SearchMes_textBox);
            this.Controls.Add(this.RS232CRadioButton);
            this.Controls.Add(this.USBRadioButton);
            this.Controls.Add(this.RS232C_Panel);
            this.Controls.Add(this.Help_button);
            this.Controls.Add(this.Set_button);
            this.Controls.Add(this.AutoFind_button);
            this.Controls.Add(this.USB_panel);
            this.Controls.Add(this.RS232C_pictureBox);
            this.Controls.Add(this.USB_pictureBox);
            this.Font = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetComport";
            this.Load += new System.EventHandler(this.OnInitLoad);
            this.RS232C_Panel.ResumeLayout(false);
            this.ComNum_panel.ResumeLayout(false);
            this.ComNum_panel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.RS232C_pictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.USB_pictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.Button AutoFind_button;
        private System.Windows.Forms.Button Set_button;
        private System.Windows.Forms.Button Help_button;
        private System.Windows.Forms.RadioButton RS232CRadioButton;
        private System.Windows.Forms.RadioButton USBRadioButton;
        private System.Windows.Forms.Panel RS232C_Panel;
        private System.Windows.Forms.Panel USB_panel;
        private System.Windows.Forms.TextBox Com_textBox;
        private System.Windows.Forms.CheckBox COM9Up_checkBox;
        private System.Windows.Forms.Panel ComNum_panel;
        private System.Windows.Forms.PictureBox RS232C_pictureBox;
        private System.Windows.Forms.PictureBox USB_pictureBox;
        private System.Windows.Forms.TextBox SearchMes_textBox;
        public System.Windows.Forms.ComboBox RS232CComNum_comboBox;
    }
}

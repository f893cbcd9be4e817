namespace TR5xS
{
    partial class SetTableDlg
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetTableDlg));
            this.TablelistView = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.CloseButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // TablelistView
            // 
            this.TablelistView.AccessibleDescription = null;
            this.TablelistView.AccessibleName = null;
            resources.ApplyResources(this.TablelistView, "TablelistView");
            this.TablelistView.BackgroundImage = null;
            this.TablelistView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2});
            this.TablelistView.Font = null;
            this.TablelistView.Name = "TablelistView";
            this.TablelistView.UseCompatibleStateImageBehavior = false;
            this.TablelistView.View = System.Windows.Forms.View.Details;
            // 
            // columnHeader1
            // 
            resources.ApplyResources(this.columnHeader1, "columnHeader1");
            // 
            // columnHeader2
            // 
            resources.ApplyResources(this.columnHeader2, "columnHeader2");
            // 
            // CloseButton
            // 
            this.CloseButton.AccessibleDescription = null;
            this.CloseButton.AccessibleName = null;
            resources.ApplyResources(this.CloseButton, "CloseButton");
            this.CloseButton.BackgroundImage = null;
            this.CloseButton.Font = null;
            this.CloseButton.Name = "CloseButton";
            this.CloseButton.UseVisualStyleBackColor = true;
            this.CloseButton.Click += new System.EventHandler(this.CloseButton_Click);
            // 
            // SetTableDlg
            // 
            this.AccessibleDescription = null;
            this.AccessibleName = null;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.BackgroundImage = null;
            this.Controls.Add(this.CloseButton);
            this.Controls.Add(this.TablelistView);
            this.Font = null;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetTableDlg";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.SetTableDlg_Load);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.ListView TablelistView;
        private System.Windows.Forms.ColumnHeader columnHeader1;
        private System.Windows.Forms.ColumnHeader columnHeader2;
        private System.Windows.Forms.Button CloseButton;
    }
}

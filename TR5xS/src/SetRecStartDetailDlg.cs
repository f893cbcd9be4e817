/*
 * Shows a dialog where the user can turn on upper and lower limits for a recording start and enter
 * them in the unit of the channel type. SetUnitData chooses the channel type, and that type sets
 * both the unit label and how OK turns the typed numbers into raw words. OK stores the words in
 * ULimit and LLimit and also writes them to the shared SetDataInfo instance. Call SetUnitData
 * before the dialog is shown, because the constructor sets the temperature unit.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace TR5xS
{
    /// <summary>
    /// 記録開始 詳細(警告)設定ダイアログ RTR5/RVR5/TR5xS/TR5xi用
    /// </summary>
    public class SetRecStartDetailDlg : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox DetailSet_CheckBox;
        private System.Windows.Forms.Label ULimit_Label;
        private System.Windows.Forms.Label LLimit_Label;
        private System.Windows.Forms.TextBox ULimit_TextBox;
        private System.Windows.Forms.TextBox LLimit_TextBox;
        private System.Windows.Forms.Label Unit_Label;
        private System.Windows.Forms.Button OK_Button;
        private System.Windows.Forms.Button Cancel_Button;

        private CommonUty _uty = new CommonUty();
        /// <summary>
        /// Channel type from the last SetUnitData call, where 0 means temperature; ToRawLimit reads
        /// it when OK is clicked.
        /// </summary>
        private byte _chType = 0;
        /// <summary>
        /// Set only by an OK click with the check box on; until then the value is 0 or the one from
        /// the previous OK click.
        /// </summary>
        private ushort _ulimit;
        private ushort _llimit;

        public SetRecStartDetailDlg()
        {
            InitializeComponent();
            SetUnitData(0);
        }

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SetRecStartDetailDlg));
            this.DetailSet_CheckBox = new System.Windows.Forms.CheckBox();
            this.ULimit_Label = new System.Windows.Forms.Label();
            this.ULimit_TextBox = new System.Windows.Forms.TextBox();
            this.LLimit_Label = new System.Windows.Forms.Label();
            this.LLimit_TextBox = new System.Windows.Forms.TextBox();
            this.Unit_Label = new System.Windows.Forms.Label();
            this.OK_Button = new System.Windows.Forms.Button();
            this.Cancel_Button = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // DetailSet_CheckBox
            // 
            resources.ApplyResources(this.DetailSet_CheckBox, "DetailSet_CheckBox");
            this.DetailSet_CheckBox.Name = "DetailSet_CheckBox";
            this.DetailSet_CheckBox.CheckedChanged += new System.EventHandler(this.DetailSet_CheckBox_CheckedChanged);
            // 
            // ULimit_Label
            // 
            resources.ApplyResources(this.ULimit_Label, "ULimit_Label");
            this.ULimit_Label.Name = "ULimit_Label";
            // 
            // ULimit_TextBox
            // 
            resources.ApplyResources(this.ULimit_TextBox, "ULimit_TextBox");
            this.ULimit_TextBox.Name = "ULimit_TextBox";
            // 
            // LLimit_Label
            // 
            resources.ApplyResources(this.LLimit_Label, "LLimit_Label");
            this.LLimit_Label.Name = "LLimit_Label";
            // 
            // LLimit_TextBox
            // 
            resources.ApplyResources(this.LLimit_TextBox, "LLimit_TextBox");
            this.LLimit_TextBox.Name = "LLimit_TextBox";
            // 
            // Unit_Label
            // 
            resources.ApplyResources(this.Unit_Label, "Unit_Label");
            this.Unit_Label.Name = "Unit_Label";
            // 
            // OK_Button
            // 
            resources.ApplyResources(this.OK_Button, "OK_Button");
            this.OK_Button.Name = "OK_Button";
            this.OK_Button.Click += new System.EventHandler(this.OK_Button_Click);
            // 
            // Cancel_Button
            // 
            this.Cancel_Button.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            resources.ApplyResources(this.Cancel_Button, "Cancel_Button");
            this.Cancel_Button.Name = "Cancel_Button";
            // 
            // SetRecStartDetailDlg
            // 
            this.AcceptButton = this.OK_Button;
            this.CancelButton = this.Cancel_Button;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.DetailSet_CheckBox);
            this.Controls.Add(this.ULimit_Label);
            this.Controls.Add(this.ULimit_TextBox);
            this.Controls.Add(this.LLimit_Label);
            this.Controls.Add(this.LLimit_TextBox);
            this.Controls.Add(this.Unit_Label);
            this.Controls.Add(this.OK_Button);
            this.Controls.Add(this.Cancel_Button);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SetRecStartDetailDlg";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// 詳細設定を反映するか
        /// </summary>
        public bool DetailSetFlag
        {
            get { return DetailSet_CheckBox.Checked; }
            set
            {
                DetailSet_CheckBox.Checked = value;
                // Assigning the current value again raises no CheckedChanged event, so the handler
                // is called here to keep the text boxes' Enabled state in step.
                DetailSet_CheckBox_CheckedChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 詳細設定を行った機種
        /// </summary>
        public ComMachineKind DetailSetKind
        {
            // Read from the global selection on each access, so it gives the current machine kind,
            // not the kind at construction.
            get { return SelectMachineKind.GetInstance().sComMachineKind_prp; }
        }

        public ushort ULimit
        {
            get { return _ulimit; }
        }

        public ushort LLimit
        {
            get { return _llimit; }
        }

        /// <summary>
        /// 測定種別 (2:電圧 3:パルス 5:イベント それ以外:温度)
        /// RVR5以外(温度の機種)は、呼び出し元が既定値2を渡しても温度とする
        /// </summary>
        public void SetUnitData(byte chType)
        {
            // For example, a kind that is not RVR5 given chType 2 gets _chType 0 and shows a
            // temperature unit.
            _chType = ComBaseFunc.IsRVR5Kind(DetailSetKind) ? chType : (byte)0;
            switch (_chType)
            {
                case 2:
                    Unit_Label.Text = MyResources.GetString("VUnitText");
                    break;
                case 3:
                    Unit_Label.Text = MyResources.GetString("PULSEDEFUNIT_TEXT");
                    break;
                case 5:
                    Unit_Label.Text = MyResources.GetString("EVENTUNIT_TEXT");
                    break;
                default:
                    Unit_Label.Text = (ForOEM.GetInstance().GetOemUnit() == dDefSt.OemUnit.OEM_C) ?
                        MyResources.GetString("CelTemprUnitText") : MyResources.GetString("FahTemprUnitText");
                    break;
            }
        }

        private void DetailSet_CheckBox_CheckedChanged(object sender, EventArgs e)
        {
            ULimit_TextBox.Enabled = DetailSet_CheckBox.Checked;
            LLimit_TextBox.Enabled = DetailSet_CheckBox.Checked;
        }

        private ushort ToRawLimit(double d)
        {
            switch (_chType)
            {
                case 2:
                    return _uty.ConvertVoltToWORD_Limit(d);
                case 3:
                case 5:
                    // Pulse and event limits are cast directly, so a fraction is cut off: 12.7
                    // becomes 12.
                    return (ushort)d;
                default:
                    return _uty.ConvertTemprToWORD(d, ForOEM.GetInstance().GetOemUnit());
            }
        }

        private void OK_Button_Click(object sender, EventArgs e)
        {
            // With the box unchecked nothing is checked or stored, and the dialog still closes
            // with OK.
            if (DetailSet_CheckBox.Checked)
            {
                double u, l;
                // 上下限値は数値で、下限値 < 上限値
                if (!double.TryParse(ULimit_TextBox.Text, out u) || !double.TryParse(LLimit_TextBox.Text, out l) || l >= u)
                {
                    // The return leaves DialogResult unset, so the dialog stays open; equal limits
                    // such as 10 and 10 are rejected as well.
                    MyUty.MyMsgBoxINPUTError(this);
                    return;
                }
                _ulimit = ToRawLimit(u);
                _llimit = ToRawLimit(l);
                // 詳細設定を反映する記録開始は、記録開始情報の上下限値を送る
                SetDataInfo.GetInstance().UTempr_RecSt = _ulimit;
                // This writes to the shared instance at once, even if the caller ignores the
                // dialog result.
                SetDataInfo.GetInstance().LTempr_RecSt = _llimit;
            }
            DialogResult = DialogResult.OK;
        }
    }
}

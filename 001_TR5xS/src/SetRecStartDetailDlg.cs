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
        private CheckBox DetailSet_CheckBox = new CheckBox();
        private Label ULimit_Label = new Label();
        private Label LLimit_Label = new Label();
        private TextBox ULimit_TextBox = new TextBox();
        private TextBox LLimit_TextBox = new TextBox();
        private Label Unit_Label = new Label();
        private Button OK_Button = new Button();
        private Button Cancel_Button = new Button();

        private CommonUty _uty = new CommonUty();
        private byte _chType = 0;
        private ushort _ulimit;
        private ushort _llimit;

        public SetRecStartDetailDlg()
        {
            Text = MyResources.GetString("RecStartDetailBtn");
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(300, 150);

            DetailSet_CheckBox.Text = MyResources.GetString("DefWarnStateText");
            DetailSet_CheckBox.SetBounds(12, 12, 270, 20);
            DetailSet_CheckBox.CheckedChanged += new EventHandler(DetailSet_CheckBox_CheckedChanged);
            ULimit_Label.Text = MyResources.GetString("DefULimitText");
            ULimit_Label.SetBounds(12, 44, 110, 20);
            ULimit_TextBox.SetBounds(126, 42, 100, 20);
            LLimit_Label.Text = MyResources.GetString("DefLLimitText");
            LLimit_Label.SetBounds(12, 74, 110, 20);
            LLimit_TextBox.SetBounds(126, 72, 100, 20);
            Unit_Label.SetBounds(232, 44, 60, 50);
            OK_Button.Text = "OK";
            OK_Button.SetBounds(126, 112, 75, 25);
            OK_Button.Click += new EventHandler(OK_Button_Click);
            Cancel_Button.Text = "Cancel";
            Cancel_Button.SetBounds(207, 112, 75, 25);
            Cancel_Button.DialogResult = DialogResult.Cancel;
            AcceptButton = OK_Button;
            CancelButton = Cancel_Button;
            Controls.AddRange(new Control[] { DetailSet_CheckBox, ULimit_Label, ULimit_TextBox,
                LLimit_Label, LLimit_TextBox, Unit_Label, OK_Button, Cancel_Button });
            SetUnitData(0);
        }

        /// <summary>
        /// 詳細設定を反映するか
        /// </summary>
        public bool DetailSetFlag
        {
            get { return DetailSet_CheckBox.Checked; }
            set
            {
                DetailSet_CheckBox.Checked = value;
                DetailSet_CheckBox_CheckedChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 詳細設定を行った機種
        /// </summary>
        public ComMachineKind DetailSetKind
        {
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
                    return (ushort)d;
                default:
                    return _uty.ConvertTemprToWORD(d, ForOEM.GetInstance().GetOemUnit());
            }
        }

        private void OK_Button_Click(object sender, EventArgs e)
        {
            if (DetailSet_CheckBox.Checked)
            {
                double u, l;
                // 上下限値は数値で、下限値 < 上限値
                if (!double.TryParse(ULimit_TextBox.Text, out u) || !double.TryParse(LLimit_TextBox.Text, out l) || l >= u)
                {
                    MyUty.MyMsgBoxINPUTError(this);
                    return;
                }
                _ulimit = ToRawLimit(u);
                _llimit = ToRawLimit(l);
                // 詳細設定を反映する記録開始は、記録開始情報の上下限値を送る
                SetDataInfo.GetInstance().UTempr_RecSt = _ulimit;
                SetDataInfo.GetInstance().LTempr_RecSt = _llimit;
            }
            DialogResult = DialogResult.OK;
        }
    }
}

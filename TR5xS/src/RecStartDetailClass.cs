/*
 * Holds the settings chosen in the recording-start detail dialog. RecStartDetailBase keeps the
 * form and its record-start ComControl, and its defaults show no dialog and treat any two channel
 * types as equal. RecStartDetail_RTR5 opens SetRecStartDetailDlg with a unit code taken from the
 * form's radio buttons. On OK it keeps the dialog's flag, kind and limits so later code can read
 * them through IsApplyDetail and the getters.
 */
using System.Windows.Forms;
using TR5xS.Properties;
using Td5xFibCom_CS.dll.Td5xCom;

namespace TR5xS
{
    public class RecStartDetailBase
    {
        protected Form1 _form;
        protected RecStartInfo_TR55i_Base _stInfo_TR55i;
        protected ComControl m_comCnt = null;

        public RecStartDetailBase(Form1 f)
        {
            _form = f;
            m_comCnt = _form.m_comCnt_RecStart;
        }

        public virtual bool SetRecStartDetail()
        {
            return false;
        }

        public virtual bool IsEqualRecStartChType(byte chType1, byte chType2)
        {
            return true;
        }

    }

    public class RecStartDetail_RTR5 : RecStartDetailBase
    {
        public ComMachineKind detailSetKind = ComMachineKind.NoCode;
        private bool _detailSetFlag;

        private byte _chType;
        /// <summary>
        /// Set only from outside through SetChgFlag; nothing in this class changes it.
        /// </summary>
        private bool _chgFlag;

        /// <summary>
        /// Upper and lower limits are updated only when the dialog closes with OK.
        /// </summary>
        public ushort _ulimit;
        public ushort _llimit;

        public RecStartDetail_RTR5(Form1 f) 
            : base(f)
        { 
            _detailSetFlag = false; 
        }

        public override bool SetRecStartDetail()
        {
            SetRecStartDetailDlg dialog = new SetRecStartDetailDlg();
            dialog.DetailSetFlag = this._detailSetFlag;


            // Unit code is 2 for instantaneous voltage, average, or when no button matches; 3 for
            // pulse up or down; 5 for event. The first checked group in this order wins.
            byte chType = 2;
            if (this._form.ImVoltRadioButton.Checked || this._form.AvrRadioButton.Checked)
            {
                chType = 2;
            }
            else if (this._form.UpPLSRadioButton.Checked || this._form.DownPLSRadioButton.Checked)
            {
                chType = 3;
            }
            else if (this._form.EventRadioButton.Checked)
            {
                chType = 5;
            }
            dialog.SetUnitData(chType);

            bool res = false;
            // Cancel leaves all earlier values in place; the form is repainted either way.
            if (DialogResult.OK == dialog.ShowDialog())
            {
                this._detailSetFlag = dialog.DetailSetFlag;
                this.detailSetKind = dialog.DetailSetKind;
                this._ulimit = dialog.ULimit;
                this._llimit = dialog.LLimit;
                this._chType = chType;
                res = true;
            }
            this._form.Update();
            return res;
        }

        public override bool IsEqualRecStartChType(byte chType1, byte chType2)
        {
            bool res = false;
            // Equal types always match. Apart from that, only the pairs 86/118 and 76/72, in
            // either order, count as equal. For example, (118, 86) gives true and (86, 72) gives
            // false.
            if (chType1 != chType2)
            {
                if (chType1 == 86 &&
                     chType2 == 118)
                    res = true;
                else if (chType1 == 118 &&
                     chType2 == 86)
                    res = true;
                else if (chType1 == 76 &&
                     chType2 == 72)
                    res = true;
                else if (chType1 == 72 &&
                     chType2 == 76)
                    res = true;
            }
            else
                res = true;


            return res;
        }

        //記録開始詳細設定ダイアログで設定した値を取得または保持する関数
        public bool IsApplyDetail()
        {
            return this._detailSetFlag;
        }

        public bool IsChangedUnit()
        {
            return this._chgFlag;
        }

        public void SetChgFlag(bool stat)
        {
            this._chgFlag = stat;
        }

        public void SetChType(byte d)
        {
            this._chType = d;
        }

        public byte GetChType()
        {
            return this._chType;
        }

    }
}

/*
 * Copies the settings held in the GetDataInfo instance onto Form1's controls. DispSettings runs a
 * fixed sequence of virtual setters, interval first and the two RVR52 hooks last. Each setter
 * reads one value and selects the matching combo entry, text or radio button, and falls back to a
 * default choice for values it does not handle. Subclasses change a model's display by overriding
 * single setters; the RVR52 hooks do nothing here.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace TR5xS {
    public class DispSettingsBase {
        protected Form1 _form;
        protected CommonUty uty = new CommonUty();
        /// <summary>
        /// Every setter reads from the instance returned by GetInstance, so the form shows whatever
        /// that instance holds when DispSettings runs.
        /// </summary>
        protected GetDataInfo m_gInfo = GetDataInfo.GetInstance();
        protected DefRecStIntvl m_Intvl = new DefRecStIntvl();

        public DispSettingsBase( Form1 f ) {
            _form = f;
        }

        public void DispSettings( CGetAll5Header_Data IngHeader ) {
            SetRecIntvl_ToCnt();
            SetChName_ToCnt();
            SetGroupName_ToCnt();
            SetRemoteName_ToCnt();
            SetRecStartMode_ToCnt();
            SetRecMode_ToCnt();
            SetRecStartTime_ToCnt();
            SetRecUnit_ToCnt();
            SetMachineName_ToCnt();
            SetRegInfoMes_ToCnt();

            SetRVR52Unit_ToCnt();
            SetRVR52Limit_ToCnt();
        }

        /// <summary>
        /// Maps the interval to a combo index through m_Intvl.GetCombNum. A negative result, or one
        /// at or past Items.Count, leaves the current selection unchanged.
        /// </summary>
        public virtual void SetRecIntvl_ToCnt() {
            int num = 0;
            num = m_Intvl.GetCombNum( m_gInfo.Interval_prp );
            if ( num >= 0 && num < _form.RecIntvlComboBox.Items.Count ) {
                _form.RecIntvlComboBox.SelectedIndex = num;
            }
        }

        public virtual void SetChName_ToCnt() {
            _form.ChNameTextBox.Text = m_gInfo.ChName1_prp;
        }

        public virtual void SetGroupName_ToCnt() {
            _form.GroupNameText.Text = m_gInfo.GroupName_prp;
        }

        public virtual void SetRemoteName_ToCnt() {
            _form.RemoteNameText.Text = m_gInfo.RemoteName_prp;
        }

        /// <summary>
        /// A value of 0 checks SokujiRadioBtn, 1 checks YoyakuRadioBtn, and any other value falls
        /// back to SokujiRadioBtn.
        /// </summary>
        public virtual void SetRecStartMode_ToCnt() {
            if ( m_gInfo.RecStartMode_prp == 0 ) {
                _form.SokujiRadioBtn.Checked = true;
            }
            else if ( m_gInfo.RecStartMode_prp == 1 ) {
                _form.YoyakuRadioBtn.Checked = true;
            }
            else {
                _form.SokujiRadioBtn.Checked = true;
            }
        }

        /// <summary>
        /// A value of 128 checks OneTimeRadioBtn, 0 checks EndlessRadioBtn, and any other value
        /// falls back to OneTimeRadioBtn.
        /// </summary>
        public virtual void SetRecMode_ToCnt() {
            if ( m_gInfo.RecMode_prp == 128 ) {
                _form.OneTimeRadioBtn.Checked = true;
            }
            else if ( m_gInfo.RecMode_prp == 0 ) {
                _form.EndlessRadioBtn.Checked = true;
            }
            else {
                _form.OneTimeRadioBtn.Checked = true;
            }
        }

        public virtual void SetRecStartTime_ToCnt() {
            DateTime saveDate = m_gInfo.RecStartTime_prp;

            // The stored start time is shown only when ChgDateTimeToSR turns it into a positive
            // value; otherwise the picker shows the current time.
            if ( uty.ChgDateTimeToSR( saveDate ) > 0 ) {
                _form.StTime_Date.Value = saveDate;
            }
            else {
                _form.StTime_Date.Value = DateTime.Now;
            }
        }

        /// <summary>
        /// Both pairs of unit radio buttons are set together. A value of 1 selects the Fahrenheit
        /// pair, while 0 and any other value select the Celsius pair.
        /// </summary>
        public virtual void SetRecUnit_ToCnt() {
            if ( m_gInfo.Unit_prp == 0 ) {
                _form.CelUnitRadioBtn.Checked = true;
                _form.CelUnitTR5SRadioBtn.Checked = true;
            }
            else if ( m_gInfo.Unit_prp == 1 ) {
                _form.FahUnitRadioBtn.Checked = true;
                _form.FahUnitTR5SRadioBtn.Checked = true;
            }
            else {
                _form.CelUnitRadioBtn.Checked = true;
                _form.CelUnitTR5SRadioBtn.Checked = true;
            }
        }

        public virtual void SetMachineName_ToCnt() {
            // Machine kinds other than the three listed keep index 0, the same entry as TR51.
            int idx = 0;
            if ( _form.selectMInfo.sComMachineKind_prp == ComMachineKind.TR51 ) {
                idx = 0;
            }
            else if ( _form.selectMInfo.sComMachineKind_prp == ComMachineKind.TR51A ) {
                idx = 1;
            }
            else if ( _form.selectMInfo.sComMachineKind_prp == ComMachineKind.TR52 ) {
                idx = 2;
            }

            _form.MachineName_ComboBox.SelectedIndex = idx;
        }

        /// <summary>
        /// Exactly one of the two displays is visible: RegInfoMes_textBox when the group name is
        /// null or empty, and the group and remote name labels otherwise.
        /// </summary>
        public virtual void SetRegInfoMes_ToCnt() {
            bool isShowRegInfo = true;
            if ( m_gInfo.GroupName_prp == "" || m_gInfo.GroupName_prp == null ) {
                isShowRegInfo = false;
            }
            _form.RegInfoMes_textBox.Visible = !isShowRegInfo;

            _form.GroupNamelabel.Visible = isShowRegInfo;
            _form.RemoteNamelabel.Visible = isShowRegInfo;

        }

        public virtual void SetRVR52Unit_ToCnt() {

        }

        public virtual void SetRVR52Limit_ToCnt() {

        }

        /// <summary>
        /// Disabling the combo also resets it to index 0; enabling it leaves the current selection
        /// as it is.
        /// </summary>
        protected void SetRecIntvlComboBox( bool dispFlag ) {
            _form.RecIntvlComboBox.Enabled = dispFlag;
            if ( !dispFlag ) {
                _form.RecIntvlComboBox.SelectedIndex = 0;
            }
        }

    }
}

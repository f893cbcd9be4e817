/*
 * Drives the recording-start tab for older TR5x models. Choosing TR51, TR51A or TR52 in
 * MachineName_ComboBox sets the machine kind, adjusts the mode and unit buttons, and rebuilds the
 * interval list. RecStartClick sends the m_sInfo settings through Com_Wrapper and, for models
 * other than TR51, follows with a unit command. It saves the header to the XML ini only on
 * success. The _forTR51 helpers keep TR51 at unit 0 and TR51/TR51A at intervals of 60 or more.
 */
using Td5xFibCom_CS.dll.Td5xCom;

namespace TR5xS {
    public class RecStart_TR5xOld : RecStartBase {
        public RecStart_TR5xOld(Form1 f)
            : base(f) {
            // Swapped in so that saved intervals map to combo positions through the older interval
            // table.
            _dispsettings = new DispSettings_TR5xOld(f);
        }

        public override void InitRecIntvlComb() {
            var xPos = 0;
            // Read before Clear, which empties the list the current text came from.
            var num = m_Intvl.GetDispInterval(_form.RecIntvlComboBox.Text);
            _form.RecIntvlComboBox.Items.Clear();
            string[] strlist;

            // TR5xのみ周期が分単位まで作る
            if (_form.selectMInfo.sComMachineKind_prp == ComMachineKind.TR52) {
                // TR52 gets the 15-entry list. xPos must fall inside it, because SelectedIndex is
                // set below without a range check.
                xPos = m_Intvl.GetCombNum(num);

                strlist = new string[15];
                for (var i = 0; i < 15; i++) {
                        strlist[i] = m_Intvl.GetIntervalUnit(i);
                }
            }
            else {
                // Other models get the 8-entry older list, and any interval below 60, such as 30,
                // selects the first entry.
                if (num < 60) {
                    xPos = 0;
                }
                else {
                    xPos = m_Intvl.GetCombNum_old(num);
                }
                strlist = new string[8];
                for (var i = 0; i < 8; i++) {
                    strlist[i] = m_Intvl.GetIntervalUnit_old(i);
                }
            }
            _form.RecIntvlComboBox.Items.AddRange(strlist);
            _form.RecIntvlComboBox.SelectedIndex = xPos;
        }

        public override void InitDispData() {
            //UIの初期化
            var data = _form.m_xmlIni.GetRecStartTableInfo_TR5;
            // Order matters: m_gInfo takes the saved table first, then the converted header is
            // displayed, then the shared initialization runs.
            m_gInfo.SetHeaderInfo_TR5(data);
            _dispsettings.DispSettings(_form.hFunc.ChgHeaderData_TR5ToALL(data));
            CommonInitDispData();
        }

        #region

        public override bool RecStartClick(ref string mestr) {
            //記録開始の通信実行
            var bRet = false;
            var com = new Com_Wrapper(
                _form.selectMInfo.sComPortKind_prp);

            //TR5の記録開始を実行する 20140127
            if (bRet = com.Get5RecStart_FibCom(
                m_sInfo.RecIntvl_RecSt, m_sInfo.UserName_RecSt,
                m_sInfo.RecStartTime_RecSt, m_sInfo.RecStartMode_RecSt,
                m_sInfo.RecMode_RecSt, m_sInfo.WaitTime_RecSt)) {
                // TR51 gets no unit command. Other models receive the byte from
                // RecStartCommon2Imp_TR5.
                if (_form.selectMInfo.sComMachineKind_prp != ComMachineKind.TR51) {
                    //成功の場合単位設定をおこなう
                    com.Get5ChgUnit_FibCom(RecStartCommon2Imp_TR5());
                }

                //成功の場合 Iniに保存する
                _form.m_xmlIni.RecStartSettings_TR5(
                    _form.hFunc.GetHeaderInfo_TR5(m_sInfo.RetGetAll5Header()));
            }
            // False when the start command fails; in that case no unit command is sent and the ini
            // is left unchanged.
            return bRet;
        }

        public override byte RecStartCommon2Imp_TR5() {
            byte bRetData = 14;
            // RecUnit_RecSt 0 gives 14 and 1 gives 15; any other value falls back to 14.
            if (m_sInfo.RecUnit_RecSt == 0) {
                bRetData = 14;
            }
            else if (m_sInfo.RecUnit_RecSt == 1) {
                bRetData = 15;
            }
            return bRetData;
        }


        public override void TR5xSelectChange() {
            // Index 0 is TR51 and 1 is TR51A. Anything else, including -1 when nothing is
            // selected, is TR52.
            if (_form.MachineName_ComboBox.SelectedIndex == 0) {
                _form.selectMInfo.sComMachineKind_prp = ComMachineKind.TR51;
            }
            else if (_form.MachineName_ComboBox.SelectedIndex == 1) {
                _form.selectMInfo.sComMachineKind_prp = ComMachineKind.TR51A;
            }
            else {
                _form.selectMInfo.sComMachineKind_prp = ComMachineKind.TR52;
            }
            // These calls must follow the assignment, because each of them reads
            // sComMachineKind_prp.
            SetYoyakuStart_forTR51();
            SetChgUnitData_forTR51(13);
            InitRecIntvlComb();
        }

        #endregion

        public override string GetChName_FromCnt() {
            return _form.ChNameTextBox_TR5.Text;
        }

        public override byte GetUnit_FromCnt() {
            byte Unit = 0;
            // Outside en-US the unit is always 0. In en-US, with neither radio button checked, it
            // also stays 0, and TR51 then forces 0.
            if (oemInfo.GetLangString() == "en-US") {
                if (_form.CelUnitRadioBtn.Checked) {
                    Unit = 0;
                } else if (_form.FahUnitRadioBtn.Checked) {
                    Unit = 1;
                }
            }
            else {
                Unit = 0;
            }
            Unit = SetChgUnitData_forTR51(Unit);
            return Unit;
        }

        #region 計測開始タブの内容をTR-51シリーズ用に変換する

        // 20140127 TR51用の通信OBJの機能は除去。ローカルの変換処理のみ残す
        public override byte SetChgRecStartModeData_forTR51(byte baseData) {
            var retData = baseData;
            // Only TR51 with both SokujiRadioBtn and OneTimeRadioBtn checked becomes 1. Every
            // other case returns baseData unchanged.
            if (_form.selectMInfo.sComMachineKind_prp == ComMachineKind.TR51 &&
                (_form.SokujiRadioBtn.Checked && _form.OneTimeRadioBtn.Checked)) {
                retData = 1;
            }
            return retData;
        }

        public override ushort SetRecintvl_forTR51A(ushort intvlData) {
            // TR51Aの場合は周期は最低１分とする
            var retData = intvlData;
            if (_form.selectMInfo.sComMachineKind_prp == ComMachineKind.TR51 ||
                _form.selectMInfo.sComMachineKind_prp == ComMachineKind.TR51A) {
                // Also covers TR51: for example 30 becomes 60, while 120 stays 120.
                if (retData < 60) {
                    retData = 60;
                }
            }
            return retData;
        }

        private void SetYoyakuStart_forTR51() {
            //TR-51シリーズの場合の予約動作は１回へ統合する。
            //予約動作を無効とし、連続動作も無効にする
            _form.OneTimeRadioBtn.Enabled = true;
            _form.EndlessRadioBtn.Enabled = true;
            if (_form.selectMInfo.sComMachineKind_prp == ComMachineKind.TR51 && _form.YoyakuRadioBtn.Checked) {
                //予約は候補から除外する
                _form.OneTimeRadioBtn.Checked = true;
                _form.OneTimeRadioBtn.Enabled = false;
                _form.EndlessRadioBtn.Enabled = false;
            }
        }

        private byte SetChgUnitData_forTR51(byte unitData) {
            //単位をｾｯﾄできない場合はTR51になる（℃のみ)
            byte retData = unitData;
            // TR51 disables both unit buttons, checks Celsius and returns 0 whatever unitData was.
            // Other models re-enable the buttons and pass unitData through.
            if (_form.selectMInfo.sComMachineKind_prp == ComMachineKind.TR51) {
                _form.CelUnitRadioBtn.Enabled = false;
                _form.FahUnitRadioBtn.Enabled = false;
                _form.CelUnitRadioBtn.Checked = true;
                retData = 0;
            }
            else {
                _form.CelUnitRadioBtn.Enabled = true;
                _form.FahUnitRadioBtn.Enabled = true;
            }
            return retData;
        }

        #endregion
    }
}

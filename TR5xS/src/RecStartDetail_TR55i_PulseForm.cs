/*
 * Binds the pulse-channel tab of the TR55i recording-start detail dialog to a
 * RecStartDetail_TR55i_PulseData record. The constructor takes controls owned by the parent form
 * and wires their events and validation. SetTabData then pushes stored values into those controls,
 * and GetTabData reads them back, writing both the enum fields and the raw byte fields of the
 * data. Limit text boxes come in pairs, one raw and one scaled, and TextChanged handlers keep each
 * pair in step through the scale slope and offset. Only the box on the selected tab drives its
 * partner. Choosing event warnings disables the limit boxes and enables the polarity buttons.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Elvelio.Windows.Forms;

namespace TR5xS
{
    /// <summary>
    /// Every control is borrowed from the parent form, so the handlers attached here live on the
    /// form's controls.
    /// </summary>
    class RecStartDetail_TR55i_PulseForm : RecStartDetail_TR55i_BaseForm
    {

        //■■■ TR55i用テーブル定義変更です！ ■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■
        private Dictionary<Pulse_LCDEnum, string> _pulseLCDDic = new Dictionary<Pulse_LCDEnum, string>();
        //_■■■ TR55i用テーブル定義変更です！ ■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■


        private RecStartDetail_TR55i_Form _form;
        /// <summary>
        /// The same object as the constructor's d argument. _d is its detail data cast to the pulse
        /// type.
        /// </summary>
        private RecStartInfo_TR55i_Base _bd;
        private RecStartDetail_TR55i_PulseData _d;
        private RadioButton _wON;
        private RadioButton _wOFF;
        private RadioButton _chtrON;
        private RadioButton _chtrOFF;
        private RadioButton _upkind;
        private RadioButton _downkind;
        /// <summary>
        /// _hLmt and _lLmt hold raw limits. The After boxes hold the same limits converted by slope
        /// and offset.
        /// </summary>
        private ValidationTextBox _hLmt;
        private ValidationTextBox _lLmt;
        private ValidationTextBox _hLmtAfter;
        private ValidationTextBox _lLmtAfter;
        /// <summary>
        /// Both judge-time combos are filled with the same list and kept on the same index.
        /// </summary>
        private ComboBox _jdgComb;
        private ComboBox _jdgCombAfter;
        private GroupBox _wgrp;
        private ErrorProvider _err;
        /// <summary>
        /// Index 0 is the raw tab and index 1 is the scaled tab. The TextChanged handlers use it to
        /// decide which box drives the other.
        /// </summary>
        private TabControl _lmtTab;
        private ComboBox _lcdComb;
        private RadioButton _instant;
        private RadioButton _avrg;
        /// <summary>
        /// Pulse and event select the warning kind. Up and down below set the event polarity.
        /// </summary>
        private RadioButton _pulse;
        private RadioButton _event;
        private RadioButton _up;
        private RadioButton _down;
        private Label _lLabel;
        private Label _hLabel;
        private Label _lLabelAfter;
        private Label _hLabelAfter;

        /// <summary>
        /// The explicit cast throws InvalidCastException if the detail data is not pulse data. Null
        /// detail data leaves _d null, and SetTabData checks for that.
        /// </summary>
        public RecStartDetail_TR55i_PulseForm(RecStartInfo_TR55i_Base d, RecStartDetail_TR55i_Form form, ScaleSettings sc
            , ErrorProvider err)
            : base(d, form, sc)
        {

            this._form = form;
            this._err = err;
            this._bd = d;
            this._d = (RecStartDetail_TR55i_PulseData)d.TR55i_StDetailData;

            //'■■■フォーム間共有コントロール■■■
            _upkind = _form.PulseKindUpRadioButton;
            _downkind = _form.PulseKindDownRadioButton;
            _wON = _form.WarningMonitorONPulse_RadioButton;
            _wOFF = _form.WarningMonitorOFFPulse_RadioButton;
            _chtrON = _form.ChtrON_RadioButton;
            _chtrOFF = _form.ChtrOFF_RadioButton;
            //'■■■ システム設定から設定されるLOWとHI■■■
            _hLmt = _form.HLimitPulse_TextBox;
            _hLmtAfter = _form.HLimitPulse_After_TextBox;
            _lLmt = _form.LLimitPulse_TextBox;
            _lLmtAfter = _form.LLimitPulse_After_TextBox;
            _jdgComb = _form.JudgeTimePulse_ComboBox;
            _jdgCombAfter = _form.JudgeTimePulse_After_ComboBox;
            _wgrp = _form.WP_groupBox;
            _lmtTab = _form.Pulse_Lmt_tabControl;
            _lcdComb = _form.PulseLCD_ComboBox;
            _instant = _form.InstantPulse_RadioButton;
            _avrg = _form.AvrgPulse_RadioButton;
            _pulse = _form.WarnPulseRadioBtn;
            _event = _form.WarnEventRadioBtn;
            _up = _form.PulseWUpRadioButton;
            _down = _form.PulseWDownRadioButton;
            _lLabel = _form.LPulseUnit_Label;
            _hLabel = _form.HPulseUnit_Label;
            _lLabelAfter = _form.HPulseUnit_After_Label;
            _hLabelAfter = _form.LPulseUnit_After_Label;

            //' 登録イベントの処理
            _wON.CheckedChanged += WarnMonitorON_CheckedChanged;
            _wOFF.CheckedChanged += WarnMonitorOFF_CheckedChanged;
            _hLmt.TextChanged += HLmtTextChanged;
            _lLmt.TextChanged += LLmtTextChanged;
            _hLmtAfter.TextChanged += HLmtAfterTextChanged;
            _lLmtAfter.TextChanged += LLmtAfterTextChanged;
            _jdgComb.SelectedIndexChanged += JdgComboBoxChanged;
            _jdgCombAfter.SelectedIndexChanged += JdgComboBoxAfterChanged;
            _pulse.CheckedChanged += WarnPulseRadioBtn_CheckedChanged;
            _event.CheckedChanged += WarnEventRadioBtn_CheckedChanged;

            //■常設■
            SetLmtTextBoxValidation(_hLmt, _err);
            SetLmtTextBoxValidation(_lLmt, _err);
            SetLmtTextBoxValidation(_hLmtAfter, _err);
            SetLmtTextBoxValidation(_lLmtAfter, _err);

        }

        public override void SetWarningMonitorLimitTextBoxValidation()
        {
            ImpInitWarningMonitorLimitTextBoxValidation(_hLmt, _lLmt);
            // Both raw limits are bounded to the range 0 to 61439.
            ImpSetLimitData(_hLmt.Validation, _lLmt.Validation, 0, 61439);
        }

        //' 全コントロールに値を設定
        public override void SetTabData()
        {

            //■■■ TR55i用テーブル定義変更です！ ■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■
            if (_d != null)
            {
                //'パルス種類
                InitPulseKindRadioButton();
                //'薄型表示器の表示選択
                InitPulseLCDComboBox();
                // Overrides the selection made by InitPulseLCDComboBox. Disp_Window selects index
                // 0 and any other value selects index 1, following the order in which
                // GetPulseLCDDic adds its two entries.
                SetLCDDisplay();
                //'チャタリング処理
                SetChatteringRadioButton();
                //'警報監視時間の初期化
                InitWarningJudgeTimeDic();
                // InitWarningJudgeTimeDic must run first, so that SetCommonTabData can select the
                // stored judge time in combos that are already filled.
                SetCommonTabData();
                // Enables or disables the warning group according to the monitor buttons just set.
                SetW_groupBoxDispState();
                //'パルスイベント設定
                SetWarnPulseWarnKind();
                // Up is checked unless the stored kind is Event with a Down polarity.
                SetWarnPulseWarnPorlatiry();
                //'設定値换算
                SetChgScaleEquation(_form.Scale_Pulse_Label);
            }
            //'■■■ TR55i用テーブル定義変更です！ ■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■
        }

        /// <summary>
        /// Each Get*Enum call writes its raw byte onto _d and then returns the enum stored on d.
        /// The two refer to the same data as long as TR55i_StDetailData still returns the object
        /// cast in the constructor.
        /// </summary>
        public override void GetTabData()
        {

            //'■■■ TR55i用テーブル定義変更です！ ■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■
            RecStartDetail_TR55i_BaseData d = _bd.TR55i_StDetailData;
            d.pulseType = GetPulseKindEnum();
            d.p_lcd = GetPLCDEnum();
            d.chtrdata = GetChatteringEnum();
            d.wplskinddata = GetPulseWarnKindEnum();
            // Polarity comes from the radio buttons only for event warnings. For pulse warnings it
            // follows the pulse type: Down gives DownPulse and everything else gives UpPulse. The
            // raw polarity byte keeps its previous value in that case, because
            // GetPulseWarnPorlarityEnum is not called.
            if (d.wplskinddata == PulseWarnKindEnum.Event)
            {
                d.wplsprldata = GetPulseWarnPorlarityEnum();
            }
            else if (d.pulseType == ChTypePulseEnum.DownPulse)
            {
                d.wplsprldata = PulseWarnPorlarityEnum.DownPulse;
            }
            else
            {
                d.wplsprldata = PulseWarnPorlarityEnum.UpPulse;
            }
            this.ImpGetTabData(_bd, _wON, _hLmt, _lLmt, _jdgComb);
            // Event warnings have no numeric limits, so both raw limits are zeroed after
            // ImpGetTabData has filled them. The judge-time byte is rewritten from wJudgeTime only
            // while monitoring is on.
            if (d.wplskinddata == PulseWarnKindEnum.Event)
            {
                d.LLimit_All._b = 0;
                d.HLimit_All._b = 0;
                if (_wON.Checked == true)
                {
                    d.WarnJudgeTime_All._b = (ushort)((uint)(d.wJudgeTime));
                }
            }
            //'■■■ TR55i用テーブル定義変更です！ ■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■
        }

        //'■■■ TR55i用テーブル定義変更です！ ■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■
        //' ジャッジするまでの時間のDic型を設定
        public override void InitWarningJudgeTimeDic()
        {
            //'スケール換算用
            //'初期化
            _jdgComb.Items.Clear();
            // Both combos get the same entries in the same order, which the index copying between
            // them relies on. Selecting index 0 needs at least one entry, meaning at least one
            // judge time at or above the interval cutoff.
            foreach (KeyValuePair<WarningJudgeTimeEnum, string> i in GetPulseWarningJudgeTimeDic())
            {
                _jdgComb.Items.Add(i.Value);
            }
            //'初期値設定
            _jdgComb.SelectedIndex = 0;
            //'スケール換算後
            //'初期化
            _jdgCombAfter.Items.Clear();
            foreach (KeyValuePair<WarningJudgeTimeEnum, string> j in GetPulseWarningJudgeTimeDic())
            {
                _jdgCombAfter.Items.Add(j.Value);
            }
            //'初期値設定
            _jdgCombAfter.SelectedIndex = 0;

        }

        //' 共通のコントロール設定
        public override void SetCommonTabData()
        {
            ImpSetCommonTabData(_d, _wON, _wOFF, _hLmt, _lLmt, _hLmtAfter, _lLmtAfter
                , _jdgComb, _jdgCombAfter, _wgrp, _hLabelAfter, _lLabelAfter);
            // Walks the enum values with the same recInterval/60 cutoff as
            // GetPulseWarningJudgeTimeDic and counts only the values kept, so i is the combo index
            // of wJudgeTime. For example, recInterval 300 gives a cutoff of 5, and the first value
            // at or above 5 is index 0. If wJudgeTime is not among the kept values, the earlier
            // selection stays.
            int i = 0;
            Array values = Enum.GetValues(typeof(WarningJudgeTimeEnum));
            foreach (int a in values)
            {
                if (a >= ((int)_d.recInterval) / 60)
                {
                    if (a == (int)_d.wJudgeTime)
                    {
                        _jdgComb.SelectedIndex = i;
                        if (_jdgCombAfter != null)
                        {
                            _jdgCombAfter.SelectedIndex = i;
                        }
                        break;
                    }
                    i += 1;
                }
            }
        }


        public override bool IsDetailDialogValidation()
        {

            // Event warnings pass without any limit check. Only pulse warnings validate the
            // limits.
            return !_pulse.Checked || ImpSetWarningMonitorLimitTextBoxValidation(_form
                , _wON.Checked, _hLmt, _lLmt);

        }

        //' 警報モニターON・OFFと初期値設定
        public override void SetW_groupBoxDispState()
        {
            ImpSetW_groupBoxDispState(_wgrp, _wON, _hLmt, _lLmt, this._err, _lmtTab);
        }

        //' 警報上限値・下限値を変換し、カウント値(RAWデータ)へ
        public override ushort GetHLimitRawData(string d, byte dmy)
        {
            // Empty text gives 0. Otherwise the text is parsed as a double and truncated into a
            // ushort, so "12.7" becomes 12. Non-numeric text throws FormatException.
            ushort retHValue = 0;
            if (d.Length > 0)
            {
                retHValue = (ushort)System.Convert.ToDouble(d);
            }
            return retHValue;
        }

        public override ushort GetLLimitRawData(string d, byte dmy)
        {
            ushort retLValue = 0;
            if (d.Length > 0)
            {
                retLValue = (ushort)System.Convert.ToDouble(d);
            }
            return retLValue;
        }

        //' 表示ボタン押下の時のスケール換算
        public override string GetChgScaleLimitData(ushort raw, double slope, double offset)
        {
            return ComBaseFunc.MakePulseLimitText(raw, slope, offset);
        }

        //' 入力された情報を制限用に変換
        public override string RetConvertLimitString(string s)
        {
            // Empty input comes back unchanged, and a value that IsLimitOverPulse rejects becomes
            // the empty string. Any other value is truncated to an integer, so "25.9" gives "25".
            string retText = null;
            if (s.Length > 0)
            {
                int Lmt = (int)System.Convert.ToDouble(s);
                if (ComBaseFunc.IsLimitOverPulse(Lmt))
                {
                    retText = "";
                }
                else
                {
                    retText = Lmt.ToString();
                }
            }
            else
            {
                retText = s;
            }
            return retText;
        }

        //' 換算した情報を制限用・ユーザー設定用に逆変換
        public override string RetConvertLimitString(string s, double slope, double offset)
        {
            string retText = null;
            if (s.Length > 0)
            {
                // Inverts scaled = slope * raw + offset, checks the raw count against the pulse
                // range, then reapplies the scale so the returned text is in scaled units. For
                // example, with slope 2, offset 10 and s "31", raw is 10.5, checked as 10, and the
                // result is "31".
                double Lmt = (System.Convert.ToDouble(s) - offset) / slope;
                if (ComBaseFunc.IsLimitOverPulse((int)Lmt))
                {
                    retText = "";
                }
                else
                {
                    retText = ((int)(slope * Lmt + offset)).ToString();
                }
            }
            else
            {
                retText = s;
            }
            return retText;
        }
        //■■■ TR55i用テーブル定義変更です！ ■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■

        //'■■■ イベント処理 ■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■
        //' 警報モニターONのイベント処理
        private void WarnMonitorON_CheckedChanged(System.Object sender, EventArgs e)
        {
            this.SetW_groupBoxDispState();
        }

        //' 警報モニターOFFのイベント処理
        private void WarnMonitorOFF_CheckedChanged(System.Object sender, EventArgs e)
        {
            this.SetW_groupBoxDispState();
        }

        //' 設定値換算用の上限値にDataチェック
        private void HLmtTextChanged(object sender, EventArgs e)
        {
            // On tab 0, raw edits recompute the scaled box. The scaled box's own handler checks
            // for tab 1, so it does not write back and loop.
            if (_lmtTab.SelectedIndex == 0)
            {
                //' 換算計算して表示
                _hLmtAfter.Text = ImpChangeLmtToScaleLmt(((TextBox)sender).Text
                    , _scaleSettings.SlopeData, _scaleSettings.OffsetData, _form);
            }
        }

        //' 設定値換算用の下限値にDataチェック
        private void LLmtTextChanged(object sender, EventArgs e)
        {
            if (_lmtTab.SelectedIndex == 0)
            {
                //' 換算計算して表示
                _lLmtAfter.Text = ImpChangeLmtToScaleLmt(((TextBox)sender).Text
                    , _scaleSettings.SlopeData, _scaleSettings.OffsetData, _form);
            }
        }

        //' 設定値換算後の上限値にDataチェック
        private void HLmtAfterTextChanged(object sender, EventArgs e)
        {
            // On tab 1, scaled edits restore the raw box, and the raw box's handler, guarded by
            // tab 0, does not write back.
            if (_lmtTab.SelectedIndex == 1)
            {
                //' 換算前の上限値を表示
                _hLmt.Text = ImpRestoreLmtFromScaleLmt(((TextBox)sender).Text
                    , _scaleSettings.SlopeData, _scaleSettings.OffsetData, _form);
            }
        }

        //' 設定値換算後の下限値にDataチェック
        private void LLmtAfterTextChanged(object sender, EventArgs e)
        {
            if (_lmtTab.SelectedIndex == 1)
            {
                //' 換算前の下限値を表示
                _lLmt.Text = ImpRestoreLmtFromScaleLmt(((TextBox)sender).Text
                    , _scaleSettings.SlopeData, _scaleSettings.OffsetData, _form);
            }
        }

        //' 警報判定時間のコンボボックス値を変更
        private void JdgComboBoxChanged(System.Object sender, EventArgs e)
        {
            // Setting the partner raises its SelectedIndexChanged, which sets this combo to the
            // index it already has. No further event fires, so the pair settles.
            if ((_jdgComb != null) && (_jdgCombAfter != null))
            {
                _jdgCombAfter.SelectedIndex = _jdgComb.SelectedIndex;
            }
        }

        //' 警報判定時間のコンボボックス値を変更（換算時）
        private void JdgComboBoxAfterChanged(System.Object sender, EventArgs e)
        {
            if ((_jdgComb != null) && (_jdgCombAfter != null))
            {
                _jdgComb.SelectedIndex = _jdgCombAfter.SelectedIndex;
            }
        }

        //' 注意事項の「パルス通知」「イベント通過」のチェック判定
        private void WarnPulseRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            // Runs on both check and uncheck. Unit labels are rebuilt from the current recording
            // interval, and the limit boxes are enabled only while pulse warnings are checked.
            SetLmtUnitText(MakePulseUnitText());
            //'スケール換算用の上限値単位表示変更
            SetLmtAfterUnitText(MakePulseUnitText(_scaleSettings.UnitData));
            SetLmtUnitVisible(((RadioButton)sender).Checked);
            this.SetWPorlarity_groupBoxDispState();
        }
        private void WarnEventRadioBtn_CheckedChanged(object sender, EventArgs e)
        {
            // When the selection moves between pulse and event, both handlers run and set the same
            // Enabled state, so the order they run in does not matter.
            SetLmtUnitVisible(!((RadioButton)sender).Checked);
            this.SetWPorlarity_groupBoxDispState();
        }
        //'■■■ イベント処理 ■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■

        //'■■■ TR55i用テーブル定義変更です！ ■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■
        //' 全コントロールに値を設定
        private void InitPulseKindRadioButton()
        {
            // A pulse type other than Up or Down leaves both buttons unchecked.
            _upkind.Checked = _d.pulseType == ChTypePulseEnum.UpPulse ? true : false;
            _downkind.Checked = _d.pulseType == ChTypePulseEnum.DownPulse ? true : false;
        }

        //' 表示するLCDコンボボックスを初期化
        private void InitPulseLCDComboBox()
        {
            _pulseLCDDic = GetPulseLCDDic();
            _lcdComb.Items.Clear();
            foreach (KeyValuePair<Pulse_LCDEnum, string> i in _pulseLCDDic)
            {
                _lcdComb.Items.Add(i.Value);
            }
            {
                int cnt = 0;
                // Index 0 is the fallback when p_lcd is not a key. cnt follows the same
                // enumeration that filled the list.
                _lcdComb.SelectedIndex = 0;
                foreach (KeyValuePair<Pulse_LCDEnum, string> i in _pulseLCDDic)
                {
                    if (i.Key == _d.p_lcd)
                    {
                        _lcdComb.SelectedIndex = cnt;
                        break;
                    }
                    cnt += 1;
                }
            }
        }

        private void SetLCDDisplay()
        {
            if (_d.p_lcd == Pulse_LCDEnum.Disp_Window)
            {
                _lcdComb.SelectedIndex = 0;
            }
            else
            {
                _lcdComb.SelectedIndex = 1;
            }
        }

        private void SetChatteringRadioButton()
        {
            _chtrON.Checked = _d.chtrdata == ChatteringEnum.ON ? true : false;
            _chtrOFF.Checked = _d.chtrdata == ChatteringEnum.OFF ? true : false;
        }

        //' パルス種類を取得
        private ChTypePulseEnum GetPulseKindEnum()
        {
            // Also writes raw type byte 78 for Up or 77 for Down. With neither button checked,
            // UpPulse is returned and the byte is left unchanged.
            if (_upkind.Checked == true)
            {
                _d.ChType_Pulse_All._b = 78;
                return ChTypePulseEnum.UpPulse;
            }
            else if (_downkind.Checked == true)
            {
                _d.ChType_Pulse_All._b = 77;
                return ChTypePulseEnum.DownPulse;
            }
            else
            {
                return ChTypePulseEnum.UpPulse;
            }
        }

        //' 薄型表示器に表示するパルス積算値かパルス檀位を取得
        private Pulse_LCDEnum GetPLCDEnum()
        {
            // Matches by display text, not by index. The byte written is the enum's integer value.
            // If nothing matches, Disp_Window is returned and Pulse_LCD_All._b keeps its previous
            // value.
            foreach (KeyValuePair<Pulse_LCDEnum, string> i in _pulseLCDDic)
            {
                if ((string)_lcdComb.SelectedItem == i.Value)
                {
                    _d.Pulse_LCD_All._b = (byte)(int)i.Key;
                    return i.Key;
                }
            }
            return Pulse_LCDEnum.Disp_Window;
        }

        //' パルス警報かイベント警報かを取得
        private PulseWarnKindEnum GetPulseWarnKindEnum()
        {
            // Writes raw byte 0 for pulse and 1 for event. With neither button checked, Pulse is
            // returned without touching the byte.
            if (_pulse.Checked)
            {
                _d.PulseWarnKind_All._b = 0;
                return PulseWarnKindEnum.Pulse;
            }
            else if (_event.Checked)
            {
                _d.PulseWarnKind_All._b = 1;
                return PulseWarnKindEnum.Event;
            }
            else
            {
                return PulseWarnKindEnum.Pulse;
            }
        }

        //' チャタリング処理を取得
        private ChatteringEnum GetChatteringEnum()
        {
            // Writes raw byte 1 for ON and 0 for OFF. With neither button checked, OFF is returned
            // and the byte is unchanged.
            if (_chtrON.Checked)
            {
                _d.Chtr_All._b = 1;
                return ChatteringEnum.ON;
            }
            else if (_chtrOFF.Checked)
            {
                _d.Chtr_All._b = 0;
                return ChatteringEnum.OFF;
            }
            else
            {
                return ChatteringEnum.OFF;
            }
        }

        //' 極性の立ち上がり(UP)・立下がり(DOWN)を取得
        private PulseWarnPorlarityEnum GetPulseWarnPorlarityEnum()
        {
            // Writes raw byte 1 for Up and 0 for Down, the reverse of the ChTypePulse bytes. With
            // neither button checked, UpPulse is returned.
            if (_up.Checked)
            {
                _d.PulseWarnPorlarity_All._b = 1;
                return PulseWarnPorlarityEnum.UpPulse;
            }
            else if (_down.Checked)
            {
                _d.PulseWarnPorlarity_All._b = 0;
                return PulseWarnPorlarityEnum.DownPulse;
            }
            else
            {
                return PulseWarnPorlarityEnum.UpPulse;
            }
        }

        //' 薄型表示器を初期化
        private Dictionary<Pulse_LCDEnum, string> GetPulseLCDDic()
        {
            // Writes into the field itself by key and returns it, so repeated calls overwrite the
            // two entries instead of adding to them.
            _pulseLCDDic[Pulse_LCDEnum.Disp_Window] = MyResources.GetString("DispWindowText");
            _pulseLCDDic[Pulse_LCDEnum.Disp_SumCount] = MyResources.GetString("DispSumCountText");
            return _pulseLCDDic;
        }

        //' 警報監視時間を初期化
        private Dictionary<WarningJudgeTimeEnum, string> GetPulseWarningJudgeTimeDic()
        {
            Array values = Enum.GetValues(typeof(WarningJudgeTimeEnum));
            foreach (WarningJudgeTimeEnum i in values)
            {
                int WJudgeTimeFromEnum = (int)i;
                // Keeps only judge times whose integer value is at least recInterval/60, using
                // integer division; recInterval 120, for example, keeps values of 2 and above.
                // Labels come from MakeJudgeTimeStr applied to the enum member's name, and entries
                // go into the inherited _wJudgeTimeDic by key.
                if (WJudgeTimeFromEnum >= ((int)_d.recInterval) / 60)
                {
                    _wJudgeTimeDic[i] = MakeJudgeTimeStr((i).ToString());
                }
            }

            return _wJudgeTimeDic;
        }

        //' 上限・下限値の単位表示
        private void SetLmtUnitText(string s)
        {
            _lLabel.Text = s;
            _hLabel.Text = s;
        }
        private void SetLmtUnitVisible(bool stat)
        {
            _hLmt.Enabled = stat;
            _lLmt.Enabled = stat;
            _hLmtAfter.Enabled = stat;
            _lLmtAfter.Enabled = stat;
        }
        private void SetLmtAfterUnitText(string s)
        {
            _lLabelAfter.Text = s;
            _hLabelAfter.Text = s;
        }

        //' パルスイベント設定
        //'　コントロール設定
        //' パルスイベント設定（パルス警報_ON・イベント警報_ON）
        private void SetWarnPulseWarnKind()
        {
            // Any kind other than Pulse checks the event button. Either assignment raises the
            // CheckedChanged handlers wired in the constructor.
            if (_d.PulseWarnKind_All._t == PulseWarnKindEnum.Pulse)
            {
                //'パルス警報
                _pulse.Checked = true;
            }
            else
            {
                //'イベント警報
                _event.Checked = true;
            }
        }

        //' パルスイベント設定（極性UP他）
        private void SetWarnPulseWarnPorlatiry()
        {
            // Stored polarity is shown only for event warnings. For pulse warnings Up is checked
            // as the default.
            if (_d.PulseWarnKind_All._t == PulseWarnKindEnum.Event)
            {
                //'イベントのON
                if (_d.PulseWarnPorlarity_All._t == PulseWarnPorlarityEnum.UpPulse)
                {
                    _up.Checked = true;
                }
                else
                {
                    _down.Checked = true;
                }
            }
            else
            {
                //'UP（デフォルト）
                _up.Checked = true;
            }
        }

        //'　イベント設定_ON_OFF切り替え
        private void SetWPorlarity_groupBoxDispState()
        {
            // Polarity applies only to event warnings, so both buttons follow the event button.
            _up.Enabled = _event.Checked;
            _down.Enabled = _event.Checked;
        }

        //' 上限値：下限値のデフォルトをセット
        private void SetDefLmtText(string s)
        {
            // The raw boxes' TextChanged handlers then update the scaled boxes when tab 0 is
            // selected.
            _hLmt.Text = s;
            _lLmt.Text = s;
        }
        private void SetDefLmtAfterText(string s)
        {
            // When tab 1 is selected, the scaled boxes' handlers then recompute the raw boxes.
            _hLmtAfter.Text = s;
            _lLmtAfter.Text = s;
        }

        //' パルス警報単位のテキスト生成
        private string MakePulseUnitText()
        {
            //'変更（2015/04/24）要望10
            string UNET = "Pulse/" + _d.MakeIntervalStr(_d.recInterval.ToString());
            return UNET;
        }

        private string MakePulseUnitText(string s)
        {
            //'変更（2015/04/24）要望10
            string UNET = s + "/" + _d.MakeIntervalStr(_d.recInterval.ToString());
            return UNET;
        }
        //'■■■ TR55i用テーブル定義変更です！ ■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■■

    }
}

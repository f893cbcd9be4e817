/*
 * Drives the voltage page of the TR55i recording-start detail dialog. The constructor takes the
 * form's controls and the voltage detail data, wires their events and sets up limit validation.
 * SetTabData fills the controls from the data, and GetTabData writes the choices back into the
 * data and its raw byte fields. Limits are stored as raw values, with 0xF00F meaning no limit.
 * Each limit has a raw box and a scaled box on two tabs. An edit on the selected tab is mirrored
 * into the other through the scale slope and offset.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TR5xS.Properties;
using Message = TR5xS.Properties.Message;
using Elvelio.Windows.Forms;
using Elvelio.Windows.Forms.Validation;

namespace TR5xS
{
    internal class RecStartDetail_TR55i_VoltForm : RecStartDetail_TR55i_BaseForm
    {
        RecStartDetail_TR55i_Form _form;
        /// <summary>
        /// Display-digit choices and their combo box texts. GetVoltLCDDic fills this same instance,
        /// and the combo box selection is matched back to a key by its text.
        /// </summary>
        private Dictionary<Volt_LCDEnum, string> _voltLCDDic = new Dictionary<Volt_LCDEnum, string>();
        /// <summary>
        /// Preheat choices and their texts. VoltContract stays out of the combo box unless the
        /// hidden gesture adds it, so the box normally holds one item fewer than this dictionary.
        /// </summary>
        private Dictionary<PreheatEnum, string> _preheatDic = new Dictionary<PreheatEnum, string>();
        RecStartInfo_TR55i_Base _bd;       //.TR55i用記録開始情報クラス
        RecStartDetail_TR55i_VoltData _d;  //.TR55i_ボルト測定詳細データクラス

        RadioButton _wON;
        RadioButton _wOFF;
        RadioButton _instant;
        RadioButton _avrg;
        ValidationTextBox _hLmt;
        ValidationTextBox _lLmt;
        ValidationTextBox _hLmtAfter;
        ValidationTextBox _lLmtAfter;
        ComboBox _jdgComb;
        ComboBox _jdgCombAfter;
        ComboBox _lcdComb;
        ComboBox _phComb;
        GroupBox _wgrp;
        GroupBox _recfmtgrp;
        ErrorProvider _err;
        TabControl _lmtTab = null;
        TabPage _vTab = null;
        TextBox _phTime = null;
        GroupBox _phgrp = null;
        Label _lLabel;
        Label _hLabel;
        Label _lLabelAfter;
        Label _hLabelAfter;
        #region コンストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RecStartDetail_TR55i_VoltForm(RecStartInfo_TR55i_Base d, RecStartDetail_TR55i_Form form, ScaleSettings sc, ErrorProvider err)
            : base(d, form, sc)
        {
            _form = form;
            _err = err;
            _bd = d;
            // The base info must carry voltage detail data. Any other non-null detail type makes
            // this cast throw InvalidCastException.
            _d = (RecStartDetail_TR55i_VoltData)d.TR55i_StDetailData;

            _wON = _form.WarningMonitorONVolt_RadioButton;
            _wOFF = _form.WarningMonitorOFFVolt_RadioButton;
            _hLmt = _form.HLimitVolt_TextBox;
            _hLmtAfter = _form.HLimitVolt_After_TextBox;
            _lLmt = _form.LLimitVolt_TextBox;
            _lLmtAfter = _form.LLimitVolt_After_TextBox;
            _jdgComb = _form.JudgeTimeVolt_ComboBox;
            _jdgCombAfter = _form.JudgeTimeVolt_After_ComboBox;
            _wgrp = _form.WV_groupBox;
            _lmtTab = _form.Volt_Lmt_tabControl;
            _recfmtgrp = _form.RecFormatVolt_GroupBox;
            _lcdComb = _form.LCD_ComboBox;
            _instant = _form.InstantVolt_RadioButton;
            _avrg = _form.AvrgVolt_RadioButton;
            _vTab = _form.VoltPage;
            _phComb = _form.Preheat_ComboBox;
            _phTime = _form.PreheatOutTime_TextBox;
            _phgrp = _form.PreheatOutpuTime_GroupBox;
            _lLabel = _form.LVoltUnit_Label;
            _hLabel = _form.HVoltUnit_Label;
            _lLabelAfter = _form.HVoltUnit_After_Label;
            _hLabelAfter = _form.LVoltUnit_After_Label;

            _wON.CheckedChanged += new EventHandler(WarnMonitorON_CheckedChanged);
            _wOFF.CheckedChanged += new EventHandler(WarnMonitorOFF_CheckedChanged);
            _hLmt.TextChanged += new EventHandler(HLmtTextChanged);
            _lLmt.TextChanged += new EventHandler(LLmtTextChanged);
            _hLmtAfter.TextChanged += new EventHandler(HLmtAfterTextChanged);
            _lLmtAfter.TextChanged += new EventHandler(LLmtAfterTextChanged);
            _jdgComb.SelectedIndexChanged += new EventHandler(JdgComboBoxChanged);
            _jdgCombAfter.SelectedIndexChanged += new EventHandler(JdgComboBoxAfterChanged);
            _phComb.SelectedIndexChanged += new EventHandler(Preheat_ComboBox_SelectedIndexChanged);
            _lcdComb.SelectedIndexChanged += new EventHandler(LCD_ComboBox_SelectedIndexChanged);
            _vTab.MouseDown += new MouseEventHandler(VoltPage_MouseDown);

            // All four limit boxes get the same limit validation and report through the shared
            // ErrorProvider.
            SetLmtTextBoxValidation(_hLmt, _err);
            SetLmtTextBoxValidation(_lLmt, _err);
            SetLmtTextBoxValidation(_hLmtAfter, _err);
            SetLmtTextBoxValidation(_lLmtAfter, _err);
        }
        #endregion

        #region メソッド
        /// <summary>
        /// 警報監視用上下限値のテキストボックスを設定する
        /// </summary>
        public override void SetWarningMonitorLimitTextBoxValidation()
        {
            // Both raw limit boxes are set up, then limited to the range 0 through 52.416, before
            // the preheat time box gets its own range.
            ImpInitWarningMonitorLimitTextBoxValidation(_hLmt, _lLmt);
             //上下限値の設定
             ImpSetLimitData(_hLmt.Validation, _lLmt.Validation, 0d, 52.416);
            SetPreheatTextBoxValidation();
        }
        
        /// <summary>
        /// 詳細タブデータを設定する（このタブからの呼び出し用）
        /// </summary>
        public override void SetTabData()
        {
            // _d is null only when the info carried no detail object; the controls are then left
            // as they are.
            if (_d != null)
            {
                // The combo boxes and their dictionaries are filled before SetCommonTabData and
                // the group-box state are applied from the data.
                InitVoltLCDComboBox();          //表示桁IDコンボボックスを設定する
                InitRecFormatGroupBox();        //記録フォーマットグループボックスを設定する
                InitPreheatGroupBox();          //予熱グループボックスを設定する
                InitWarningJudgeTimeDic();      //警報判定回数用ディクショナリを設定する
                SetCommonTabData();             //データからコントロールを設定する
                SetW_groupBoxDispState();       //警報用表示グループボックスの状態を設定する
                SetChgScaleEquation(_form.Scale_Volt_Label);
                SetLmtUnitLabel();
            }
        }

        /// <summary>
        /// 詳細タブデータを取得する
        /// </summary>
        public override void GetTabData()
        {
            //共通データを取得する
            RecStartDetail_TR55i_BaseData d = _bd.TR55i_StDetailData;
            // Each getter also stores its raw byte in the matching _d field. Preheat_All ends up
            // as the preheat key plus the module gain from the display-digit choice, and
            // ModuleGain_All takes that same gain.
            d.v_lcd = GetVLCDEnum();     //表示桁IDを取得する
            d.voltType = GetRecFormatEnum();
            d.preheat = GetPreheatEnum();       //予熱を取得する
            d.Preheat_Time_All._b = GetPreheatTime();
            d.preheatTimeString = _phTime.Text;
            d.ModuleGain_All._b = (byte)GetModuleGainEnum();

            //入力上下限値文字列を保存変換する
            _hLmt.Text = RetConvertLimitString(_hLmt.Text);
            _lLmt.Text = RetConvertLimitString(_lLmt.Text);

            ImpGetTabData(_bd, _wON, _hLmt, _lLmt, _jdgComb);
        }

        /// <summary>
        /// 警報判定回数ディクショナリを初期化する
        /// </summary>
        public override void InitWarningJudgeTimeDic()
        {
            //タップの切り替えに対応するため２つ作成する
            ImpInitWarningJudgeTimeDic(_jdgComb);
            // Each tab has its own judge-count combo box, so both must hold the same items for
            // their indexes to stay in step.
            ImpInitWarningJudgeTimeDic(_jdgCombAfter);
        }

        /// <summary>
        /// 各コントロールのデータを設定する(具象クラス共通処理)
        /// </summary>
        public override void SetCommonTabData()
        {
            ImpSetCommonTabData(_d, _wON, _wOFF, _hLmt, _lLmt, _hLmtAfter, _lLmtAfter, _jdgComb, _jdgCombAfter, _wgrp, _hLabelAfter, _lLabelAfter);
         }
        
        /// <summary>
        /// 詳細ダイアログを検証する
        /// </summary>
        /// <returns></returns>
        public override bool IsDetailDialogValidation()
        {
            // Each check runs only if the previous one passed. ValidateChildren is reached only
            // after the limit and preheat checks succeed, and the first failure returns false.
            if (ImpSetWarningMonitorLimitTextBoxValidationExistSpace(_form, _wON.Checked, _hLmt, _lLmt))
            if (ChkPreheatTimeTextBoxValidation())
            if (_form.ValidateChildren())
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// GroupBoxの状態を設定する
        /// </summary>
        public override void SetW_groupBoxDispState()
        {
            ImpSetW_groupBoxDispState(_wgrp, _wON, _hLmt, _lLmt, _err, _lmtTab);
        }
        
        //RecStart_TR55iVoltの詳細データクラスへ設定するための値を取得する
        public override ushort GetHLimitRawData(string d, byte dmy)
        {
            ushort dat = 0;
            if (d.Length > 0)
            {
                // The text is in volts; times 1000 gives the millivolt figure the raw converter
                // takes. For example, "1.5" becomes 1500 before encoding.
                dat = FloatingPointNumberData.CalcFloatingPointNumberDataToRawData(Convert.ToDouble(d) * 1000, UnitEnum.VoltData);
            }
            else
            {
                // Empty text stores the no-limit marker.
                dat = 0xF00F;
            }
            return dat;
        }
        //RecStart_TR55iVoltの詳細データクラスへ設定するための値を取得する
        public override ushort GetLLimitRawData(string d, byte dmy)
        {
            ushort dat = 0;
            if (d.Length > 0)
            {
                // Same conversion as the upper limit: volts times 1000 are encoded, and empty text
                // gives 0xF00F.
                dat = FloatingPointNumberData.CalcFloatingPointNumberDataToRawData(Convert.ToDouble(d) * 1000, UnitEnum.VoltData);
            }
            else
            {
                dat = 0xF00F;
            }
            return dat;
        }


        /// <summary>
        /// チャンネル設定へ送るための値取得する
        /// </summary>
        public override string GetChgScaleLimitData(ushort raw, double slope, double offset)
        {
            string s = "";
            // The no-limit marker gives empty text. Any other raw value is formatted through slope
            // and offset by ComBaseFunc.
            if (raw == 0xF00F)
            {
                return s;
            }
            return ComBaseFunc.MakeVoltLimitText(raw, slope, offset);
        }

        /// <summary>
        /// 入力された上下限値文字列を保存する値に変換する
        /// </summary>
        public override string RetConvertLimitString(string s)
        {
            // Round-trips the volts through the raw encoding (times 1000, encode, decode, times
            // 0.001), so the box shows what will be stored, to four decimals. An input over the
            // limit returns empty. If only the rounded value is over, the original text is
            // returned unchanged. Empty input comes back as is.
            if (s.Length > 0) //入力があるなら
            {
                if (!ComBaseFunc.IsLimitOverVolt(Convert.ToDouble(s)))
                {
                    ushort d = FloatingPointNumberData.CalcFloatingPointNumberDataToRawData(Convert.ToDouble(s) * 1000, UnitEnum.VoltData);
                    double d1 = FloatingPointNumberData.CalcRawDataToFloatingPointNumberData(d, UnitEnum.VoltData) * 0.001;
                    if (!ComBaseFunc.IsLimitOverVolt(d1))
                    {
                        return String.Format("{0:f4}", d1);
                    }
                }
                else
                {
                    return "";
                }
            }
            return s;
        }

        /// <summary>
        /// チャンネル設定より来た下限値、上限値文字列を入力された値に変換する
        /// </summary>
        public override string RetConvertLimitString(string s, double slope, double offset)
        {
            if (s.Length > 0) //入力があるなら
            {
                // Inverts the scaling as (scaled - offset) / slope. For example, "25" with slope 2
                // and offset 5 gives 10. That value is encoded, decoded and scaled back, so the
                // text shows the stored-value equivalent to four decimals.
                double d = (Convert.ToDouble(s) - offset) / slope;
                ushort raw = FloatingPointNumberData.CalcFloatingPointNumberDataToRawData(Convert.ToDouble(d.ToString()), UnitEnum.VoltData);
                double d1 = (FloatingPointNumberData.CalcRawDataToFloatingPointNumberData(raw, UnitEnum.VoltData) * slope) + offset;
                return String.Format("{0:f4}", d1);
            }
            return s;
        }
        #region イベント
        /// <summary>
        /// 警報監視ONが変更された
        /// </summary>
        void WarnMonitorON_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons refresh the group state, so a switch is handled whichever one
            // fires.
            SetW_groupBoxDispState();
        }

        /// <summary>
        /// 警報監視OFFが変更された
        /// </summary>
        void WarnMonitorOFF_CheckedChanged(object sender, EventArgs e)
        {
            SetW_groupBoxDispState();
        }

        /// <summary> 
        /// 警報用\リミット(v)\上限値が変更された
        /// </summary> 
        void HLmtTextChanged(object sender, EventArgs e)
        {
            // Only edits made on the raw tab (index 0) are pushed to the scaled box. That write
            // raises HLmtAfterTextChanged, which does nothing while tab 0 is selected, so the
            // boxes don't feed each other in a loop.
            if (_lmtTab.SelectedIndex == 0)
            {
                _hLmtAfter.Text = ImpChangeLmtToScaleLmt(((TextBox)sender).Text, _scaleSettings.SlopeData, _scaleSettings.OffsetData, _form);
            }
        }

        /// <summary> 
        /// 警報用\リミット(v)\下限値が変更された
        /// </summary> 
        void LLmtTextChanged(object sender, EventArgs e)
        {
            if (_lmtTab.SelectedIndex == 0)
            {
                // Same one-way mirror for the lower limit, active only on the raw tab.
                _lLmtAfter.Text = ImpChangeLmtToScaleLmt(((TextBox)sender).Text, _scaleSettings.SlopeData, _scaleSettings.OffsetData, _form);
            }
        }

        /// <summary> 
        /// 警報用\後\上限値が変更された
        /// </summary> 
        void HLmtAfterTextChanged(object sender, EventArgs e)
        {
            if (_lmtTab.SelectedIndex == 1)
            {
                // Reverse direction, active only while the scaled tab (index 1) is selected. The
                // write into the raw box is ignored by its own handler for the same reason.
                _hLmt.Text = ImpRestoreLmtFromScaleLmt(((TextBox)sender).Text, _scaleSettings.SlopeData, _scaleSettings.OffsetData, _form);
            }
        }

        /// <summary> 
        /// 警報用\後\下限値が変更された
        /// </summary> 
        void LLmtAfterTextChanged(object sender, EventArgs e)
        {
            if (_lmtTab.SelectedIndex == 1)
            {
                _lLmt.Text = ImpRestoreLmtFromScaleLmt(((TextBox)sender).Text, _scaleSettings.SlopeData, _scaleSettings.OffsetData, _form);
            }
        }

        //判定　回数の　コンボボックスの　選択が変わったとき
        void JdgComboBoxChanged(object sender, EventArgs e)
        {
            //見た目の同期だけ取る
            if (_jdgComb != null && _jdgCombAfter != null)
            {
                // Setting SelectedIndex fires the other box's handler, which writes back the same
                // index. A ComboBox raises no further change for an unchanged index, so the sync
                // stops there.
                _jdgCombAfter.SelectedIndex = _jdgComb.SelectedIndex;
            }
        }

        //後　判定　回数の　コンボボックスの　選択が変わったとき
        void JdgComboBoxAfterChanged(object sender, EventArgs e)
        {
            //見た目の同期だけ取る
            if (_jdgComb != null && _jdgCombAfter != null)
            {
                _jdgComb.SelectedIndex = _jdgCombAfter.SelectedIndex;
            }
        }

        /// <summary>
        /// 予熱出力\予熱コンボボックスのインデックスが変わった時
        /// </summary>
        void Preheat_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The preheat choice first sets whether the time box is usable, then forces
            // instantaneous recording whenever preheat is on.
            SetPreheatTime_GroupBoxDisState();
            SetRecFormatGroupBoxDispStateforPreheat();
        }

        /// <summary> 
        /// 表\表示桁コンボボックスのインデックスが変わった時
        /// </summary> 
        void LCD_ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            SetVoltUnitLabel(((ComboBox)sender).SelectedItem.ToString());
        }

        /// <summary> 
        /// Voltタブの上でマウスが押された
        /// </summary> 
        void VoltPage_MouseDown(object sender, MouseEventArgs e)
        {
            SetPreheatComboBoxHiddenSettings(e);
        }
        
        private void SetPreheatComboBoxHiddenSettings(MouseEventArgs e)
        {
            //Shiftと右クリックされたらコンボボックスの項目追加する
            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift)
            {
                if ((Control.ModifierKeys & Keys.Control) == Keys.Control)
                {
                    if (e.Button == MouseButtons.Right)
                    {
                        // VoltContract is added only when the box holds exactly the dictionary's
                        // other entries, so repeating the gesture adds it just once. With three
                        // dictionary entries, a box of two items gets it as the third.
                        if (_phComb.Items.Count == _preheatDic.Count - 1)
                        {
                            _phComb.Items.Add(_preheatDic[PreheatEnum.VoltContract]);
                        }
                    }
                }
            }
        }
        #endregion

        #region 専用メソッド

        #region コントロール設定
        /// <summary>
        /// 表示桁IDコンボボックスを設定する
        /// </summary>
        private void InitVoltLCDComboBox()
        {
            _voltLCDDic = GetVoltLCDDic();
            _lcdComb.Items.Clear();

            // Items follow the dictionary's enumeration order. The same order is walked again to
            // find the index of _d.v_lcd; with no match the first item stays selected.
            foreach (KeyValuePair<Volt_LCDEnum, string> lcd in _voltLCDDic)
            {
                _lcdComb.Items.Add(lcd.Value);
            }

            int i = 0;
            _lcdComb.SelectedIndex = 0;

            foreach (KeyValuePair<Volt_LCDEnum, string> lcd in _voltLCDDic)
            {
                if (lcd.Key == _d.v_lcd)
                {
                    _lcdComb.SelectedIndex = i;
                    SetVoltUnitLabel(lcd.Value);
                    break;
                }
                i++;
            }
        }

        /// <summary>
        /// 記録フォーマットグループボックスを初期化する
        /// </summary>
        private void InitRecFormatGroupBox()
        {
            // Only voltType Syunji or Heikin checks one button; any other value leaves both
            // unchecked.
            _instant.Checked = _d.voltType == RecFormatEnum.Syunji ? true : false;      //瞬時
            _avrg.Checked = _d.voltType == RecFormatEnum.Heikin ? true : false;         //平均
        }

        /// <summary>
        /// 予熱グループボックスを初期化する
        /// </summary>
        private void InitPreheatGroupBox()
        {
            _preheatDic = GetPreheatDic();
            _phComb.Items.Clear();

            foreach (KeyValuePair<PreheatEnum, string> ph in _preheatDic)
            {
                if(ph.Key != PreheatEnum.VoltContract)  //第２種遮断器は非表示
                    _phComb.Items.Add(ph.Value);
            }
            _phComb.SelectedIndex = 0;
            // Only the low four bits of the stored preheat value are kept before it is matched
            // against the dictionary keys.
            _d.preheat = (PreheatEnum)((byte)_d.preheat & 0x0F);
            int i = 0;
            foreach (KeyValuePair<PreheatEnum, string> ph in _preheatDic)
            {
                if (ph.Key == _d.preheat)
                {
                    // A match at a dictionary position of the enum's value count minus one or
                    // later keeps index 0, instead of selecting a position the box may not hold.
                    if (i >= Enum.GetValues(typeof(PreheatEnum)).Length - 1)
                    {   //上の「ph.Key != PreheatEnum.VoltContract」で該当製品にだけ表示しているので
                        break;
                    }
                    _phComb.SelectedIndex = i;
                    break;
                }
                i++;
            }
            _phTime.Text = _d.preheatTimeString;
        }
        #region 制御用テキストボックス設定
        /// <summary>
        /// 制御用テキストボックスを設定する
        /// </summary>
        private void SetPreheatTextBoxValidation()
        {
            // Preheat time accepts whole numbers from 0 to 3600. Range and type errors show the
            // same message through the shared ErrorProvider.
            ValidationProperty vp = _form.PreheatOutTime_TextBox.Validation;
            vp.EnableRangeValidator = true;                                //範囲チェック有効
            //データ範囲を前提に汎用制御を構成させる
            vp.ValidationType = Elvelio.Windows.Forms.Validation.ValidationData.ValidationDataType.Integer;
            vp.MinimumValue = Convert.ToString(0);
            vp.MaximumValue = Convert.ToString(3600);
            vp.RangeErrorMessage = Message.INPUT_ERROR;
            vp.TypeMismatchErrorMessage = Message.INPUT_ERROR;
            vp.ErrorProvider = _err;                                        //エラープロバイダ
        }
        #endregion
        #endregion

        #region ByteからEnum取得
        /// <summary>
        /// 記録フォーマットEnumを取得する
        /// </summary>
        /// <returns>記録フォーマットEnum</returns>
        private RecFormatEnum GetRecFormatEnum()
        {
            // The choice is also recorded in the raw Volt_RecFormat_All byte. Anything other than
            // instantaneous counts as averaged.
            if (_instant.Checked)
            {
                _d.Volt_RecFormat_All._b = (byte)RecFormatEnum.Syunji;
                return RecFormatEnum.Syunji;       //瞬時
            }
            _d.Volt_RecFormat_All._b = (byte)RecFormatEnum.Heikin;
            return RecFormatEnum.Heikin;       //平均
        }

        /// <summary>
        /// 表示桁IDを取得する
        /// </summary>
        /// <returns>Byteの表示桁Enum</returns>
        private Volt_LCDEnum GetVLCDEnum()
        {
            // Matches the combo box text back to a key and writes it to Volt_LCD_All. With no
            // match, the mV fixed value is returned and Volt_LCD_All keeps its old value.
            foreach (KeyValuePair<Volt_LCDEnum, string> lcd in _voltLCDDic)
            {
                if (lcd.Value == (string)_lcdComb.SelectedItem)
                {
                    _d.Volt_LCD_All._b = (byte)lcd.Key;
                    return lcd.Key;
                }
            }
            return Volt_LCDEnum.MV_FixDecimal_1P;
        }

        /// <summary>
        /// 予熱出力を取得する
        /// </summary>
        /// <returns>Enumの予熱出力</returns>
        private PreheatEnum GetPreheatEnum()
        {
            // Same text match for preheat; the raw byte becomes the key plus the module gain.
            // GetModuleGainEnum re-reads the display-digit box, which also rewrites Volt_LCD_All.
            // With no match, OFF is returned and Preheat_All is left unchanged.
            foreach (KeyValuePair<PreheatEnum, string> ph in _preheatDic)
            {
                if (ph.Value == (string)_phComb.SelectedItem)
                {
                    _d.Preheat_All._b = (byte)ph.Key;
                    byte gain = (byte)GetModuleGainEnum();
                    _d.Preheat_All._b += gain;
                    return ph.Key;
                }
            }
            return PreheatEnum.OFF;
        }

        /// <summary>
        /// 予熱出力時間を取得する
        /// </summary>
        /// <returns>取得したUint16値</returns>
        private ushort GetPreheatTime()
        {
            ushort t = 0;   //初期値
            // Empty text gives 0. Convert.ToUInt16 throws on text that is not a whole number from
            // 0 to 65535, so this relies on the 0-3600 validation having passed.
            if (_phTime.Text.Length > 0)   //入力があるなら
            {
                t = Convert.ToUInt16(_phTime.Text);
            }
            return t;
        }
        #endregion

        #region Dictionary取得
        /// <summary>
        /// Dictionaryを作成し返す
        /// </summary>
        /// <returns>Dictionary(KeyID value文字表記)</returns>
        private Dictionary<Volt_LCDEnum, string> GetVoltLCDDic()
        {
            // Writes into the existing dictionary and returns it, so repeated calls overwrite the
            // same two keys instead of adding entries.
            _voltLCDDic[Volt_LCDEnum.V_Decimal_AutoP] = MyResources.GetString("VUnitText");         //V自動
            _voltLCDDic[Volt_LCDEnum.MV_FixDecimal_1P] = MyResources.GetString("mVUnitText");       //mV固定
            return _voltLCDDic;

        }

        /// <summary>
        /// Dictionaryを作成し返す
        /// </summary>
        /// <returns>Dictionary(KeyID value文字表記)</returns>
        private Dictionary<PreheatEnum, string> GetPreheatDic()
        {
            // Same pattern with three preheat entries; VoltContract is the one the combo box
            // normally hides.
            _preheatDic[PreheatEnum.OFF] = MyResources.GetString("PreheatOFFText");     //予熱しない
            _preheatDic[PreheatEnum.SignalContracts] = MyResources.GetString("PreheatSignalContractText");     //予熱するが制御信号出力
            _preheatDic[PreheatEnum.VoltContract] = MyResources.GetString("PreheatVoltageContractText");    //予熱するが-5Vだけ出力
            return _preheatDic;
        }
        #endregion
        /// <summary>
        /// ユニットゲインを取得する
        /// </summary>
        /// <returns>UNIT選択Enum</returns>
        private ModuleGainEnum GetModuleGainEnum()
        {
            // The mV display maps to the mV range and V auto to the V range, and anything else
            // falls back to mV. Each GetVLCDEnum call here also rewrites Volt_LCD_All.
            if (GetVLCDEnum() == Volt_LCDEnum.MV_FixDecimal_1P)
            {
                return ModuleGainEnum.mV_Range;   //mVUNIT
            }
            else if (GetVLCDEnum() == Volt_LCDEnum.V_Decimal_AutoP)
            {
                return ModuleGainEnum.V_Range;   //VUNIT
            }
            return ModuleGainEnum.mV_Range;   //mVUNIT
        }
        /// <summary>
        /// Labelのレンジ単位表記を設定する
        /// </summary>
        /// <param name="voltUnitStr"></param>
        private void SetVoltUnitLabel(string voltUnitStr)
        {
        }
        /// <summary>
        /// 予熱出力\予熱出力時間GroupBoxの状態を設定する
        /// </summary>
        private void SetPreheatTime_GroupBoxDisState()
        {
            // Any preheat other than OFF enables the time group. Disabling it also clears the
            // box's error and text, so GetPreheatTime then yields 0.
            _phgrp.Enabled = GetPreheatEnum() != PreheatEnum.OFF ? true : false;
            if (_phgrp.Enabled == false)
            {    //Errorを解除する
                _err.SetError(_phTime, null);       
                _phTime.Text = "";
            }
        }

        /// <summary>
        /// Volt_記録フォーマットGroupBoxの状態を設定する
        /// </summary>
        private void SetRecFormatGroupBoxDispStateforPreheat()
        {
            //予熱チェックされているとき
            if (GetPreheatEnum() != PreheatEnum.OFF)
            {
                _recfmtgrp.Enabled = false;
                _instant.Checked = true;        //瞬時を選択する
                _avrg.Checked = false;          //平均不許可
            }
            else
            {
                _recfmtgrp.Enabled = true;      //瞬時、平均とも許可する
            }
        }

        /// <summary>
        /// 予熱出力時間テキストボックスのValidationのチェック
        /// </summary>
        /// <returns></returns>
        private bool ChkPreheatTimeTextBoxValidation()
        {
            // Any preheat selection other than the first item needs a nonzero time. Empty text or
            // "0" shows the input-error box and fails validation, even though the range validator
            // accepts 0.
            if (_phComb.SelectedIndex != 0)
            {
                if (_phTime.Text.Length == 0 || _phTime.Text == "0")
                {
                    MyUty.MyMsgBox(Message.INPUT_ERROR, _form, false);
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// 上下限Labelの単位表記を設定する
        /// </summary>
        private void SetLmtUnitLabel()
        {
            // Both scaled-side unit labels show the scale settings' unit text.
            _hLabelAfter.Text = _scaleSettings.UnitData;
            _lLabelAfter.Text = _scaleSettings.UnitData;
        }
        #endregion
        #endregion
    }
}

/*
 * Base class of the per-channel handlers for the TR55i start-detail dialog. It keeps a reference
 * to the dialog, the scale settings and a map from alarm judge time to display text. Its virtual
 * hooks return placeholder results (false, 0, "", true) until a subclass overrides them. The
 * protected Imp methods do the real work on controls passed in by the subclass. The judge-time map
 * is filled by GetWarningJudgeTimeDic, normally through ImpInitWarningJudgeTimeDic.
 * GetwJudgeTimeEnum, used by ImpGetTabData, reads that same map to turn the combo text back into
 * an enum value, so the combo must be initialised first.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Resources;
using Elvelio.Windows.Forms;
using Elvelio.Windows.Forms.Validation;

namespace TR5xS
{
    /// <summary>
    /// 子画面用部品のイベントハンドラの基底クラスです。
    /// </summary>
    class RecStartDetail_TR55i_BaseForm
    {
        /// <summary>
        /// 詳細画面の参照を保持します。
        /// </summary>
        private RecStartDetail_TR55i_Form _form;
        /// <summary>
        /// 上下限値タブの番号
        /// </summary>
        protected enum TAB_NO
        {
            TAB_GRAPH = 0,
            TAB_CCONVERSION = 1,
        }
        /// <summary>
        /// 子画面個別のProperty設定データ
        /// </summary>
        protected ScaleSettings   _scaleSettings;
        /// <summary>
        /// Stays empty until GetWarningJudgeTimeDic runs. While empty, any combo selection is read
        /// back as tm_10min.
        /// </summary>
        protected Dictionary<WarningJudgeTimeEnum, String> _wJudgeTimeDic = new Dictionary<WarningJudgeTimeEnum, string>();
        protected CommonUty _uty = new CommonUty();

        /// <summary>
        /// 子画面用部品イベントハンドラのコンストラクタです。
        /// </summary>
        /// <param name="d">開始情報</param>
        /// <param name="form">詳細画面</param>
        public RecStartDetail_TR55i_BaseForm(RecStartInfo_TR55i_Base d, RecStartDetail_TR55i_Form form, ScaleSettings sc)
        {
            // Only the form and the scale settings are kept. The slope and offset in
            // `_scaleSettings` drive the scaled-limit display and the equation label.
            _form = form;
            _scaleSettings = sc;
        }

        /// <summary>
        /// 警報動作ONのテキストボックスにバリデーションの設定を行います。 
        /// </summary>
        virtual public void SetWarningMonitorLimitTextBoxValidation()
        {

        }

        /// <summary>
        /// タブにデータをセットします。
        /// </summary>
        virtual public void SetTabData()
        {

        }

        /// <summary>
        /// タブからデータを取得します。
        /// </summary>
        virtual public void GetTabData()
        {

        }

        /// <summary>
        /// 警報判定にコンボボックスで使用する警報判定時間データを作成します。
        /// </summary>
        virtual public void InitWarningJudgeTimeDic()
        {

        }

        /// <summary>
        /// 共通部分にデータをセットします。
        /// </summary>
        virtual public void SetCommonTabData()
        {

        }

        /// <summary>
        /// 必須チェックやドット付き小数のチェック等のバリデーションを行います。
        /// </summary>
        virtual public Boolean IsDetailDialogValidation()
        {
            // The base version reports the dialog as invalid, so a subclass must override it for
            // its input to be accepted.
            return false;
        }

        /// <summary>
        /// 差分警報設定のDispState設定を行います。
        /// </summary>
        virtual public void SetW_groupBoxDispState()
        {

        }

        /// <summary>
        /// 上限値の文字列から上限値 生データを取得します。
        /// </summary>
        virtual public ushort GetHLimitRawData(String d, byte dunit)
        {
            // The base version returns a raw limit of 0; subclasses supply the unit-specific
            // conversion that ImpGetTabData calls.
            return 0;
        }

        /// <summary>
        /// 下限値の文字列から下限値 生データを取得します。
        /// </summary>
        virtual public ushort GetLLimitRawData(String d, byte dunit)
        {
            return 0;
        }

        /// <summary>
        /// ２種類の文字列表示上下限値を取得します。
        /// </summary>
        virtual public String GetChgScaleLimitData(ushort d, double slope, double offset)
        {
            return "";
        }

        /// <summary>
        /// 文字列表示上下限値の小数点を付加します。
        /// </summary>
        virtual public String RetConvertLimitString(String s)
        {
            return "";
        }


        /// <summary>
        /// スケーリング後の文字列表示上下限値を取得します
        /// </summary>
        virtual public String RetConvertLimitString(String d, double slope, double offset)
        {
            return "";
        }

        /// <summary>
        /// ユーザーが開始設定を変更したかどうかをチェックします。
        /// </summary>
        virtual public Boolean IsDetailChanged()
        {
            // The base version reports a change, so callers treat the settings as modified unless
            // a subclass says otherwise.
            return true;
        }

        /// <summary>
        /// ユーザーが開始センサーを変更したかどうかをチェックします。
        /// </summary>
        virtual public Boolean IsSensorChanged()
        {
            return true;
        }


        /// <summary>
        /// 警報判定時間コンボボックスを初期化します。（実処理）
        /// </summary>
        protected void ImpInitWarningJudgeTimeDic(ComboBox combo)
        {
            // Clearing first keeps repeated calls from adding duplicate entries.
            // ImpSetCommonTabData maps enum positions straight to combo indexes, so the items must
            // appear in enum value order.
            combo.Items.Clear();
            foreach (KeyValuePair<WarningJudgeTimeEnum, String> d in GetWarningJudgeTimeDic())
            {
                combo.Items.Add(d.Value);
            }
            // Selects the first entry. ImpSetCommonTabData may later replace this with the stored
            // judge time.
            combo.SelectedIndex = 0;
        }

        /// <summary>
        /// 警報動作ONのテキストボックスにバリデーションの設定を行います。（実処理）
        /// </summary>
        protected void ImpInitWarningMonitorLimitTextBoxValidation(ValidationTextBox hLmt, ValidationTextBox lLmt)
        {
            // Both limit boxes get the same Double-type range validation and the same error text.
            // The actual bounds are set separately through ImpSetLimitData.
            ValidationProperty hLmtValidation     = hLmt.Validation;
            hLmtValidation.EnableRangeValidator   = true;
            hLmtValidation.ValidationType         = ValidationData.ValidationDataType.Double;
            hLmtValidation.RangeErrorMessage      = Properties.Message.INPUT_ERROR;
            hLmtValidation.TypeMismatchErrorMessage = Properties.Message.INPUT_ERROR;

            ValidationProperty lLmtValidation     = lLmt.Validation;
            lLmtValidation.EnableRangeValidator   = true;
            lLmtValidation.ValidationType         = ValidationData.ValidationDataType.Double;
            lLmtValidation.RangeErrorMessage      = Properties.Message.INPUT_ERROR;
            lLmtValidation.TypeMismatchErrorMessage = Properties.Message.INPUT_ERROR;
        }

        /// <summary>
        /// バリデーションにLimit値のデータをセットする（実処理）
        /// </summary>
        protected void ImpSetLimitData(ValidationProperty h_p, ValidationProperty l_p, int min, int max)
        {
            // The same bounds apply to the upper and lower boxes, so each limit alone is only
            // range-checked. The order between them is checked in CheckLimitTextDouble.
            h_p.MinimumValue = Convert.ToString(min);
            h_p.MaximumValue = Convert.ToString(max);
            l_p.MinimumValue = Convert.ToString(min);
            l_p.MaximumValue = Convert.ToString(max);
        }

        /// <summary>
        /// バリデーションにLimit値のデータをセットする（実処理）
        /// </summary>
        protected void ImpSetLimitData(ValidationProperty h_p, ValidationProperty l_p, double min, double max)
        {
            // The double values are turned into strings with the current culture, so the decimal
            // separator follows the system settings.
            h_p.MinimumValue = Convert.ToString(min);
            h_p.MaximumValue = Convert.ToString(max);
            l_p.MinimumValue = Convert.ToString(min);
            l_p.MaximumValue = Convert.ToString(max);
        }

        /// <summary>
        /// タブからデータを取得する（実処理）
        /// </summary>
        protected void ImpGetTabData(RecStartInfo_TR55i_Base d, RadioButton wON, TextBox hLmt, TextBox lLmt, ComboBox jdgComb)
        {
            // Writes the dialog state back into the TR55i detail data. Limits and judge time are
            // reset to zero and empty strings first, so an Off alarm is always stored as zeros.
            RecStartDetail_TR55i_BaseData data = d.TR55i_StDetailData;

            data.warnMonitor = GetwarnMonitorEnum(wON.Checked);
            data.WarningMonitor_All._b = (byte)data.warnMonitor;

            // 各値はOFFの時は0を指定する
            data.HLimit_All._b = 0;
            data.LLimit_All._b = 0;
            data.HLimitString = "";
            data.LLimitString = "";
            data.WarnJudgeTime_All._b = 0;

            if (data.warnMonitor == WarningMonitorEnum.On)
            {
                // Limits are stored only when the two texts differ. If both boxes hold "25", or
                // both are empty, both raw limits stay 0. With a judge time of 0,
                // ImpSetCommonTabData would read that back as alarm Off.
                if (hLmt.Text != lLmt.Text)
                {
                    data.HLimitString = hLmt.Text;
                    // The raw conversion is chosen by the subclass and receives the raw
                    // temperature-unit byte, not the enum.
                    data.HLimit_All._b = GetHLimitRawData(data.HLimitString, data.TemprUnit_All._b);
                    data.LLimitString = lLmt.Text;
                    data.LLimit_All._b = GetLLimitRawData(data.LLimitString, data.TemprUnit_All._b);
                }

                // An unmatched or null selection gives tm_10min. The enum value is then narrowed
                // to ushort for the raw field.
                data.wJudgeTime = GetwJudgeTimeEnum(jdgComb.SelectedItem);
                data.WarnJudgeTime_All._b = (ushort)data.wJudgeTime;
            }
        }

        /// <summary>
        /// 共通部分にデータをセットする（実処理）
        /// </summary>
        protected void ImpSetCommonTabData(RecStartDetail_TR55i_BaseData d, RadioButton wON, RadioButton wOFF, TextBox hLmt, TextBox lLmt, TextBox hLmtAfter, TextBox lLmtAfter, ComboBox jdgComb, ComboBox jdgCombAfter, GroupBox wgrp, Label hLmtAfterLabel, Label lLmtAfterLabel)
        {
            //警報OFFかチェック
            if (d.HLimit_All._b == d.LLimit_All._b && d.WarnJudgeTime_All._b == 0)
                d.warnMonitor = WarningMonitorEnum.Off;

            // At this point `warnMonitor` may just have been forced to Off, because equal raw
            // limits with a judge time of 0 count as no alarm. Both radio buttons are set
            // explicitly instead of relying on radio grouping.
            wON.Checked = d.warnMonitor == WarningMonitorEnum.On ? true : false;
            wOFF.Checked = d.warnMonitor == WarningMonitorEnum.Off ? true : false;

            if (wON.Checked)
            {
                // The limit boxes show the stored text. The optional "after" boxes show the scaled
                // value, computed from the raw limit with the current slope and offset; a null
                // control skips that box.
                hLmt.Text = d.HLimitString;
                if (hLmtAfter != null)
                {
                    hLmtAfter.Text = GetChgScaleLimitData(d.HLimit_All._b, _scaleSettings.SlopeData, _scaleSettings.OffsetData);
                }

                lLmt.Text = d.LLimitString;
                if (lLmtAfter != null)
                {
                    lLmtAfter.Text = GetChgScaleLimitData(d.LLimit_All._b, _scaleSettings.SlopeData, _scaleSettings.OffsetData);
                }

                // Finds the stored judge time's position in enum order and uses that position as
                // the combo index.
                int i = 0;
                Array arrayWJT = Enum.GetValues(typeof(WarningJudgeTimeEnum));

                foreach (int ai in arrayWJT)
                {
                    if (ai == (int)d.wJudgeTime)
                    {    // 項目数が足らない場合、値が足らなくなり、BOX画面の文字が灰色になる。
                        // If the combo has fewer items than the position, the last item is
                        // selected instead. For example, position 5 with 3 items gives index 2. In
                        // that case the loop continues and the second combo is left unchanged.
                        if (jdgComb.Items.Count > i)
                        {
                            jdgComb.SelectedIndex = i;
                            if (jdgCombAfter == null) break;
                            jdgCombAfter.SelectedIndex = i;
                            break;
                        }
                        else
                        {
                            jdgComb.SelectedIndex = jdgComb.Items.Count - 1;
                        }

                    }
                    i++;
                }
            }
            // Alarm-detail controls are editable only while the alarm is On.
            wgrp.Enabled = wON.Checked;
        }

        /// <summary>
        /// 差分警報設定のDispState設定を行います。（実処理）
        /// </summary>
        protected void ImpSetW_groupBoxDispState(GroupBox wgrp, RadioButton wON, ValidationTextBox hLmt, ValidationTextBox lLmt, ErrorProvider err, TabControl lmtTab)
        {
            // Enables the alarm group and, when one is given, the limit tab control, both
            // following the On radio button.
            wgrp.Enabled = wON.Checked;
            if (lmtTab != null)
            {
                lmtTab.Enabled = wON.Checked;
            }
        }

        /// <summary>
        /// 警報判定時間コンボボックスのList情報を作成する（実処理）
        /// </summary>
        protected Dictionary<WarningJudgeTimeEnum, String> GetWarningJudgeTimeDic()
        {
            // Rebuilds the map from every enum value. Existing keys are overwritten, so repeated
            // calls never add entries. Display text is the enum name without its prefix; for
            // example tm_10min becomes "10min".
            Array jdataArray = Enum.GetValues(typeof(WarningJudgeTimeEnum));
            foreach (WarningJudgeTimeEnum u in jdataArray)
            {
                _wJudgeTimeDic[u] = MakeJudgeTimeStr(u.ToString());
            }
            return _wJudgeTimeDic;
        }

        /// <summary>
        /// Limit値のvalidation を行います。(実処理)
        /// </summary>
        protected Boolean ImpSetWarningMonitorLimitTextBoxValidation(Form form, Boolean warnFlag, TextBox hLmt, TextBox lLmt)
        {
            // With the alarm Off, input is accepted without checks. With it On, the form's own
            // validators must pass, then both limits must be non-empty, then lower must be below
            // upper. Any failure shows INPUT_ERROR and returns false; for example, an upper of
            // "30" with a lower of "30" fails.
            Boolean flag = false;
            if (warnFlag)
            {
                if (form.ValidateChildren())
                {
                    flag = CheckLimitTextLength(hLmt.Text, lLmt.Text);
                    if (flag)
                        flag = CheckLimitTextDouble(hLmt.Text, lLmt.Text);
                }
                if (!flag)
                    MyUty.MyMsgBox(Properties.Message.INPUT_ERROR, form, false);
            }
            else
            {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// Limit値のvalidation を行います。(実処理 Space)
        /// </summary>
        protected Boolean ImpSetWarningMonitorLimitTextBoxValidationExistSpace(Form form, Boolean warnFlag, TextBox hLmt, TextBox lLmt)
        {
            // Same checks, except that a single empty box is accepted. An upper of "50" with an
            // empty lower returns true with no order check. Two empty boxes still fail.
            Boolean flag = false;
            if (warnFlag)
            {
                if (form.ValidateChildren())
                {
                    flag = CheckLimitTextLength(hLmt.Text, lLmt.Text);
                    if (flag)
                        flag = CheckLimitTextDouble(hLmt.Text, lLmt.Text);
                    else if (hLmt.Text.Length != 0 || lLmt.Text.Length != 0)
                    {
                        flag = true;
                    }
                }
                if (!flag)
                    MyUty.MyMsgBox(Properties.Message.INPUT_ERROR, form, false);
            }
            else
            {
                flag = true;
            }
            return flag;
        }

        /// <summary>
        /// 警報判定時間コンボボックスの文字列情報を作成する（実処理）
        /// </summary>
        protected String MakeJudgeTimeStr(String s)
        {
            // Expects every judge-time name to start with "tm_". A name shorter than three
            // characters would make Substring throw.
            int fixCount = "tm_".Length;
            return s.Substring(fixCount, s.Length - fixCount);
        }

        /// <summary>
        /// スケーリング後の値に変換する処理（実処理）
        /// </summary>
        protected String ImpChangeLmtToScaleLmt(String s, double slope, double offset, RecStartDetail_TR55i_Form form)
        {
            // Uses the slope and offset from `_scaleSettings` for the scaled string and its
            // formatting. Returns an empty string when any validator on the form fails.
            if (form.ValidateChildren())
            {
                String strRet = "";
                strRet = ComBaseFunc.RetChgScaleLimitString(s, _scaleSettings.SlopeData, _scaleSettings.OffsetData);
                return RetConvertLimitString(strRet, _scaleSettings.SlopeData, _scaleSettings.OffsetData);
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// スケーリング値から元の値に戻す処理（実処理）
        /// </summary>
        protected String ImpRestoreLmtFromScaleLmt(String s, double slope, double offset, RecStartDetail_TR55i_Form form)
        {
            // Reverses scaling with the slope and offset passed in. The result then goes through
            // the single-argument RetConvertLimitString. An empty string is returned when form
            // validation fails.
            if (form.ValidateChildren())
            {
                String strRet = "";
                strRet = ComBaseFunc.RetRestoreChgScaleLimitString(s, slope, offset);

                return RetConvertLimitString(strRet);
            }
            else
            {
                return "";
            }
        }

        /// <summary>
        /// Limit値のvalidation の初期化を行います。(実処理)
        /// </summary>
        protected void SetLmtTextBoxValidation(ValidationTextBox tbox, ErrorProvider err)
        {
            // Same Double range setup as the paired limit-box method, with error display attached
            // to the given ErrorProvider. The range bounds still come from ImpSetLimitData.
            tbox.Validation.EnableRangeValidator = true;
            tbox.Validation.ValidationType = ValidationData.ValidationDataType.Double;
            tbox.Validation.RangeErrorMessage = Properties.Message.INPUT_ERROR;
            tbox.Validation.TypeMismatchErrorMessage = Properties.Message.INPUT_ERROR;
            tbox.Validation.ErrorProvider = err;
         
        }

        /// <summary>
        /// Builds the scaling equation label from the current slope and offset. Slope 1.5 with
        /// offset -2 gives "y = 1.5000 x - 2.0000". The offset is printed as an absolute value with
        /// its sign taken separately, so a minus never appears twice. A slope of exactly 0 leaves
        /// the slope text empty.
        /// </summary>
        protected void SetChgScaleEquation(Label eqlabel)
        {
            String slopestr = "";
            String offsetstr = "";
            String sign = " + ";

            if (_scaleSettings.SlopeData != 0)
            {
                slopestr = string.Format("{0:f4}", _scaleSettings.SlopeData);
            }

            offsetstr  = string.Format("{0:f4}", Math.Abs(_scaleSettings.OffsetData));
            if (_scaleSettings.OffsetData < 0) sign = " - ";

            eqlabel.Text = "y = " + slopestr + " x" + sign + offsetstr;
        }

        /// <summary>
        /// Limit値の入力があるかチェックする（実処理）
        /// </summary>
        private Boolean CheckLimitTextLength(String HLimit, String LLimit)
        {
            // Only empty text fails here; whitespace counts as input and is left for the numeric
            // check.
            if (HLimit.Length <= 0 || LLimit.Length <= 0)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 下限値が上限値より小さいかチェックする（実処理）
        /// </summary>
        private Boolean CheckLimitTextDouble(String HLimit, String LLimit)
        {
            if (Convert.ToDouble(LLimit) >= Convert.ToDouble(HLimit))
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// 警報動作の状態を列挙体に変換し、返します。
        /// </summary>
        private WarningMonitorEnum GetwarnMonitorEnum(Boolean nFlag)
        {
            WarningMonitorEnum k;

            if (nFlag == false)
                k = WarningMonitorEnum.Off;
            else
                k = WarningMonitorEnum.On;

            return k;
        }

        /// <summary>
        /// 警報判定時間選択ComboBox情報を列挙体に変換し、返します。
        /// </summary>
        private WarningJudgeTimeEnum GetwJudgeTimeEnum(object d)
        {
            // Searches the map by display text. A null selection, an empty map or no match all
            // fall back to tm_10min. The cast assumes the combo items are strings, as
            // ImpInitWarningJudgeTimeDic adds them.
            if (d != null)
            {
                foreach (KeyValuePair<WarningJudgeTimeEnum, String> g in _wJudgeTimeDic)
                {
                    if (g.Value == (String)d)
                    {
                        return g.Key;
                    }
                }
            }
            return WarningJudgeTimeEnum.tm_10min;
        }
    }
}

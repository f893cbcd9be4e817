/*
 * Drives the electric (mV) tab of the TR55i record-start detail dialog. The constructor takes the
 * tab's controls from the form and wires events. The raw limit boxes and the scaled "after" boxes
 * copy into each other through the scale conversion, and the direction depends on which limit tab
 * is selected. The two judge-time combos mirror each other's selection. SetTabData fills the
 * controls from the detail data. GetTabData snaps the limit text to values the device can store
 * and hands it to ImpGetTabData. Empty limit text is stored as raw 61455, and that raw value turns
 * back into empty text.
 */
using System;
using System.Windows.Forms;

using Elvelio.Windows.Forms;
using Td5xFibCom_CS.dll.Td5xCom;

namespace TR5xS
{
    /// <summary>
    /// 記録開始詳細（TR55i用）エレクトリックフォーム 
    /// </summary>
    class RecStartDetail_TR55i_ElectricForm : RecStartDetail_TR55i_BaseForm
    {
        /// <summary>
        /// The owning dialog; every control below is taken from it.
        /// </summary>
        private RecStartDetail_TR55i_Form _form;
        private RecStartInfo_TR55i_Base _bd;
        /// <summary>
        /// The detail data cast to its electric form; the constructor throws InvalidCastException
        /// if it holds a different kind of detail data.
        /// </summary>
        private RecStartDetail_TR55i_ElectricData _d;
        private RadioButton _wON;          // 警報モニタＯＮ
        private RadioButton _wOFF;         // 警報モニタＯＦＦ
        private RadioButton _instant;      // 瞬時値
        private RadioButton _avrg;         // 平均
        private ValidationTextBox _hLmt;        // 上限値
        private ValidationTextBox _lLmt;        // 下限値
        private ValidationTextBox _hLmtAfter;   // 上限値（変換後）
        private ValidationTextBox _lLmtAfter;   // 下限値（変換後）
        private ComboBox _jdgComb;         // 判定時間ＣｏｍｂｏＢｏｘ
        private ComboBox _jdgCombAfter; // 判定時間ＣｏｍｂｏＢｏｘ（変換後）
        private GroupBox _wgrp;            // 警報グループ
		/// <summary>
		/// Shared error provider that shows validation marks on the limit boxes.
		/// </summary>
		private ErrorProvider _err;
		/// <summary>
		/// Its selected tab decides which direction the limit boxes copy in.
		/// </summary>
		private TabControl _lmtTab;  // リミット上下限用タブコントロール
		private Label _hLabelAfter;
		private Label _lLabelAfter;


		public RecStartDetail_TR55i_ElectricForm(RecStartInfo_TR55i_Base d,
												RecStartDetail_TR55i_Form form, ScaleSettings sc,
												ErrorProvider err):base(d, form, sc)
        {
            _form = form;
			_err = err;
			
			_bd = d;
            _d = (RecStartDetail_TR55i_ElectricData)d.TR55i_StDetailData;
            _wON = _form.WarningMonitorONElectric_RadioButton;
            _wOFF = _form.WarningMonitorOFFElectric_RadioButton;
            _instant = _form.InstantElc_RadioButton;
            _avrg = _form.AvrgElc_RadioButton;
            _hLmt = _form.HLimitElectric_TextBox;
            _lLmt = _form.LLimitElectric_TextBox;
            _hLmtAfter = _form.HLimitElectric_After_TextBox;
            _lLmtAfter = _form.LLimitElectric_After_TextBox;
            _jdgComb = _form.JudgeTimeElectric_ComboBox;
            _jdgCombAfter = _form.JudgeTimeElectric_After_ComboBox;
            _wgrp = _form.WA_groupBox;
			_lmtTab = _form.Electric_Lmt_tabControl;  // リミット上下限用タブコントロール
			_hLabelAfter = _form.HElectricUnit_After_Label;
			_lLabelAfter = _form.LElectricUnit_After_Label;
			
			
			// コールバックの登録
			_wON.CheckedChanged += this.WarnMonitorON_CheckedChanged;
            _wOFF.CheckedChanged += this.WarnMonitorOFF_CheckedChanged;
			// Each TextChanged handler writes to the other box only while its own side's tab is
			// selected, so the write does not echo back.
			this._hLmt.TextChanged += this.HLmtTextChanged;
         	this._lLmt.TextChanged += this.LLmtTextChanged;
			this._hLmtAfter.TextChanged += this.HLmtAfterTextChanged;
         	this._lLmtAfter.TextChanged += this.LLmtAfterTextChanged;
            // Each combo copies the other's index, which keeps both on the same judge time.
            _jdgComb.SelectedIndexChanged += this.JdgComboBoxChanged;
            _jdgCombAfter.SelectedIndexChanged += this.JdgComboBoxAfterChanged;
			
			// 電気用の上下限値に検索条件を付加する
			SetLmtTextBoxValidation(_hLmt, _err);
			SetLmtTextBoxValidation(_lLmt, _err);
			SetLmtTextBoxValidation(_hLmtAfter, _err);
			SetLmtTextBoxValidation(_lLmtAfter, _err);
		}
		//*=================================================
		// 警報モニタの上下限値のvalidation登録
		//*=================================================
		public override void SetWarningMonitorLimitTextBoxValidation()
		{
			// Validations登録
			ImpInitWarningMonitorLimitTextBoxValidation(_hLmt, _lLmt);
			// Validations上下限値取得
			ImpSetLimitData(_hLmt.Validation, _lLmt.Validation, 
											0.0, 5241.6);
		}
		//*=================================================
		// データ表示（タブ）
		//*=================================================
		public override void SetTabData()
		{
			// Without electric detail data the tab is left untouched.
			if (_d != null)
			{
				InitRecFormatGroupBox();
				// Both combos are filled before SetCommonTabData loads the stored values.
				InitWarningJudgeTimeDic();
				SetCommonTabData();
				SetW_groupBoxDispState();
				SetChgScaleEquation(_form.Scale_Electric_Label);
				SetLmtUnitLabel();
			}
		}
		//*=================================================
		// データ取得（タブ）
		//*=================================================
		public override void GetTabData()
		{
			RecStartDetail_TR55i_BaseData b = _bd.TR55i_StDetailData;

            // GetRecFormatEnum also writes the record format byte into the electric data.
            b.elcType = GetRecFormatEnum();	// 記録フォーマット
            // 上下限値取得 

			// 5241.6mV問題変更
			// 上下限値は未変換の段階では、textboxに何もいれていなければ""が入っている。
			// そのため、その状態でクラス更新を行うとraw値が0(0.0mV)になって不本意な設定値となっていたがいれていなければそのまま(61455(-50.0)mVで値保存
			// 数値上扱いは0.0mVだが、いれていな(未)事と、有効な全く値がはいっていない(そもそもゼロが保存されたことなどない)ので影響はこれのみ
			_hLmt.Text = RetConvertLimitString(_hLmt.Text);
			_lLmt.Text = RetConvertLimitString(_lLmt.Text);

			// ImpGetTabData reads the rewritten text, so the normalisation above must come first.
			// Writing Text also raises the TextChanged handlers, so on the graph tab the after
			// boxes are refreshed as well.
			ImpGetTabData(_bd, _wON, _hLmt, _lLmt, _jdgComb);
        }

        public override void InitWarningJudgeTimeDic()
        {
            // Both combos get the same list, so index mirroring selects the same judge time in
            // each.
            ImpInitWarningJudgeTimeDic(_jdgComb);
            ImpInitWarningJudgeTimeDic(_jdgCombAfter);
        }

        /// <summary>
        /// 記録開始詳細ダイアログの共通タブ展開
        /// </summary>
        public override void SetCommonTabData()
        {
		    ImpSetCommonTabData(_d, _wON, _wOFF, _hLmt, _lLmt, _hLmtAfter, _lLmtAfter,
								_jdgComb, _jdgCombAfter, _wgrp, _hLabelAfter, _lLabelAfter);
        }

        /// <summary>
        /// 記録開始詳細ダイアログでのフォーム入力チェック
        /// </summary>
        public override Boolean IsDetailDialogValidation()
        {
			// The monitor's checked state is passed in, so the limit check knows whether warning
			// monitoring is on.
			return ImpSetWarningMonitorLimitTextBoxValidationExistSpace(_form, _wON.Checked, _hLmt, _lLmt);
		}

        /// <summary>
        /// 警報groupbox の表示状態、TextBoxのエラー属性を制御する
        /// </summary>
		public override void SetW_groupBoxDispState()
		{
			ImpSetW_groupBoxDispState(_wgrp, _wON, _hLmt, _lLmt, _err, _lmtTab);
		}
		public override UInt16 GetHLimitRawData(string d, byte dmy)
		{
			UInt16 ret = 0;
			if (d.Length > 0)
			{
				ret = FloatingPointNumberData.CalcFloatingPointNumberDataToRawData(Convert.ToDouble(d), UnitEnum.ElectricData);
			}
			else
			{
				// Empty text is stored as 61455, which GetChgScaleLimitData turns back into empty
				// text.
				ret = 61455;
			}
			return ret;
		}
		public override UInt16 GetLLimitRawData(string d, byte dmy)
		{
			UInt16 ret = 0;
			if (d.Length > 0)
			{
				ret = FloatingPointNumberData.CalcFloatingPointNumberDataToRawData(Convert.ToDouble(d), UnitEnum.ElectricData);
			}
			else
			{
				// Handled the same way as the upper limit.
				ret = 61455;
			}
			return ret;
		}
		// スケール計算用
		// スケール変換を行った値をstringで返す
		public override String GetChgScaleLimitData(UInt16 raw, Double slope, Double offset)
		{
			String ret = "";

			// The empty-limit raw value gives empty text instead of a converted number.
			if(raw == 61455) return ret;

			// TR55Iは完成品で0.1mVを1pointとして値が入っているのでこれに補正をかける
			// 5214mV等の1-84のスケーリング値を元にスケーリング補正を行ったほうが適切。
			return ComBaseFunc.MakeElectricLimitText(raw, slope, offset);
		}

		// 5241.6mV仕様変更
		public override string RetConvertLimitString(string s)
		{
			// In-range text is converted to a raw value and back, then printed with four decimals:
			// a round-tripped 12.3 shows as "12.3000". Out-of-range text becomes empty.
			if (s.Length > ComSysDef.ZEROCHK)
			{
				if (ComBaseFunc.IsLimitOverElectric(Convert.ToDouble(s)) == false)	// ← 動作範囲の場合
				{
					UInt16 buff =
					FloatingPointNumberData.CalcFloatingPointNumberDataToRawData(Convert.ToDouble(s), UnitEnum.ElectricData);
					Double val = FloatingPointNumberData.CalcRawDataToFloatingPointNumberData(buff, UnitEnum.ElectricData);
					if (ComBaseFunc.IsLimitOverElectric(val) == false)
					{
						return String.Format("{0:f4}", val);
					}
				}
				else
				{
					//元の設定値の作り直し
					return "";
				}
			}
			// Text no longer than ComSysDef.ZEROCHK, or whose round-tripped value falls out of
			// range, is returned unchanged.
			return s;
		}
		/// <summary>
		/// 5241.6mV仕様変更
		/// </summary>
		public override string RetConvertLimitString(string s, Double slope, Double offset)
		{
			if (s.Length > ComSysDef.ZEROCHK)
			{
				// まず、入力されたスケーリング値は入力値のままなので1-84に戻してその値を
				// 5241.6mVの現実値に変更をおこなってやる。
				// テキストが入力されてスケーリング設定されたらラベルの値を変更にてそれをセットテキストで
				// 戻すか、スケール設定クラスから読み直す
				// 計測値はstr値から判定するが、スケール値（電圧）については　補正されないので補正するようにする
				Double val1 = (Convert.ToDouble(s) - offset) / slope;//スケーリング値補正
				// The scaled input is first mapped back to mV: with slope 2, offset 10 and input
				// 30, (30 − 10) / 2 = 10. That value is range-checked, snapped to a raw step and
				// rescaled as slope × value + offset.
				if (ComBaseFunc.IsLimitOverElectric(val1) == false)	// ← 動作範囲の場合
				{
					// この値を現実値に置き換える
					UInt16 buff =
					FloatingPointNumberData.CalcFloatingPointNumberDataToRawData(Convert.ToDouble(val1.ToString()), UnitEnum.ElectricData);
					return String.Format("{0:f4}",
					(slope * FloatingPointNumberData.CalcRawDataToFloatingPointNumberData(buff, UnitEnum.ElectricData) + offset));
				}
				//元の設定値の作り直し
				return "";
			}
			// Text no longer than ComSysDef.ZEROCHK is returned as it is.
			return s;
		}

		/// <summary>
		/// 記録方式 　
		/// </summary>
		private void InitRecFormatGroupBox()
		{
			// If elcType is neither format, both buttons end up unchecked.
			_instant.Checked = (_d.elcType == RecFormatEnum.Syunji) ? true : false;
			_avrg.Checked = (_d.elcType == RecFormatEnum.Heikin) ? true : false;
		}

		/// <summary>
		/// 記録詳細 　警報
		/// </summary>
		private void WarnMonitorON_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			SetW_groupBoxDispState();
		}
		/// <summary>
		/// 記録詳細 　警報
		/// </summary>
		private void WarnMonitorOFF_CheckedChanged(System.Object sender, System.EventArgs e)
		{
			SetW_groupBoxDispState();
		}

		// 上下限値
		private void HLmtTextChanged(System.Object sender, System.EventArgs e)
		{
			// On the graph tab, edits to the raw limit are pushed into the scaled box.
			if (_lmtTab.SelectedIndex == (int)TAB_NO.TAB_GRAPH)
			{
				_hLmtAfter.Text = ImpChangeLmtToScaleLmt(
					((TextBox)sender).Text, _scaleSettings.SlopeData, _scaleSettings.OffsetData, _form);
			}
		}

		private void LLmtTextChanged(System.Object sender, System.EventArgs e)
		{
			if (_lmtTab.SelectedIndex == (int)TAB_NO.TAB_GRAPH)
			{
				_lLmtAfter.Text = ImpChangeLmtToScaleLmt(
					((TextBox)sender).Text, _scaleSettings.SlopeData, _scaleSettings.OffsetData, _form);
			}
		}
		// 変換後
		private void HLmtAfterTextChanged(System.Object sender, System.EventArgs e)
		{
			// On the conversion tab, edits to the scaled limit are converted back into the raw
			// box.
			if (_lmtTab.SelectedIndex == (int)TAB_NO.TAB_CCONVERSION)
			{
				_hLmt.Text = ImpRestoreLmtFromScaleLmt(
					((TextBox)sender).Text, _scaleSettings.SlopeData, _scaleSettings.OffsetData, _form);
			}
		}

		private void LLmtAfterTextChanged(System.Object sender, System.EventArgs e)
		{
			if (_lmtTab.SelectedIndex == (int)TAB_NO.TAB_CCONVERSION)
			{
				_lLmt.Text = ImpRestoreLmtFromScaleLmt(
					((TextBox)sender).Text, _scaleSettings.SlopeData, _scaleSettings.OffsetData, _form);
			}
		}
		/// <summary>判定時間について
		/// ＪＧｓの両系統（スケーリング設定無し、有り　表示形式まで入ると３）判定時間コンボボックスに文字列を保持する
		/// 判定時間に文字列を入力し、もう一つの判定時間に文字列をミラーリングさせる。
		/// </summary>
		private void JdgComboBoxChanged(System.Object sender, System.EventArgs e)
		{
			if (_jdgComb != null && _jdgCombAfter != null)
			{
				// Setting the same index again does not raise SelectedIndexChanged, so the
				// mirroring stops after one round.
				_jdgCombAfter.SelectedIndex = _jdgComb.SelectedIndex;
			}
		}
		private void JdgComboBoxAfterChanged(System.Object sender, System.EventArgs e)
		{
			if (_jdgComb != null && _jdgCombAfter != null)
			{
				_jdgComb.SelectedIndex = _jdgCombAfter.SelectedIndex;
			}
		}
		/// <summary>
		/// 記録フォーマットの値を取得
		/// </summary>
		/// <returns>記録フォーマットの値</returns>
		private RecFormatEnum GetRecFormatEnum()
		{
			// 瞬時値 0, 平均値 1

			if (_instant.Checked == true)
			{
				_d.Elc_RecFormat_All._b = 0;
				return RecFormatEnum.Syunji;
			}
			// Any state other than instant checked, including neither button checked, is saved as
			// average.
			_d.Elc_RecFormat_All._b = 1;
			return RecFormatEnum.Heikin;
		}
		private void SetLmtUnitLabel()
		{
			// Both scaled limit boxes are labelled with the scale settings' unit.
			_hLabelAfter.Text = _scaleSettings.UnitData;
			_lLabelAfter.Text = _scaleSettings.UnitData;
		}
	}
}

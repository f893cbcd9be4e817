/*
 * Base controller for the TR-55i temperature/Pt sensor detail tab. The constructor binds to
 * controls on RecStartDetail_TR55i_Form, hooks their events and sets limit validation. SetTabData
 * loads the detail data into the controls and then snapshots them. GetTabData writes the values
 * back and compares them with that snapshot, which sets the flags read by IsDetailChanged and
 * IsSensorChanged. Derived classes provide the sensor kind and the sensor dictionary; SetTabData
 * must run before GetTabData for the comparison to mean anything.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Diagnostics;
using Elvelio.Windows.Forms;
using Td5xFibCom_CS.dll.Td5xCom;     // 2014/06/25 add

namespace TR5xS
{
    /// <summary>
    /// 詳細データのダイアログベースクラス：TR-55i温度/湿度用
    /// </summary>
    class RecStartDetail_TR55i_TemprPtBaseForm : RecStartDetail_TR55i_BaseForm
    {
        /// <summary>
        /// Each entry maps a sensor kind to a byte code. The codes are matched against the upper
        /// four bits of the stored sensor value.
        /// </summary>
        protected Dictionary<TemprPt_SensorEnum, byte> _temprPtSensorDic = new Dictionary<TemprPt_SensorEnum, byte>();
        // メンバ 2014/09/03
        private RecStartDetail_TR55i_Form _form;  // RecStartDetail_TR55i_Form

        // Warning monitor member
        private RadioButton _wON;                            // 警報モニタＯＮラジオボタン 2014/09/03 CROOT の m_cwo55i_on_Rbtn
        private RadioButton _wOFF;                           // 警報モニタＯＦＦラジオボタン 2014/09/03 cwo55i_off_Rbtn
        private ValidationTextBox _hLmt;                     // 上限値のテキストボックス 2014/09/03 CROOT の cLHi_Edt
        private ValidationTextBox _lLmt;                     // 下限値のテキストボックス 2014/09/03 CROOT の cLLw_Edt
        private ComboBox _jdgComb;
        private GroupBox _wgrp;                             //警報モニタの使用のグループボックス
        // Warning monitor member -----

        // Temp/pt senser member
        protected ComboBox _snsrComb;                        // 温度、湿度センサー、照度センサー、UVセンサーコンボボックス 
        /// <summary>
        /// Sensor value captured by SetInitDetailDataToWorkBuff; IsDiffSensorData compares the
        /// current value against it.
        /// </summary>
        private TemprPt_SensorEnum _wkSensorPtEnum;          // 温度計データ作業用のポインタ
        /// <summary>
        /// Recomputed by GetTabData and reported by IsSensorChanged.
        /// </summary>
        protected bool _sensorChgFlag = false;	             // ダイアログで　温度センサー　湿度センサー 照度センサー　UVインデックスが変更されたか
        // Temp/pt senser member

        private ErrorProvider _err;
        // Default display unit member
        protected RadioButton _cellBtn;				// Ｃｅｌｓｉｕｓ：摄氏温度
        protected RadioButton _fahBtn;				// Ｆａｈｒｅｎｈｅｉｔ： 華氏温度

        protected Label _hUnitLabel;				// 上限ユニット
        protected Label _lUnitLabel;				// 下限ユニット
        private  GroupBox _UnitNamePtGroupBox;   // 基準状態設定-------- / 2022/02/03　// instead of GroupBox3 
        // Default display unit member -----

        // 追加 2016/01/29---->
        private bool _wkwONChecked = false;
        private bool _wkwOFFChecked = false;
        private string _wkhLmtText;
        private string _wklLmtText;
        private int _wkjdgIndex = 0;
        // 詳細データの項目が変化したらtrue、全く同じならfalse
        private bool _detailChgFlag = false;
        /// <summary>
        /// Full start info; GetTabData writes the tab values back into it.
        /// </summary>
        protected RecStartInfo_TR55i_Base _bd;
        /// <summary>
        /// The detail data cast to the temperature/Pt type; the cast in the constructor throws if
        /// the detail data is of another type.
        /// </summary>
        protected RecStartDetail_TR55i_TemprPtData _d;
        // 追加 2016/01/29----<

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public RecStartDetail_TR55i_TemprPtBaseForm(RecStartInfo_TR55i_Base d, RecStartDetail_TR55i_Form form, ScaleSettings sc, ErrorProvider err)
            : base(d, form, sc)
        {
            // メンバ 2014/09/03
            _form = form;
            _err = err;

            // 追加 2016/01/29---->
            _bd = d;
            // Same source as _bd, viewed through the temperature/Pt detail type.
            _d = (RecStartDetail_TR55i_TemprPtData)d.TR55i_StDetailData;
            // 追加 2016/01/29----<

            // Warning monitor member
            _wON = _form.WarningMonitorONTemprPt_RadioButton;
            _wOFF = _form.WarningMonitorOFFTemprPt_RadioButton;
            _hLmt = _form.HLimitTemprPt_TextBox;
            _lLmt = _form.LLimitTemprPt_TextBox;
            _jdgComb = _form.JudgeTimeTemprPt_ComboBox;
            _snsrComb = _form.SensorPt_ComboBox;
            _wgrp = _form.WTPt_groupBox;

            // 警報モニタラジオボタンを変化させたときのイベントハンドラ
            _wON.CheckedChanged += new System.EventHandler(WarnMonitorON_CheckedChanged);
            _wOFF.CheckedChanged += new System.EventHandler(WarnMonitorOFF_CheckedChanged);

            // ターゲット切換コンボボックスインデックスが変化したときのイベントハンドラ
            this._snsrComb.SelectedIndexChanged += new System.EventHandler(SensorComboBox_SelectedIndexChanged);
            // Warning monitor member -----

            // Default display unit member
            _cellBtn = _form.CellUnit55iPtRadioBtn;
            _fahBtn = _form.FahUnit55iPtRadioBtn;

            _hUnitLabel = _form.PtTemprUnit_Label;
            _lUnitLabel = _form.PtHumiUnit_Label;
            _UnitNamePtGroupBox = _form.UnitNamePtGroupBox;
            // Default display unit member -----

            // 「上限」「下限」Validationを設定
            SetLmtTextBoxValidation(_hLmt, _err);
            SetLmtTextBoxValidation(_lLmt, _err);
        }
        #region 8/8 インターフェース

        /// <summary>
        /// 温湿センサーの名称を返します。
        /// </summary>
        public virtual TR5xS.TemprPt_SensorEnum GetPtSensorEnum()
        {
            // Default for this base class; derived classes report their own sensor kind, which
            // GetTabData stores.
            return TemprPt_SensorEnum.Pt100;
        }

        /// <summary>
        /// 温湿センサー名称とデータの対応表を返します。
        /// </summary>
        public virtual Dictionary<TR5xS.TemprPt_SensorEnum, byte> GetTemprPtSensorDic()
        {
            // Derived classes must return a dictionary, because InitTemprPtSensorComboBox iterates
            // the result.
            return null;
        }

        #endregion

        /// <summary>
        /// 警報モニタのLimitTextBoxのValidationを設定
        /// </summary>
        public override void SetWarningMonitorLimitTextBoxValidation()
        {
            ImpInitWarningMonitorLimitTextBoxValidation(_hLmt, _lLmt);
            CommonUty cuty = new CommonUty();
            // The limit range is stated in Celsius.
            double min = -273;      // 温湿
            double max = 2000;      // 温湿
            // For OEM unit 1 both ends are converted. If ConvCelToFah uses the usual F = C × 9/5 +
            // 32, the range becomes -459.4 to 3632.
            if (ForOEM.GetInstance().GetOemUnit() == 1)             // 1:華氏
            {
                min = cuty.ConvCelToFah(min);
                max = cuty.ConvCelToFah(max);
            }
            ImpSetLimitData(_hLmt.Validation, _lLmt.Validation, min, max);
        }

        /// <summary>
        /// タブのデータを「下」から「私」にセットする
        /// </summary>
        public override void SetTabData()
        {
            // Without temperature/Pt detail data the tab is left untouched and no snapshot is
            // taken.
            if (_d != null)
            {
                // Setting the selection in here fires the change handler, so the method clears the
                // sensor-changed mark at its end.
                InitTemprPtSensorComboBox();
                // 温度単位
                InitUnitTempr();
                // 判定時間辞書
                InitWarningJudgeTimeDic();
                // 共通のデータ
                this.SetCommonTabData();
                // 「警報モニタＯＮラジオボタン」「警報モニタＯＦＦラジオボタン」
                // 警報モニタの使用グループボックスの警報領域の使用が「しない」にチェックがあれば 
                // 警報の上限値-下限値の表示はdisable状態である。
                SetW_groupBoxDispState();
                // ダイアログ基礎データに詳細データのコピー
                SetInitDetailDataToWorkBuff();
            }
        }

        /// <summary>
        /// ダイアログのデータを「私」から「下」にセットする
        /// </summary>
        public override void GetTabData()
        {
            RecStartDetail_TR55i_BaseData botDetailData = _bd.TR55i_StDetailData;
            // 温度単位
            botDetailData.dunit = _d.dunit;

            // 温度センサー 2014/09/03
            botDetailData.sensor_Pt = GetPtSensorEnum();
            // 温度センサー
            botDetailData.TemprPt_Sensor_All._b = (byte)botDetailData.sensor_Pt;

            // 詳細データは変化したか　追加 2016/01/29
            _detailChgFlag = IsDiffDetailData();

            // センサーは変化したか　追加 2016/01/29
            _sensorChgFlag = IsDiffSensorData();

            // ダイアログ基礎データに戻す 2014/09/03 OriginalTRのThermo55iDataに戻しているところ、33->27に
            // 引数：「ペア群」「警報モニタＯＮラジオボタン」「上限値のテキストボックス」「下限値のテキストボックス」「判定時間コンボボックス」
            ImpGetTabData(
                _bd,
                _wON,
                _hLmt,
                _lLmt,
                _jdgComb
            );
        }

        #region ImpInterface

        /// <summary>
        /// 警報モニタの判定時間辞書を初期化する
        /// </summary>
        /// <remarks>
        /// ※ImpInterface参照
        /// </remarks>
        public override void InitWarningJudgeTimeDic()
        {
            ImpInitWarningJudgeTimeDic(_jdgComb);
        }
        #endregion ImpInterface

        /// <summary>
        /// タブのデータをセットする
        /// </summary>
        public override void SetCommonTabData()        // 呼び出し"温湿"-> API
        {
            // Controls this tab lacks (external sensor buttons, hold settings, base) are passed as
            // null.
            ImpSetCommonTabData(
                this._d,
                _wON,                        // RadioButton wON
                _wOFF,                       // RadioButton wOFF
                _hLmt,                       // ValidationTextBox hLmt
                _lLmt,                       // ValidationTextBox lLmt
                null,                        // RadioButton extCen   extenal内線
                null,                        // RadioButton extOff   extenal外線
                _jdgComb,                    // ComboBox jdgComb
                null,                        // ComboBox num_comb
                _wgrp,                       // GroupBox wgrp
                null,                        // GroupBox othrgrp // OriginalTRのTR-55i警報小ホールドON、OFFラジオボタンと警報小ホールド回数コンボボックス
                null                         // base
            );
        }

        /// <summary>
        /// ダイアログの入力データ検査
        /// </summary>
        public override bool IsDetailDialogValidation()
        {
            // Limit checks depend on whether the warning monitor is ON.
            return ImpSetWarningMonitorLimitTextBoxValidation(
                _form,
                this._wON.Checked,
                _hLmt,
                _lLmt
            );
        }

        /// <summary>
        /// 警報モニタグループボックスの状態を設定する
        /// </summary>
        public override void SetW_groupBoxDispState()
        {
            ImpSetW_groupBoxDispState(
                this._wgrp,     // GroupBox(ダイアログの警報モニタ固有のグループボックス) wgrp
                this._wON,      // RadioButton(警報モニタＯＮラジオボタン) wON
                _hLmt,          // ValidationTextBox(警報モニタの上限値テキストボックス) hLmt
                _lLmt,          // ValidationTextBox(警報モニタの下限値テキストボックス) lLmt
                _err,           // ErrorProvider(エラープロバイダ) err
                null);                       // GroupBox(温度警報基準値のグループボックス) othrgrp 
        }

        #region ポリモフィズム

        #region ポリモフィズム RecStartHelpBaseDlg : RecStartDetail_TR55i_TemprPt dunitChange

        /// <summary>
        /// 上限値表示用の値をラインデータに変換して戻す
        /// </summary>
        public override ushort GetHLimitRawData(string hTxt, byte dunit)
        {
            // Empty text yields 0. Otherwise the text is parsed as a double in the current
            // culture, and non-numeric text throws FormatException. The unit for conversion comes
            // from the OEM setting; dunit is not used here.
            ushort hlmt = 0;
            if (hTxt.Length > 0)
            {
                hlmt = _uty.ConvertTemprToWORD(Convert.ToDouble(hTxt), ForOEM.GetInstance().GetOemUnit());
            }
            return hlmt;
        }

        /// <summary>
        /// 下限値表示用の値をラインデータに変換して戻す
        /// </summary>
        public override ushort GetLLimitRawData(string lTxt, byte dunit)
        {
            // Same rules as the upper limit: empty gives 0, and the conversion unit is the OEM
            // unit, not dunit.
            ushort llmt = 0;
            if (lTxt.Length > 0){
                llmt = _uty.ConvertTemprToWORD(Convert.ToDouble(lTxt), ForOEM.GetInstance().GetOemUnit());
            }
            return llmt;
        }
        #endregion ポリモフィズム

        #endregion ポリモフィズム

        #region 追加 2016/01/29

        /// <summary>
        /// 詳細データの項目が変化したら<c>true</c>、全く同じなら<c>false</c>
        /// </summary>
        public override bool IsDetailChanged()
        {
            return _detailChgFlag;
        }

        /// <summary>
        /// センサーの項目が変化したらtrue、全く同じならfalse
        /// </summary>
        public override bool IsSensorChanged()
        {
            return _sensorChgFlag;
        }

        #endregion 追加 2016/01/29

        /// <summary>
        /// 警報モニタチェック状態の境界状態を利用する領域をチェック時のイベント
        /// </summary>
        private void WarnMonitorON_CheckedChanged(Object sender, EventArgs e)
        {
            SetW_groupBoxDispState();
        }
        /// <summary>
        /// 警報モニタチェック状態のグループ全体を利用する領域をチェック時のイベント
        /// </summary>
        private void WarnMonitorOFF_CheckedChanged(Object sender, EventArgs e)
        {
            SetW_groupBoxDispState();
        }
        /// <summary>
        /// ターゲットコンボボックスインデックスが変化したときのイベント
        /// </summary>
        private void SensorComboBox_SelectedIndexChanged(Object sender, EventArgs e)
        {
            _bd.SetChgSensorFlag(true);     // 温度センサーコンボボックスが変化した場合
        }

        /// <summary>
        /// 温湿センサーのコンボボックスを初期化する
        /// </summary>
        private void InitTemprPtSensorComboBox()
        {
            // 温度計センサ文字辞書       
            _temprPtSensorDic = GetTemprPtSensorDic();
            // Position counter used to find the combo index that matches the stored sensor.
            int index = 0;
            // コンボボックス全消去
            _snsrComb.Items.Clear();
            //コンボボックスにセット
            foreach (KeyValuePair<TemprPt_SensorEnum, byte> kv in _temprPtSensorDic)
            {
                // Items are added in the dictionary's enumeration order, so the index found below
                // lines up with it.
                _snsrComb.Items.Add(kv.Key);
            }
            // Index 0 is the fallback when no dictionary code matches the stored sensor.
            _snsrComb.SelectedIndex = 0;
            // 選択されている値と温度計センサ文字辞書対応のインデックスを設定する
            foreach (KeyValuePair<TemprPt_SensorEnum, byte> kv in _temprPtSensorDic)
            {
                // Only the upper four bits of the stored sensor are compared. For example 0x21
                // masks to 0x20 and selects the entry whose code is 0x20.
                if (kv.Value == ((byte)_d.sensor_Pt & 0xF0))
                {
                    _snsrComb.SelectedIndex = index;
                    break;
                }
                index++;
            }

            // センサーコンボボックスの変化
            _bd.SetChgSensorFlag(false);     // 温度センサーコンボボックスが変化していない
        }
        /// <summary>
        /// 表示用単位をセットする
        /// </summary>
        private void InitUnitTempr()
        {
            // 温度単位 いつも摂氏で表示する 2015/05/27
            string unitStr = ForOEM.GetInstance().GetOEMUnitStr(MyResources.GetString("CelTemprUnitText"));

            // The lower four bits pick the unit button: 1 checks Fahrenheit, any other value
            // checks Celsius. For example 0x21 gives 1, so Fahrenheit.
            if (((byte)(_bd.TR55i_StDetailData.TemprPt_Sensor_All._b & 0x0F)) == (byte)1)
            {
                this._fahBtn.Checked = true;
            }
            else 
            { 
                this._cellBtn.Checked = true; 
            }

            // Both labels show the Celsius text passed through the OEM unit string, whichever
            // button was checked above.
            this._hUnitLabel.Text = unitStr;
            this._lUnitLabel.Text = unitStr;
            this._UnitNamePtGroupBox.Visible = true;
        }
        /// <summary>
        /// ダイアログ変更確認用詳細データワークバッファ
        /// </summary>
        private void SetInitDetailDataToWorkBuff()
        {
            _wkSensorPtEnum = _d.sensor_Pt;
            _wkwONChecked = _wON.Checked;
            _wkwOFFChecked = _wOFF.Checked;
            _wkhLmtText = _hLmt.Text;
            _wklLmtText = _lLmt.Text;
            _wkjdgIndex = _jdgComb.SelectedIndex;
        }
        /// <summary>
        /// ダイアログ内で温度/pt100センサーが変化したかチェック
        /// </summary>
        /// <returns>温度/pt100センサーが変化したらtrue、変わらなかったらfalse</returns>
        private bool IsDiffSensorData()
        {
            // Recomputed on each call. The stored sensor is compared with the value captured at
            // load time.
            _sensorChgFlag = (_wkSensorPtEnum != _d.sensor_Pt);
            if (_sensorChgFlag) { Trace.WriteLine("cell sensor changed!"); }
            if (!_sensorChgFlag) { Trace.WriteLine("No sensor changed!"); }
            return _sensorChgFlag;
        }
        /// <summary>
        /// ダイアログ内で警報モニタが変わったかチェック
        /// </summary>
        /// <returns>変化したらtrue、同じならfalse</returns>
        private bool IsDiffDetailData()
        {

            // 基礎データへのコピー中の単位はバイト値で保持しているが、
            // ここではダイアログに表示した値を取っているため変な作業
            byte dunit = _d.TemprUnit_All._b;   // 0:Cel　1:Fah

            // A change in either radio button counts as a change at once. Otherwise the upper
            // limit, lower limit and judge index are checked in that order, and the first
            // difference stops the checks.
            if ((_wkwONChecked == _wON.Checked) && (_wkwOFFChecked == _wOFF.Checked))
            {
                // Limits are compared after conversion to raw values, so text such as 25 and 25.0
                // counts as equal when both convert to the same word.
                if (this.GetHLimitRawData(_wkhLmtText, dunit) != this.GetHLimitRawData(_hLmt.Text, dunit))
                {
                    _detailChgFlag = true;
                    if (_detailChgFlag) { Trace.WriteLine("hlmt changed!"); }
                }
                else if (this.GetLLimitRawData(_wklLmtText, dunit) != this.GetLLimitRawData(_lLmt.Text, dunit))
                {
                    _detailChgFlag = true;
                    if (_detailChgFlag) { Trace.WriteLine("llmt changed!"); }
                }
                else if (_wkjdgIndex != _jdgComb.SelectedIndex)
                {
                    _detailChgFlag = true;
                    if (_detailChgFlag) { Trace.WriteLine("jdge changed!"); }
                }
            }
            else
            {
                _detailChgFlag = true;
                if (_detailChgFlag) { Trace.WriteLine("warn exe changed!"); }
            }

            if (!_detailChgFlag) { Trace.WriteLine("No detail changed!"); }
            return _detailChgFlag;
        }
    }
}

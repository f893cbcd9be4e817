/*
 * Temperature tab logic for the TR55i thermocouple record-start detail window. It binds the form's
 * warning, limit, judge-time, sensor and unit controls, and SetTabData fills them from the detail
 * data. GetTabData writes the chosen sensor back and works out whether the warning settings or the
 * sensor changed. SetTabData must run before GetTabData, because it takes the snapshot of initial
 * control values that the change checks compare against. Derived classes supply the sensor list
 * and the sensor code through GetTemprCpSensorDic and GetCpSensorEnum, whose base versions return
 * null and K.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Windows.Forms;



namespace TR5xS
{
    internal class RecStartDetail_TR55i_TemprCpBaseForm : RecStartDetail_TR55i_BaseForm 
    {
        RecStartDetail_TR55i_Form _form;
        RadioButton _wON;
        RadioButton _wOFF;
        Elvelio.Windows.Forms.ValidationTextBox _hLmt ;
        Elvelio.Windows.Forms.ValidationTextBox _lLmt ;
        ComboBox _jdgComb;
        protected RadioButton _cellBtn;
        protected RadioButton _fahBtn;
        protected Label _hUnitLabel;
        protected Label _lUnitLabel;
        GroupBox _wgrp;
        ErrorProvider _err;

        /// <summary>
        /// Snapshot of the initial warning controls and sensor, taken at the end of SetTabData and
        /// compared in GetTabData.
        /// </summary>
        bool _wkwONChecked;
        bool _wkwOFFChecked;
        string _wkhLmtText;
        string _wklLmtText;
        int _wkjdgIndex;
        /// <summary>
        /// Set in IsDiffDetailData; once true, this class never resets it to false.
        /// </summary>
        bool _detailChgFlag;
        TemprCp_SensorEnum _wkSensorCpEnum;

        //HP追加 1013
        GroupBox _UnitNamgeGroupBox;

        /// <summary>センサ名選択コンボボックス</summary>
        protected ComboBox _snsrComb;
        // 2017.08.09
        protected RecStartInfo_TR55i_Base _bd;
        /// <summary>
        /// Detail data seen as the thermocouple type; the cast throws InvalidCastException if d
        /// holds another detail type, and gives null if it holds none.
        /// </summary>
        protected RecStartDetail_TR55i_TemprCpData _d;
        /// <summary>センサ名変更</summary>
        protected bool _sensorChgFlag = false;

        /// <summary>
        /// センサ数値付きディクショナリの組
        /// </summary>
        protected Dictionary<TemprCp_SensorEnum, byte> _temprCpSensorDic = new Dictionary<TemprCp_SensorEnum, byte>();

        /// <summary>
        /// 初期化
        /// 付加価値ウインドウの表示開始時に実施する
        /// </summary>
        /// <param name="d">記録開始設定</param>
        /// <param name="form">記録開始設定動作フォーム（付加価値ウインドウ）</param>
        /// <param name="sc">UCENG絡みの単位スケール</param>
        /// <param name="err">エラープロバイダ</param>
        public RecStartDetail_TR55i_TemprCpBaseForm(RecStartInfo_TR55i_Base d,
                                                    RecStartDetail_TR55i_Form form,
                                                    ScaleSettings sc,
                                                    ErrorProvider err)
            : base(d, form, sc)
        {
            _form = form;
            _err = err;

            // 2017.08.09
            _bd = d;
            _d = (RecStartDetail_TR55i_TemprCpData)d.TR55i_StDetailData;

            _wON = _form.WarningMonitorONTempr_RadioButton;
            _wOFF = _form.WarningMonitorOFFTempr_RadioButton;
            _hLmt = _form.HLimitTempr_TextBox;
            _lLmt = _form.LLimitTempr_TextBox;
            _jdgComb = _form.JudgeTimeTempr_ComboBox;
            //
            _snsrComb = _form.Sensor_ComboBox;
            _wgrp = _form.WTCp_groupBox;
            // A change on either radio button re-runs SetW_groupBoxDispState.
            _wON.CheckedChanged += new EventHandler(WarnMonitorON_CheckedChanged);
            _wOFF.CheckedChanged += new EventHandler(WarnMonitorOFF_CheckedChanged);

            // Any selection change, including one made in code, marks the sensor as changed on
            // _bd.
            _snsrComb.SelectedIndexChanged += new EventHandler(SensorComboBox_SelectedIndexChanged);

            //HP追加 1013
            _cellBtn         = _form.CelUnit55iThRadioBtn;
            _fahBtn          = _form.FahUnit55iThRadioBtn;
            _hUnitLabel      = _form.HTemprUnit_Label;
            _lUnitLabel      = _form.LTemprUnit_Label;
            _UnitNamgeGroupBox = _form.UnitNamgeGroupBox;

            SetLmtTextBoxValidation(_hLmt, _err);
            SetLmtTextBoxValidation(_lLmt, _err);

        }
        /// <summary>
        /// 温度センサー種別を取得する
        /// （オーバーライドされることを想定した仮想メソッド）
        /// </summary>
        /// <returns>温度センサー種別</returns>
        public virtual TemprCp_SensorEnum GetCpSensorEnum()
        {
            // Fallback sensor for a derived class that does not override this method.
            return TemprCp_SensorEnum.K;
        }
        /// <summary>
        /// 温度センサーの列挙型を数値のペアで作った辞書を取得する
        /// </summary>
        /// <returns>計測センサーの列挙型の辞書</returns>
        public virtual Dictionary<TemprCp_SensorEnum, byte> GetTemprCpSensorDic()
        {
            // Derived classes must return a non-empty dictionary, because
            // InitTemprCpSensorComboBox enumerates the result and then selects index 0.
            return null;
        }
        /// <summary>
        /// 温度警報設定画面の温度入力ボックスの最小/最大値を設定する
        /// </summary>
        public override void SetWarningMonitorLimitTextBoxValidation()
        {
            // Uses -273 to 2000 degrees Celsius as the limit range. When the OEM unit setting is
            // 1, both ends are first converted with ConvCelToFah.
            ImpInitWarningMonitorLimitTextBoxValidation(_hLmt, _lLmt);

            CommonUty cUty = new CommonUty();
            double wLowLimit = -273d;
            double wUpLimit  = 2000d;

            if (ForOEM.GetInstance().GetOemUnit() == 1)
            {
                wLowLimit = cUty.ConvCelToFah(wLowLimit);
                wUpLimit  = cUty.ConvCelToFah(wUpLimit);
            }
            ImpSetLimitData(_hLmt.Validation, _lLmt.Validation, wLowLimit, wUpLimit);
        }

        /// <summary>
        /// 警報設定の表示設定処理
        /// </summary>
        public override void SetTabData()
        {
            // Skipped when the detail data was null at construction. The snapshot is taken last,
            // so it holds the values as they appear after every initialisation step.
            if (_d != null)
            {
                InitTemprCpSensorComboBox();//HP追加　1018
                InitUnitTempr(); //HP追加　1013

                InitWarningJudgeTimeDic();
                SetCommonTabData();

                SetW_groupBoxDispState();  //警報のテキストボックスの制御
                SetInitDetailDataToWorkBuff();
            }
        }

        /// <summary>
        /// 記録開始設定内容を設定する
        /// </summary>
        public override void GetTabData()
        {
            // wkDetail is the object that _d was cast from, as long as TR55i_StDetailData still
            // returns that object. The sensor written here is therefore what IsDiffSensorData
            // compares with the snapshot.
            RecStartDetail_TR55i_BaseData wkDetail = _bd.TR55i_StDetailData;
            wkDetail.dunit = _d.dunit;

            // T/RシリーズにはW/O温度選択のパレット設定はない。
            wkDetail.sensor_Cp = GetCpSensorEnum();

            //2017.07.21パレット機能を合わせる
            wkDetail.TemprCp_Sensor_All._b = (byte)wkDetail.sensor_Cp;

            // Both checks run before ImpGetTabData is called. They compare the current controls
            // and sensor with the snapshot taken in SetTabData.
            _detailChgFlag = IsDiffDetailData();
            _sensorChgFlag = IsDiffSensorData();

            ImpGetTabData(_bd, _wON, _hLmt, _lLmt, _jdgComb);
        }
        /// <summary>
        /// 温度の警報開始判定時間の初期化
        /// </summary>
        public override void InitWarningJudgeTimeDic()
        {
            ImpInitWarningJudgeTimeDic(_jdgComb);
        }
        /// <summary>
        /// T/RとTR5xSの付加価値ウインドウの共通表示コードを切り出して集約する。
        /// </summary>
        public override void SetCommonTabData()
        {
            ImpSetCommonTabData(_d, _wON, _wOFF, _hLmt, _lLmt, 
                                null, null, _jdgComb, null, 
                                _wgrp, null, 
                                null);
        }
        /// <summary>
        /// 付加価値設定のダイアログ設定値の範囲をチェック
        /// 範囲外の場合にはメッセージを表示する。
        /// </summary>
        /// <returns>値が範囲内かどうか</returns>
        public override bool IsDetailDialogValidation()
        {
            // 温度警報設定のテキストボックスの入力チェック（バリデーション）を実行。
            return ImpSetWarningMonitorLimitTextBoxValidation(_form, _wON.Checked, _hLmt, _lLmt);
        }
        /// <summary>
        /// 温度警報グループボックスの表示状態を設定する
        /// </summary>
        public override void SetW_groupBoxDispState()
        {
            ImpSetW_groupBoxDispState(_wgrp, _wON, _hLmt, _lLmt, _err, null);
        }
        /// <summary>
        /// UCENGで換算した上限アラーム値を生データに換算
        /// </summary>
        /// <param name="d">上限アラーム値</param>
        /// <param name="dunit">温度単位</param>
        /// <returns>換算した生データ</returns>
        public override ushort GetHLimitRawData(string d, byte dunit)
        {
            ushort wHLmt = 0;

            if (d.Length > 0)
            {
                wHLmt = (ushort)_uty.ConvertTemprToWORD(Convert.ToDouble(d), ForOEM.GetInstance().GetOemUnit());
            }
            return wHLmt;
        }
        /// <summary>
        /// UCENGで換算した下限アラーム値を生データに換算
        /// </summary>
        /// <param name="d">下限アラーム値</param>
        /// <param name="dunit">温度単位</param>
        /// <returns>換算した生データ</returns>
        public override ushort GetLLimitRawData(string d, byte dunit)
        {
            // Same conversion as GetHLimitRawData, applied to the lower limit.
            ushort wLLmt = 0;

            if (d.Length > 0)
            {
                wLLmt = (ushort)_uty.ConvertTemprToWORD(Convert.ToDouble(d), ForOEM.GetInstance().GetOemUnit());
            }
            return wLLmt;
        }
        /// <summary>
        /// 付加価値設定のチェンジフラグの値を返す
        /// </summary>
        /// <returns>付加価値設定が変更されているとき、true</returns>
        public override bool IsDetailChanged()
        {
            // Both change flags hold the result of the last GetTabData call and are false before
            // the first one.
            return _detailChgFlag;
        }
        /// <summary>
        /// センサ変更フラグの値を返す
        /// </summary>
        /// <returns>センサデータの変更の有無。</returns>
        public override bool IsSensorChanged()
        {
            return _sensorChgFlag;
        }

        #region イベントハンドラ
        /// <summary>
        /// 温度警報ONラジオボタンのクリックイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの送信したオブジェクト</param>
        /// <param name="e">空のイベント</param>
        private void WarnMonitorON_CheckedChanged(object sender, EventArgs e)
        {
            SetW_groupBoxDispState();
        }
        /// <summary>
        /// 温度警報OFFラジオボタンが変更されたときのイベントハンドラ
        /// </summary>
        /// <param name="sender">イベントの送信したオブジェクト</param>
        /// <param name="e">空のイベント</param>
        private void WarnMonitorOFF_CheckedChanged(object sender, EventArgs e)
        {
            SetW_groupBoxDispState();
        }
        /// <summary>
        /// 温度センサ選択コンボボックスの状態が変更されたときのイベントハンドラ
        /// 変更時はセンサ変更有りの状態とする。
        /// </summary>
        /// <param name="sender">イベントの送信したオブジェクト</param>
        /// <param name="e">空のイベント</param>
        private void SensorComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // This also fires while InitTemprCpSensorComboBox fills the list, which is why that
            // method clears the flag afterwards.
            _bd.SetChgSensorFlag(true);
        }
        #endregion

        #region 温度センサタブ設定処理
        /// <summary>
        /// 計測センサコンボボックスの初期化処理
        /// </summary>
        private void InitTemprCpSensorComboBox()
        {
            // Combo items are added in dictionary enumeration order, and the second loop walks the
            // same order, so wIndex matches the item's position. The entry is chosen by the high
            // nibble of the stored sensor code. A code of 0x21 masks to 0x20 and, with the C tab
            // dictionary, selects J; if nothing matches, index 0 stays selected.
            _temprCpSensorDic = GetTemprCpSensorDic();

            int wIndex = 0;

            _snsrComb.Items.Clear();

            foreach (KeyValuePair<TemprCp_SensorEnum, byte> keyValue in _temprCpSensorDic)
            {
                _snsrComb.Items.Add(keyValue.Key);
            }
            _snsrComb.SelectedIndex = 0;
            foreach (KeyValuePair<TemprCp_SensorEnum, byte> keyValue in _temprCpSensorDic)
            {
                if (keyValue.Value == ((byte)_d.sensor_Cp & 0xF0))
                {
                    _snsrComb.SelectedIndex = wIndex;
                    break;
                }
                wIndex++;
            }
            //T/RシリーズではGUI上で温度切換操作できないのでセンサ変更を常にFalseで初期化する。
            _bd.SetChgSensorFlag(false);
        }
        #endregion

        //2017.08.02
        /// <summary>
        /// Cell/Fahply  Temperature units ラジオボタンの初期化処理
        /// </summary>
        private void InitUnitTempr()
        {
            // The radio is chosen from the low nibble of the stored sensor byte: 1 selects
            // Fahrenheit and any other value Celsius, so 0x21 gives Fahrenheit and 0x20 Celsius.
            // The limit labels get the OEM unit string whichever radio is set.
            String _strUnit = ForOEM.GetInstance().GetOEMUnitStr(MyResources.GetString("CelTemprUnitText"));
            if ((byte)(_bd.TR55i_StDetailData.TemprCp_Sensor_All._b & 0x0F) == 1)
            {
                _fahBtn.Checked = true;
            }
            else
            {
                _cellBtn.Checked = true;
            }

            _hUnitLabel.Text = _strUnit;
            _lUnitLabel.Text = _strUnit;

            _UnitNamgeGroupBox.Visible = true;
        }

        /// <summary>
        /// 記録開始時刻情報から初期情報を作業用バッファへ設定する
        /// </summary>
        private void SetInitDetailDataToWorkBuff()
        {
            // Taken after the controls are filled, so the later comparison sees only edits made in
            // the window.
            _wkSensorCpEnum = _d.sensor_Cp;
            _wkwONChecked = _wON.Checked;
            _wkwOFFChecked = _wOFF.Checked;
            _wkhLmtText = _hLmt.Text;
            _wklLmtText = _lLmt.Text;
            _wkjdgIndex = _jdgComb.SelectedIndex;
        }
        /// <summary>
        /// 記録開始設定、センサデータの変更チェック
        /// 変更があった場合は_sensorChgFlagを変更する。
        /// </summary>
        /// <returns>変更があったかどうか。</returns>
        private bool IsDiffSensorData()
        {
            // Compares the sensor kept at SetTabData with the one GetTabData has just written.
            _sensorChgFlag = _wkSensorCpEnum != _d.sensor_Cp ? true : false;

            if (_sensorChgFlag)
            {
                Trace.WriteLine("cell sensor changed!");
            }
            if (!_sensorChgFlag)
            {
                Trace.WriteLine("No sensor changed!");
            }
            return _sensorChgFlag;
        }
        /// <summary>
        /// 記録開始設定、ダイアログのチェンジフラグを変更する
        /// </summary>
        /// <returns>変更があったかどうか</returns>
        private bool IsDiffDetailData()
        {
            // Limits are compared as raw values rather than text, so editing 25 to 25.0 counts as
            // no change. A change on either warning radio sets the flag without looking further.
            // Otherwise the first difference among high limit, low limit and judge time sets it.
            byte wTemprUnit = _d.TemprUnit_All._b;

            if ((_wkwONChecked == _wON.Checked) &&
                (_wkwOFFChecked == _wOFF.Checked))
            {
                if (GetHLimitRawData(_wkhLmtText, wTemprUnit) != GetHLimitRawData(_hLmt.Text, wTemprUnit))
                {
                    _detailChgFlag = true;

                    if (_detailChgFlag) { Trace.WriteLine("hlmt changed!"); }
                }
                else if (GetLLimitRawData(_wklLmtText, wTemprUnit) != GetLLimitRawData(_lLmt.Text, wTemprUnit))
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

/*
 * C-input thermocouple tab for the T/R series. It supplies the four selectable sensors with their
 * high-nibble codes. When settings are saved, it turns the sensor combo and the unit radios back
 * into a single sensor value.
 */
using System.Collections.Generic;
using System.Windows.Forms;



namespace TR5xS
{
    /// <summary>
    /// T/RシリーズC温度タブ計測占有タブクラス
    /// </summary>
    internal class RecStartDetail_TR55i_TemprCp_C_Form : RecStartDetail_TR55i_TemprCpBaseForm
    {
        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="d">記録開始設定</param>
        /// <param name="form">記録開始設定動作フォーム（付加価値ウインドウ）</param>
        /// <param name="sc">UCENG絡みの単位スケール</param>
        /// <param name="err">エラープロバイダ</param>
        public RecStartDetail_TR55i_TemprCp_C_Form(RecStartInfo_TR55i_Base d,
                                                   RecStartDetail_TR55i_Form form,
                                                   ScaleSettings sc,
                                                   ErrorProvider err)
            : base(d, form, sc, err)
        {
        }
        /// <summary>
        /// 記録開始設定、設定保存時の温度計測センサー情報を取得する
        /// </summary>
        /// <returns>温度センサー種別</returns>
        public override TemprCp_SensorEnum GetCpSensorEnum()
        {
            // Finds the entry whose byte equals the selected sensor's numeric value and returns
            // its key, or the key plus one when Fahrenheit is checked. A match therefore needs the
            // selected key's enum value to equal its dictionary byte; with no match the result is
            // K.
            foreach (KeyValuePair<TemprCp_SensorEnum, byte> keyValue in _temprCpSensorDic)
            {
                TemprCp_SensorEnum senSorEnum = (TemprCp_SensorEnum)_snsrComb.SelectedItem;

                if (keyValue.Value == (byte)senSorEnum)
                {
                    return _fahBtn.Checked ? (TemprCp_SensorEnum)((int)keyValue.Key + 1) : keyValue.Key;
                }
            }
            return TemprCp_SensorEnum.K;
        }
        /// <summary>
        /// 温度計測センサのディクショナリを取得する
        /// T/RのC入力はK,J,S,Tが選択できるように設定する
        /// </summary>
        /// <returns>温度計測センサのディクショナリ</returns>
        public override Dictionary<TemprCp_SensorEnum, byte> GetTemprCpSensorDic()
        {
            // Assigning through the indexer overwrites existing keys, so repeated calls never add
            // duplicates. These bytes are compared with the stored sensor code masked by 0xF0.
            _temprCpSensorDic[TemprCp_SensorEnum.K] = 0x10;
            _temprCpSensorDic[TemprCp_SensorEnum.J] = 0x20;
            _temprCpSensorDic[TemprCp_SensorEnum.S] = 0x40;
            _temprCpSensorDic[TemprCp_SensorEnum.T] = 0x30;
            return _temprCpSensorDic;
        }
    }
}

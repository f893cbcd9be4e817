/*
 * Fahrenheit variant of the TR55i platinum-sensor form. GetTemprPtSensorDic puts codes 0x51 and
 * 0x61 for Pt100_F and Pt1000_F into the shared dictionary. Both codes have a nonzero low nibble,
 * which the data class reads as Fahrenheit. GetPtSensorEnum maps the combo box selection back to a
 * dictionary key.
 */
using System.Collections.Generic;

namespace TR5xS
{
    class RecStartDetail_TR55i_TemprPt_F_Form : RecStartDetail_TR55i_TemprPtBaseForm
    {
        public RecStartDetail_TR55i_TemprPt_F_Form(RecStartInfo_TR55i_Base d, RecStartDetail_TR55i_Form form, ScaleSettings sc,
            System.Windows.Forms.ErrorProvider err)
            : base(d, form, sc, err)
        { }

        #region 公開メソッド

        public override TemprPt_SensorEnum GetPtSensorEnum()
        {
            foreach (var item in this._temprPtSensorDic)
            {
                // The selected item is cast to the sensor enum and then to a byte, and that byte
                // is compared with the dictionary values. If no value matches, Pt100_F is
                // returned.
                if (item.Value == (byte)(TemprPt_SensorEnum)this._snsrComb.SelectedItem)
                {
                    return item.Key;
                }
            }
            return TemprPt_SensorEnum.Pt100_F;
        }

        public override Dictionary<TemprPt_SensorEnum, byte> GetTemprPtSensorDic()
        {
            // Indexer assignment replaces any existing entry, so calling this repeatedly does not
            // fail on duplicate keys.
            _temprPtSensorDic[TemprPt_SensorEnum.Pt100_F] = 0x51;
            _temprPtSensorDic[TemprPt_SensorEnum.Pt1000_F] = 0x61;

            return this._temprPtSensorDic;
        }
        #endregion
    }
}

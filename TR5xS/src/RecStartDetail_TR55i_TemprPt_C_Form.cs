/*
 * Chooses the platinum resistance sensor for the TR55i detail form. Pt100 and Pt1000 are
 * registered with codes 80 and 96. GetPtSensorEnum returns the key whose code matches the selected
 * combo item, moved to the next enum value when the Fahrenheit button is checked.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using TR5xS.Properties;
using Td5xFibCom_CS.dll.Td5xCom;


namespace TR5xS
{
    class RecStartDetail_TR55i_TemprPt_C_Form : RecStartDetail_TR55i_TemprPtBaseForm
    {
        public RecStartDetail_TR55i_TemprPt_C_Form(RecStartInfo_TR55i_Base d, RecStartDetail_TR55i_Form form, ScaleSettings sc, ErrorProvider err)
            : base(d, form, sc, err)
        {
        }
        public override TemprPt_SensorEnum GetPtSensorEnum()
        {
            foreach (KeyValuePair<TemprPt_SensorEnum, byte> e in _temprPtSensorDic)
            {
                TemprPt_SensorEnum t = (TemprPt_SensorEnum)this._snsrComb.SelectedItem;
                if (e.Value == (byte)t)
                {
                    // Selected code 96 gives Pt1000, or the enum member right after Pt1000 when
                    // Fahrenheit is checked.
                    return (_fahBtn.Checked) ? (TemprPt_SensorEnum)e.Key + 1 : e.Key;
                }
            }
            // The fallback Pt100 is returned without the Fahrenheit shift.
            return TemprPt_SensorEnum.Pt100; 
        }

        public override Dictionary<TemprPt_SensorEnum, byte> GetTemprPtSensorDic()
        {

            _temprPtSensorDic[TemprPt_SensorEnum.Pt100] = (byte)80;
            _temprPtSensorDic[TemprPt_SensorEnum.Pt1000] = (byte)96;
            return _temprPtSensorDic;
        }
    }
}

/*
 * Chooses the thermocouple sensor in Fahrenheit for the TR55i detail form. GetTemprCpSensorDic
 * writes the four K, J, S and T entries with their byte codes into the shared dictionary.
 * GetCpSensorEnum finds the key whose code equals the selected combo item.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using TR5xS.Properties;
using Td5xFibCom_CS.dll.Td5xCom;


namespace TR5xS
{
    class RecStartDetail_TR55i_TemprCp_F_Form : RecStartDetail_TR55i_TemprCpBaseForm
    {
        public RecStartDetail_TR55i_TemprCp_F_Form(RecStartInfo_TR55i_Base d, RecStartDetail_TR55i_Form form,ScaleSettings sc, ErrorProvider err)
            : base(d, form,sc, err)
        {
        }
        public override TemprCp_SensorEnum GetCpSensorEnum()
        {
            foreach (KeyValuePair<TemprCp_SensorEnum, byte> e in this._temprCpSensorDic)
            {
                TemprCp_SensorEnum t = (TemprCp_SensorEnum)this._snsrComb.SelectedItem;
                // The selected item is cast to a byte and compared to each code. For example, a
                // value of 33 returns J_F.
                if (e.Value == (byte)t)
                {
                    return e.Key;
                }
            }
            // Falls back to K_F when no code matches the selection.
            return TemprCp_SensorEnum.K_F; 
        }

        public override Dictionary<TemprCp_SensorEnum, byte> GetTemprCpSensorDic()
        {
            _temprCpSensorDic[TemprCp_SensorEnum.K_F] = (byte)17;
            _temprCpSensorDic[TemprCp_SensorEnum.J_F] = (byte)33;
            _temprCpSensorDic[TemprCp_SensorEnum.S_F] = (byte)65;
            _temprCpSensorDic[TemprCp_SensorEnum.T_F] = (byte)49;
            return _temprCpSensorDic;
        }
    }
}

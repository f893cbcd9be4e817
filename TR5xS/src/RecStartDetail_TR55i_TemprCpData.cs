/*
 * Temperature-probe variant of the record-start detail data. It takes its sensor setting from a
 * device header's Unit byte and shows limits as temperature text.
 */
using System;
using Td5xFibCom_CS.dll.Td5xCom;

namespace TR5xS
{
    /*******************************************/
    /*********** RecStartDetail_TR55i_TemprCpData ******/
    public class RecStartDetail_TR55i_TemprCpData : RecStartDetail_TR55i_BaseData
    {
        public RecStartDetail_TR55i_TemprCpData()
            : base()
        {

        }

        /// <summary>
        /// Unit is stored both as the sensor_Cp enum and in TemprCp_Sensor_All._b before the common
        /// fields are copied.
        /// </summary>
        public override void SetDataFromDLLData(CGet5sHeader_Data g)
        {
            sensor_Cp = (TemprCp_SensorEnum)g.Unit;
            TemprCp_Sensor_All._b = g.Unit;
            SetCommonDataFromDLLData(g);
        }

        /************************************************/
        //表示の測定上下限値を準備する
        public override String GetLimitString(ushort rawdata)
        {
            return ComBaseFunc.MakeTemprLimitText(rawdata);
        }



        /// <summary>
        /// Any nonzero low nibble means Fahrenheit: 0x01 gives Fah, but 0x10 gives Cell.
        /// </summary>
        private CellorFahEnum RetCellOrFahData(byte unit)
        {
            if ((unit & 0x0f) != 0)
            {
                return CellorFahEnum.Fah;
            }
            return CellorFahEnum.Cell;
        }



    }
}

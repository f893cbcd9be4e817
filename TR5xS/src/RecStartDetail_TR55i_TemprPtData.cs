/*
 * Fills TR55i recording settings for a platinum-resistance sensor from a header read through the
 * device library. The header's Unit byte is used as the sensor enum and is also stored in
 * TemprPt_Sensor_All._b. The remaining fields are then filled by the shared base method. Limit
 * values are turned into text by ComBaseFunc.
 */
namespace TR5xS
{
    public class RecStartDetail_TR55i_TemprPtData : RecStartDetail_TR55i_BaseData
    {
        public RecStartDetail_TR55i_TemprPtData()
        { }

        public override void SetDataFromDLLData(Td5xFibCom_CS.dll.Td5xCom.CGet5sHeader_Data g)
        {
            this.RetCellOrFahData(g.Unit);
            this.sensor_Pt = (TemprPt_SensorEnum)g.Unit;
            TemprPt_Sensor_All._b = g.Unit;

            this.SetCommonDataFromDLLData(g);
        }

        public override string GetLimitString(ushort rawdata)
        {
            return ComBaseFunc.MakeTemprLimitText(rawdata);
        }

        /// <summary>
        /// Only the low four bits decide the unit. For example, 0x51 has a low nibble of 1, so it
        /// gives Fah; 0x50 has a low nibble of 0, so it gives Cell.
        /// </summary>
        private CellorFahEnum RetCellOrFahData(byte unit)
        {
            byte fahByte = 0x0F;

            if ((unit & fahByte) != 0)
            {
                // b[3-0] != 0 のとき = Fah
                return CellorFahEnum.Fah;
            }
            else
            {
                // b[3-0] == 0 のとき = Cell
                return CellorFahEnum.Cell;
            }
        }

    }
}

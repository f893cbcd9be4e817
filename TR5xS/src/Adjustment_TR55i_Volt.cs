/*
 * Turns the 16-bit raw words of a voltage adjustment history into text and back, using
 * FloatingPointNumberData with the VoltData unit and an extra factor of 1000. The string methods
 * decode each word, divide it by 1000 and print it with four decimals. RetHistBindata parses the
 * text, multiplies it by 1000 and encodes it, so the two directions mirror each other.
 */
using System;

using System.Windows.Forms;

namespace TR5xS
{
    class Adjustment_TR55i_Volt : Adjustment_TR55i_Base
    {
        public Adjustment_TR55i_Volt()
        {
        }

        /// <summary>
        /// Example: bf 0x00C8 and af 0x0064 decode to 20.0 and 10.0, giving "0.0200 -&gt; 0.0100".
        /// </summary>
        public override string RetHistString_OnePoint(ushort bf, ushort af)
        {
            return String.Format(
                "{0:f4} -> {1:f4}",
                ConvertWORDToHistData(bf) / 1000,
                ConvertWORDToHistData(af) / 1000
                );

        }

        public override string RetHistString_TwoPoint(ushort bf1 , ushort af1, ushort bf2 , ushort af2)
        {
            return String.Format(
                "{0:f4} -> {1:f4} / {2:f4} -> {3:f4}",
                ConvertWORDToHistData(bf1) / 1000,
                ConvertWORDToHistData(af1) / 1000,
                ConvertWORDToHistData(bf2) / 1000,
                ConvertWORDToHistData(af2) / 1000
                );
        }

        public override ushort RetHistBindata(String s)
        {
            return ConvertHistDataToWORD(Convert.ToDouble(s) * 1000);
        }

        private double ConvertWORDToHistData(ushort data)
        {
            return FloatingPointNumberData.CalcRawDataToFloatingPointNumberData(data, UnitEnum.VoltData);
        }
        
        private ushort ConvertHistDataToWORD(double data)
        {
            return FloatingPointNumberData.CalcFloatingPointNumberDataToRawData(data, UnitEnum.VoltData);
        }
    }
}

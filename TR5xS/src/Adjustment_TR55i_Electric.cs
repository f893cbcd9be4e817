/*
 * Turns raw 16-bit adjustment history words into two-decimal text and back, sending every
 * conversion through FloatingPointNumberData with the ElectricData unit. The one-point and
 * two-point variants both render "before -> after" pairs.
 */
using System;

namespace TR5xS {
    internal class Adjustment_TR55i_Electric : Adjustment_TR55i_Base {
        /// <summary>
        /// Example: if the two words convert to 1.5 and 2.25, the result reads "1.50 -&gt; 2.25".
        /// </summary>
        public override string RetHistString_OnePoint(ushort bf, ushort af) {
            return String.Format("{0:f2} -> {1:f2}",
                ConvertWORDToHistData(bf),ConvertWORDToHistData(af));
        }

        public override string RetHistString_TwoPoint(ushort bf1, ushort af1,ushort bf2, ushort af2) {
            return String.Format("{0:f2} -> {1:f2} / {2:f2} -> {3:f2}",
                ConvertWORDToHistData(bf1), ConvertWORDToHistData(af1),ConvertWORDToHistData(bf2), ConvertWORDToHistData(af2));
        }

        public override ushort RetHistBindata(string s) {
            return ConvertHistDataToWORD(Convert.ToDouble(s));
        }

        private double ConvertWORDToHistData(ushort data) {
            return FloatingPointNumberData.CalcRawDataToFloatingPointNumberData(data, UnitEnum.ElectricData);
        }
        private ushort ConvertHistDataToWORD(double data) {
            return FloatingPointNumberData.CalcFloatingPointNumberDataToRawData(data, UnitEnum.ElectricData);
        }
    }
}

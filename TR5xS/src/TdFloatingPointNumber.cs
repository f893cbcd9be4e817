/*
 * Helpers for a 16-bit layout with 1 sign, 3 exponent and 12 mantissa bits. Of these sizes, only
 * mantsSize is used, by the binary-string routine.
 */
using System;

namespace TR5xS {
    internal class TdFloatingPointNumber {
        private const int signSize = 1;
        private const int expSize = 3;
        private const int mantsSize = 12;

        public static double CalcRawdataToFloatingPointNumberData(ushort rawdata) {
            double data = 0.0;
            return data;
        }

        public static ushort CalcTdFloatimePointNumberDataToRawData(double fdata, double spos) {
            ushort rawdata = 0;
            // The value is scaled by 10^spos and truncated toward zero; for example 1.239 with
            // spos 2 gives 123.
            RetIntDataToBinNumString((int)(fdata*Math.Pow(10, spos)));
            return rawdata;
        }

        /// <summary>
        /// Builds the binary digits of |d| from the lowest bit up and left-pads them with zeros to
        /// mantsSize. For example, 5 gives 000000000101 and 0 gives twelve zeros. Values that need
        /// more than 12 bits keep all their digits, and int.MinValue makes Math.Abs throw
        /// OverflowException.
        /// </summary>
        private static string RetIntDataToBinNumString(int d) {
            int tData = Math.Abs(d);
            string tStr = "";

            while (true) {
                if (tData <= 1) {
                    tStr = (tData == 1 ? "1" : "0") + tStr;
                    if (tStr.Length >= mantsSize) {
                        break;
                    }
                    for (int i = tStr.Length; i < mantsSize; i++) {
                        tStr = "0" + tStr;
                    }
                    break;
                }
                if (tData%2 == 1) {
                    tStr = "1" + tStr;
                }
                else {
                    tStr = "0" + tStr;
                }
                tData = (int)(tData/(double)2);
            }
            return tStr;
        }
    }
}

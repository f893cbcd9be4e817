/*
 * Converts between 16-bit device words and doubles. Bit 15 is the sign, bits 12 to 14 are a
 * power-of-two exponent, and bits 0 to 11 are a 12-bit mantissa, held as two's complement when
 * negative. The value is scaled by 10 for VoltData and by 100 for ElectricData.
 */
using System;

namespace TR5xS
{
    class FloatingPointNumberData
    {
        public static double CalcRawDataToFloatingPointNumberData(UInt16 rawdata, UnitEnum u)
        {
            int signflag;
            int RDIG;
            int data;

            double Ret_fData = 0;

            signflag = rawdata >> 15;
            RDIG = (0x7000 & rawdata) >> 12;
            data = 0xFFF & rawdata;

            if (signflag == 0)
            {
                Ret_fData = Convert.ToDouble(data);
            }
            else
            {
                Ret_fData = -(TwoComplementDataToData(data));
            }

            // Example: 0x1064 has exponent 1 and mantissa 100, which gives 200, and 20.0 for
            // VoltData.
            Ret_fData = Ret_fData * Math.Pow(2, (double)RDIG);

            if (u == UnitEnum.VoltData)
            {
                Ret_fData = Ret_fData / 10;
            }
            else if (u == UnitEnum.ElectricData)
            {
                Ret_fData = Ret_fData / 100;
            }
            else
            {
                // Units other than the two scaled ones decode to 0.
                return 0;
            }

            return Ret_fData;
        }

        public static UInt16 CalcFloatingPointNumberDataToRawData(double fdata, UnitEnum u)
        {
            // Other units are encoded without scaling.
            if (u == UnitEnum.VoltData)
            {
                fdata = fdata * 10;
            }
            else if (u == UnitEnum.ElectricData)
            {
                fdata = fdata * 100;
            }

            UInt16 Ret_SignFlag = 0x0;
            UInt16 Ret_RDig = 0x0;

            int i;
            // Picks the smallest exponent, at most 7, at which 0xFFF times 2 to that power covers
            // the magnitude. For example, 10000 needs exponent 2, leaving mantissa 2500 and raw
            // 0x29C4.
            for (i = 0; ((0xFFF * (UInt16)(Math.Pow(2, (double)i))) < (Math.Abs(fdata)) && (i < 7)); i++)
            {
                //何もしない
            }
            fdata = fdata / Math.Pow(2, (double)i);

            if (fdata < 0)
            {
                Ret_SignFlag = 0x8000;
            }

            Ret_RDig = (UInt16)((UInt16)i << 12 & (UInt16)0xF000);

            UInt16 Ret_Data;

            if (fdata >= 0)
            {
                // The cast truncates toward zero.
                Ret_Data = (UInt16)((UInt16)fdata & (UInt16)0xFFF);
            }
            else
            {
                Ret_Data = (UInt16)ConvertToTwoComplementData((UInt16)Math.Abs(fdata));
            }

            return (UInt16)(Ret_SignFlag + Ret_RDig + Ret_Data);
        }

        private static int ConvertToTwoComplementData(int ret)
        {
            return ((~(ushort)Math.Abs(ret)) + 1) & 0xFFF;
        }

        private static int TwoComplementDataToData(int ret)
        {
            return ~(ret - 1) & 0xFFF;
        }

    }
}

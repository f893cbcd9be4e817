/*
 * Converts device identification codes received over the communication ports into ComMachineKind
 * values and series. It also classifies models and port kinds, and turns raw recording and warning
 * settings into localized display text through MyResources. A typical path takes a code, resolves
 * it with one of the GetMachineKind_FromCode_* tables (the 57-type TR5xS table falls back to the
 * two-byte table), then branches on the Is*Kind predicates or GetSeriesCode. The TR55i helpers
 * convert between M-Code bytes, UnitEnum values, sensor unit bytes and texts, apply a linear user
 * scale to limits, and check them against the ranges in dDefSt.CTRLLIMIT. The methods are static
 * and keep no state of their own: the OEM temperature unit and date formats come from the ForOEM
 * singleton, and the reference time for a manual start comes from UTCTime. ArmTimeCom fetches a
 * device's elapsed arm time through Com_Wrapper and turns it into a local start time.
 */
using System;
using System.Windows.Forms;
using TR5xS.Properties;
using Microsoft.Win32;
using Microsoft.Win32.SafeHandles;

namespace TR5xS
{
    /// <summary>
    /// 通信のときに必要とする共通の処理をつめるクラス
    /// </summary>
    static class ComBaseFunc
    {
        /// <summary>
        /// Maps a baud rate in bits per second to the dDefSt.eBPSFlag byte. Only the five listed
        /// rates are recognised. Any other value, such as 0 or 1200, falls through the switch and
        /// keeps the BPS2400 default set first, so an unsupported rate becomes the 2400 flag rather
        /// than an error.
        /// </summary>
        public static byte ChgToBaudRateFlag(UInt16 bRate)
        {
            byte rtn = dDefSt.eBPSFlag.BPS2400;
            switch (bRate)
            {
                case 38400:
                    rtn = dDefSt.eBPSFlag.BPS38400;
                    break;
                case 19200:
                    rtn = dDefSt.eBPSFlag.BPS19200;
                    break;
                case 9600:
                    rtn = dDefSt.eBPSFlag.BPS9600;
                    break;
                case 4800:
                    rtn = dDefSt.eBPSFlag.BPS4800;
                    break;
                case 2400:
                    rtn = dDefSt.eBPSFlag.BPS2400;
                    break;

            }
            return rtn;

        }
        #region 通信系共通基本処理

        /// <summary>
        /// 機種コードから商品の下3桁を抜き出す
        /// つまりシリーズコード
        /// TR5x　TR5xS
        /// ETC.RTR5
        /// </summary>
        /// <param name="m">ComMachineKindの列挙型定数をいれる</param>
        /// <returns></returns>
        public static MachineKind GetSeriesCode(ComMachineKind m)
        {
            // Sorts a ComMachineKind into a series by testing the kind predicates in order: old
            // TR5x kinds first, then RTR5 and RVR5 kinds (both reported as RTR5x), then TR5xS.
            // TR5xi and TR55i kinds are also reported as TR5xS, so callers that branch on
            // MachineKind treat all three newer families alike. NoCode, and any kind no predicate
            // accepts, gives NoMachine.
            if (ComBaseFunc.IsTR5xOldKind(m))
            {
                return MachineKind.TR5x;
            }
            else if (ComBaseFunc.IsRTR5Kind(m) || ComBaseFunc.IsRVR5Kind(m))
            {
                return MachineKind.RTR5x;
            }
            else if (ComBaseFunc.IsTR5xSKind(m))
            {
                return MachineKind.TR5xS;
            }
            else if (ComBaseFunc.IsTR5xiKind(m)) {
            return MachineKind.TR5xS;
            } else if (ComBaseFunc.IsTR55iKind(m))
            {
            return MachineKind.TR5xS;
            }
            else
            {
                return MachineKind.NoMachine;
            }
        }

        /// <summary>
        /// 各通信PORTより取得した機種情報(機種コードの下２桁)を
        /// ComMachineKindの各定数に変換する
        /// </summary>
        /// <param name="mCode">機種ID</param>
        public static ComMachineKind GetMachineKind_FromCode_TR5x(UInt16 mCode)
        {
            // Converts an old-model TR5x code into ComMachineKind. Only the TR51, TR51A and TR52
            // codes are known; anything else stays NoCode, which GetSeriesCode turns into
            // NoMachine. Codes read through a 57-type port use the _57 constants and go through
            // GetMachineKind_FromCode_TR5x_57 instead.
            ComMachineKind rtn = ComMachineKind.NoCode;
            switch (mCode)
            {
                case dDefSt.MCODE.TR51:
                    rtn = ComMachineKind.TR51;
                    break;
                case dDefSt.MCODE.TR51A:
                    rtn = ComMachineKind.TR51A;
                    break;
                case dDefSt.MCODE.TR52:
                    rtn = ComMachineKind.TR52;
                    break;
            }
            return rtn;
        }

        /// <summary>
        /// 機種IDをComMachineKindに変換する
        /// 新機種のTR5xSかTR5xiを識別する
        /// 機種ID:２バイト長
        /// </summary>
        /// <param name="mCode">機種ID</param>
        /// <returns></returns>
        public static ComMachineKind GetMachineKind_FromCode_TwoByteLength(UInt16 mCode)
        {
            // Resolves a two-byte code for the newer families: TR5xS, TR5xi, TR55i, RTR5x and
            // RVR52. Two different codes, TR55i_TC and TR55i_TC_FW2_31, both yield TR55i_TC, so
            // later code never has to tell them apart. Unknown codes stay NoCode.
            // GetMachineKind_FromCode_TR5xS_57 falls back to this method, so a code added here is
            // also recognised on that path.
            ComMachineKind rtn = ComMachineKind.NoCode;
            switch (mCode)
            {
                case dDefSt.MCODE.TR51S:
                    rtn = ComMachineKind.TR51S;
                    break;
                case dDefSt.MCODE.TR52S:
                    rtn = ComMachineKind.TR52S;
                    break;
                case dDefSt.MCODE.TR51i:
                    rtn = ComMachineKind.TR51i;
                    break;
                case dDefSt.MCODE.TR52i:
                    rtn = ComMachineKind.TR52i;
                    break;
                case dDefSt.MCODE.TR55i_TC:
                case dDefSt.MCODE.TR55i_TC_FW2_31:
                    rtn = ComMachineKind.TR55i_TC;
                    break;
                case dDefSt.MCODE.TR55i_Pt:
                    rtn = ComMachineKind.TR55i_Pt;
                    break;
                case dDefSt.MCODE.TR55i_A:
                    rtn = ComMachineKind.TR55i_A;
                    break;
                case dDefSt.MCODE.TR55i_V:
                    rtn = ComMachineKind.TR55i_V;
                    break;
                case dDefSt.MCODE.TR55i_PLS:
                    rtn = ComMachineKind.TR55i_PLS;
                    break;
                case dDefSt.MCODE.RTR51:
                    rtn = ComMachineKind.RTR51;
                    break;
                case dDefSt.MCODE.RTR52:
                    rtn = ComMachineKind.RTR52;
                    break;
                case dDefSt.MCODE.RTR53:
                    rtn = ComMachineKind.RTR53;
                    break;
                case dDefSt.MCODE.RVR52:
                    rtn = ComMachineKind.RVR52;
                    break;
            }

            return rtn;
        }

        /// <summary>
        /// 各通信ポートから取得した（57系）機種情報より機種ID判定を行い
        /// ComMachineKindの定数を返す
        /// </summary>
        /// <param name="mCode"></param>
        /// <returns></returns>
        public static ComMachineKind GetMachineKind_FromCode_TR5xS_57(UInt16 mCode)
        {
            // Handles codes read through a 57-type port. TR51S_57 and TR51S_Ext both become TR51S,
            // and TR52S_57 becomes TR52S. Every other code is passed to
            // GetMachineKind_FromCode_TwoByteLength, so a TR5xi, TR55i or RTR/RVR code read this
            // way resolves as a two-byte code would. NoCode comes back only when neither table
            // knows the code.
            ComMachineKind rtn = ComMachineKind.NoCode;
            switch (mCode)
            {
                case dDefSt.MCODE.TR51S_57:
                    rtn = ComMachineKind.TR51S;
                    break;
                case dDefSt.MCODE.TR51S_Ext:
                    rtn = ComMachineKind.TR51S;
                    break;
                case dDefSt.MCODE.TR52S_57:
                    rtn = ComMachineKind.TR52S;
                    break;
                default:
                    rtn = GetMachineKind_FromCode_TwoByteLength(mCode);
                    break;
            }
            return rtn;
        }

        public static ComMachineKind GetMachineKind_FromCode_TR5x_57(UInt16 mCode)
        {
            // Counterpart of GetMachineKind_FromCode_TR5x for old TR5x models seen through a
            // 57-type port; it matches only the _57 variants of the TR51, TR51A and TR52 codes.
            // Unlike the TR5xS_57 version it has no fallback table, so any other code returns
            // NoCode.
            ComMachineKind rtn = ComMachineKind.NoCode;
            switch (mCode)
            {
                case dDefSt.MCODE.TR51_57:
                    rtn = ComMachineKind.TR51;
                    break;
                case dDefSt.MCODE.TR51A_57:
                    rtn = ComMachineKind.TR51A;
                    break;
                case dDefSt.MCODE.TR52_57:
                    rtn = ComMachineKind.TR52;
                    break;
            }
            return rtn;
        }
        /// <summary>
        /// RTR52-Ptだったら（RTR57Cとかから取得した時に）true
        ///  RTR52とRTR52-Ptが同じコードなので、本体データ長で判定する
        /// </summary>
        public static bool IsRTR52Pt(Td5xFibCom_CS.dll.Td5xCom.CGetR5Header_Data g)
        {
            // RTR52 and RTR52-Pt share one code, so the header's total length decides between
            // them. MachineType must equal the literal 84, and TotalL must equal one of the two
            // RTR52PTID long-length limits in dDefSt.LMT. A header with that type but any other
            // length counts as plain RTR52 and returns false.
            if (g.MachineType == 84)
            {
                if (g.TotalL == dDefSt.LMT.RTR52PTID_LongLength || g.TotalL == dDefSt.LMT.RTR52PTID_LongLength2)
                {
                    return true;
                }
            }
            return false;
        }

        #region TR55i関連

        /// <summary>
        /// TR55iのM-Codeだったら
        /// </summary>
        /// <param name="mcode"></param>
        /// <returns></returns>
        public static bool IsTR55iMCode(byte mcode)
        {
            // True for the six TR55i M-Code bytes: TempData, TemprCp, TemprPt, ElectricData,
            // VoltData and PulseData. Any other byte returns false. MakeDataKindText uses this as
            // its last test before falling back to the unknown text, and IsPvxData accepts only
            // the electric, volt and pulse subset of these codes.
            switch (mcode)
            {
                case dDefSt.MCODE.TR55i_TempData:
                case dDefSt.MCODE.TR55i_TemprCp:
                case dDefSt.MCODE.TR55i_TemprPt:
                case dDefSt.MCODE.TR55i_ElectricData:
                case dDefSt.MCODE.TR55i_VoltData:
                case dDefSt.MCODE.TR55i_PulseData:
                    return true;
                default:
                    break;
            }
            return false;
        }


        /// <summary>
        /// TR55iのM-Codeからデータを抜き出せるときにtrue
        /// 熱電対
        /// </summary>
        /// <param name="unit"></param>
        /// <returns></returns>
        public static bool IsTR55iTemprCp(UnitEnum unit)
        {
            // Each of these IsTR55i* unit predicates compares against a single UnitEnum member, so
            // each is true only for its own member and false for every other unit.
            if (unit == UnitEnum.TemprCpData)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// TR55iのM-Codeからデータを抜き出せるときにtrue
        /// 抵抗温度
        /// </summary>
        /// <param name="unit"></param>
        /// <returns></returns>
        public static bool IsTR55iTemprPt(UnitEnum unit)
        {
            if (unit == UnitEnum.TemprPtData)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// TR55iのM-Codeからデータを抜き出せるときにtrue
        /// 電流
        /// </summary>
        /// <param name="unit"></param>
        /// <returns></returns>
        public static bool IsTR55iElectric(UnitEnum unit)
        {
            if (unit == UnitEnum.ElectricData)
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// TR55iのM-Codeからデータを抜き出せるときにtrue
        /// パルス
        /// </summary>
        /// <param name="unit"></param>
        /// <returns></returns>
        public static bool IsTR55iPulseData(UnitEnum unit)
        {
            if (unit == UnitEnum.PulseData)
            {
                return true;
            }
            return false;

        }

        /// <summary>
        /// TR55iのM-Codeからデータを抜き出せるときにtrue
        /// 本体が持つデータ
        /// </summary>
        /// <param name="unit"></param>
        /// <returns></returns>
        public static bool IsTR55iBaseData(UnitEnum unit)
        {
            // True only for the thermocouple and resistance-temperature units, combining
            // IsTR55iTemprCp and IsTR55iTemprPt. Electric, volt and pulse units return false.
            if (IsTR55iTemprCp(unit) || IsTR55iTemprPt(unit))
            {
                return true;
            }
            return false;
        }
        /// <summary>
        /// TR55iのM-Codeからデータを抜き出せるときにtrue
        /// 電圧
        /// </summary>
        /// <param name="unit"></param>
        /// <returns></returns>
        public static bool IsTR55iVolt(UnitEnum unit)
        {
            if (unit == UnitEnum.VoltData)
            {
                return true;
            }
            return false;

        }

        #endregion

        #region Pvxファイル関連

        public static bool IsPvxData(byte mType)
        {
            // Accepts only the electric, volt and pulse TR55i M-Codes, a subset of the
            // IsTR55iMCode codes. The temperature codes and every other byte return false.
            switch (mType)
            {
                case dDefSt.MCODE.TR55i_ElectricData:
                case dDefSt.MCODE.TR55i_VoltData:
                case dDefSt.MCODE.TR55i_PulseData://TR55i
                    return true;

                default:
                    break;
            }
            return false;
        }

        public static string MakeRecStartModeText(byte d)
        {
            string rtn;

            // Only 0 and 1 are tested. Every other value from 2 to 255 falls to the manual-start
            // text, so an out-of-range byte is never shown as unknown.
            if (d == 0)
            {
                rtn = MyResources.GetString("SOKUJISTART_TEXT"); //即時
            }
            else if (d == 1)
            {
                rtn = MyResources.GetString("YOYAKUSTART_TEXT"); //予約
            }
            else
            {
                rtn = MyResources.GetString("MANUALSTART_TEXT"); //手動
            }
            return rtn;


        }

        public static string MakeRecModeText(byte d)
        {
            string rtn;

            // Only 0 and 128 are recognised, giving the endless and one-time texts. Any other
            // byte, such as 1 or 129, shows the unknown text; the value is compared whole, not
            // read bit by bit.
            if (d == 0)
            {
                rtn = MyResources.GetString("ENDLESS_TEXT");
            }
            else if (d == 128)
            {
                rtn = MyResources.GetString("ONETIME_TEXT");
            }
            else
            {
                rtn = MyResources.GetString("UNKNOWN_TEXT");
            }

            return rtn;

        }

        public static string MakeRecStartTime1Text(DateTime d)
        {
            // Both start-time texts are formatted by the ForOEM singleton, so their layout follows
            // that instance's settings. This method gives the short date part and
            // MakeRecStartTime2Text gives the long time part.
            ForOEM rtn = ForOEM.GetInstance();
            return rtn.MyToShortDateString(d);
        }


        public static string MakeRecStartTime2Text(DateTime d)
        {
            ForOEM rtn = ForOEM.GetInstance();
            return rtn.MyToLongTimeString(d);
        }


        public static string MakeRecIntervalText(UInt16 d)
        {
            String rtn;

            // Intervals under 60 are shown in the seconds unit. From 60 up, the value is divided
            // by 60 with integer division and shown in minutes: 90 becomes "1" plus the minute
            // text, with the remaining 30 dropped, while 59 stays "59" plus the seconds text. A
            // space separates the number from the unit.
            if (d < 60)
            {
                rtn = Convert.ToString(d);
                rtn += " " + MyResources.GetString("TIMESEC_TEXT");
            }
            else
            {
                rtn = Convert.ToString(d / 60);
                rtn += " " + MyResources.GetString("TIMEMIN_TEXT");
            }

            return rtn;

        }

        public static string MakeDataKindText(Byte chType, Byte unit, Byte mType)
        {
            String rtn = "";

            // In the temperature case only the low four bits of unit are kept before comparing, so
            // upper bits do not affect the Celsius/Fahrenheit choice; 0x21, for example, is
            // compared as 0x01. The literal types 86, 118, 72 and 76 and EventPls each map to
            // their own resource text. Only when none of these match and mType is a TR55i M-Code
            // does the method defer to MakeCh1TypeStr; otherwise it returns the unknown text.
            if (chType == dDefSt.Pvx.DataKind.Tempr)
            {
                unit = (Byte)(unit & 0xF);
                if (unit == dDefSt.Pvx.DataKind.CelUnit)
                {
                    rtn = MyResources.GetString("CelTemprUnitText");
                }
                else if (unit == dDefSt.Pvx.DataKind.FahUnit)
                {
                    rtn = MyResources.GetString("FahTemprUnitText");
                }
                else
                {
                    rtn = MyResources.GetString("UNKNOWN_TEXT");
                }
            }
            else if (chType == 86)
            {
                rtn = MyResources.GetString("VOLTIMUNIT_TEXT");
            }
            else if (chType == 118)
            {
                rtn = MyResources.GetString("VOLTAVGUNIT_TEXT");
            }
            else if (chType == 72)
            {
                rtn = MyResources.GetString("PULSEUPUNIT_TEXT");
            }
            else if (chType == 76)
            {
                rtn = MyResources.GetString("PULSEDOWNUNIT_TEXT");
            }
            else if (chType == dDefSt.Pvx.DataKind.EventPls)
            {
                rtn = MyResources.GetString("EVENTUNIT_TEXT");
            }
            else if (IsTR55iMCode(mType))
            {
                rtn = MakeCh1TypeStr(chType);
            }
            else
            {
                rtn = MyResources.GetString("UNKNOWN_TEXT");
            }

            return rtn;

        }


        public static string MakeBatryTimeText(UInt32 d)
        {
            String rtn;

            // Compares the value with two thresholds, each a dDefSt.Pvx.BatteryCapability constant
            // multiplied by 60 * 24. Up to the Confirm threshold it shows the OK text, and above
            // the LightNow threshold it shows 0 percent. Between the two it shows the remaining
            // share of the LightNow threshold, rounded to the nearest tenth.
            if (d <= (dDefSt.Pvx.BatteryCapability.Confirm * 60 * 24))
            {
                rtn = MyResources.GetString("BAT_PERCENT_OK_STR");
            }
            else if (d > (dDefSt.Pvx.BatteryCapability.LightNow * 60 * 24))
            {
                rtn = (0.0).ToString("P0");
            }
            else
            {
                // f is the unused fraction of capa; adding 0.05, multiplying by 10 and truncating
                // to int rounds it to one decimal place before P0 formats it. For d equal to a
                // third of capa, f is about 0.667, and (0.667 + 0.05) * 10 = 7.17 truncates to 7,
                // so 0.7 prints as 70 percent. A quarter of capa gives 0.75, then 8, then 80
                // percent, so the result moves in steps of ten percent.
                double f;
                int capa = dDefSt.Pvx.BatteryCapability.LightNow * 60 * 24;

                f = (1.0 - ((double)d / (double)capa));

                f = (int)((f + 0.05) * 10.0);
                f = f / 10.0;

                rtn = f.ToString("P0");
            }

            return rtn;
        }

        public static string MakeSensorTypeText(byte mType, byte unit)
        {
            // Plain alias of MakeSensorTypeStr with the same argument order, M-Code first and unit
            // second.
            return MakeSensorTypeStr(mType, unit);
        }

        public static string MakePulseKindText(byte d)
        {
            string rtn = "";

            // The pulse kind, LCD kind, chattering filter and record format texts all follow one
            // pattern. Two recognised constants each map to a resource string, and any other byte
            // returns the empty string, so the caller gets a blank rather than an unknown marker.
            if (d == dDefSt.Pvx.SubdatKind.UpPulse)
            {
                rtn = MyResources.GetString("ChType_UpPls");
            }
            else if (d == dDefSt.Pvx.SubdatKind.DownPulse)
            {
                rtn = MyResources.GetString("ChType_DownPls");
            }

            return rtn;
        }


        /// <summary>
        /// LCD表示種別の判別文字列
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public static string MakeLCDKindText(byte d)
        {
            string rtn = "";

            if (d == dDefSt.Pvx.LcdText.SumCount)
            {
                rtn = MyResources.GetString("DispSumCountText");
            }
            else if (d == dDefSt.Pvx.LcdText.WindowAve)
            {
                rtn = MyResources.GetString("DispWindowText");
            }

            return rtn;
        }

        public static string MakeChattFilterText(byte d)
        {
            string rtn = "";

            if (d == dDefSt.Pvx.ChattFilter.ON)
            {
                rtn = MyResources.GetString("ONText");
            }
            else if (d == dDefSt.Pvx.ChattFilter.OFF)
            {
                rtn = MyResources.GetString("OFFText");
            }


            return rtn;
        }

        /// <summary>
        /// 警告設定の設定状況
        /// </summary>
        /// <param name="jdgTime"></param>
        /// <param name="hlimit"></param>
        /// <param name="llimit"></param>
        /// <returns></returns>
        public static string MakeWarnStateText(UInt16 jdgTime, UInt16 hlimit, UInt16 llimit)
        {
            string rtn = "";

            // A warning counts as not set only when both conditions hold: the judge time is 0 and
            // the high and low limits are equal. With jdgTime 0 and both limits 500 the result is
            // the not-executed text. With jdgTime 0 and limits 500 and 400, or with any non-zero
            // judge time, it is the executed text.
            if (jdgTime == 0x0000 && hlimit == llimit)
            {
                rtn = MyResources.GetString("notExecuteText");
            }
            else
            {
                rtn = MyResources.GetString("ExecuteText");
            }

            return rtn;
        }

        /// <summary>
        /// 警告 閾値-温度
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public static string MakeTemprLimitText(UInt16 d)
        {
            // Converts the raw word with CommonUty.ConvertWORDToTempr in the current OEM unit from
            // ForOEM. It formats the result with one decimal place and no unit suffix; the
            // overload below takes the unit as an argument and appends its text.
            CommonUty uty = new CommonUty();
            return String.Format("{0:f1}", uty.ConvertWORDToTempr(d, ForOEM.GetInstance().GetOemUnit()));
        }

        public static string MakeTemprLimitText(UInt16 d, int oem)
        {
            CommonUty uty = new CommonUty();
            // Any oem value other than OEM_C gets the Fahrenheit text, so the suffix is Celsius
            // only on an exact OEM_C match. The same oem value drives the conversion, so the
            // number and its suffix always use the same scale.
            string str = (oem == dDefSt.OemUnit.OEM_C) ? MyResources.GetString("CelTemprUnitText") : MyResources.GetString("FahTemprUnitText");

            return String.Format("{0:f1}", uty.ConvertWORDToTempr(d, oem)) + " " + str;
        }

        /// <summary>
        /// 警告 閾値-電流
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public static string MakeElectricLimitText(UInt16 d)
        {
            // The ValueNan raw value marks an unset threshold and is shown as the no-setting text
            // instead of being converted. Any other word goes through FloatingPointNumberData for
            // the electric unit and is printed with four decimals.
            if (d == dDefSt.AnalogData.ValueNan)
            {
                return Resources.NO_SETTING_TEXT;
            }
            else
            {
                return String.Format("{0:f4}", FloatingPointNumberData.CalcRawDataToFloatingPointNumberData(d, UnitEnum.ElectricData));
            }
        }

        /// <summary>
        /// 警告 閾値-電流 変換スケーリングあり
        /// </summary>
        /// <param name="raw"></param>
        /// <returns></returns>
        public static string MakeElectricLimitText(UInt16 raw, double slope, double offset)
        {
            // Converts the raw word as the unscaled overload does, then applies the linear user
            // scale slope * value + offset before formatting with four decimals. With slope 2 and
            // offset 1, a converted value of 4 prints as 9.0000.
            double value = (double)FloatingPointNumberData.CalcRawDataToFloatingPointNumberData(raw, UnitEnum.ElectricData);
            return String.Format("{0:f4}", (slope * value + offset));
        }

        /// <summary>
        /// 警告 閾値-パルス
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public static string MakePulseLimitText(UInt16 d)
        {
            // Pulse limits are counts, printed as the integer itself with no conversion.
            return String.Format("{0:d}", d);
        }

        /// <summary>
        /// 警告 閾値-パルス 変換スケーリングあり
        /// </summary>
        /// <param name="raw"></param>
        /// <returns></returns>
        public static string MakePulseLimitText(UInt16 raw, double slope, double offset)
        {
            // The scaled value is computed in double and then cast to int, which truncates toward
            // zero. Raw 10 with slope 1.5 and offset 0.4 gives 15.4 and prints 15; a result of
            // -2.7 would print -2.
            return String.Format("{0:d}", (int)(slope * (double)(raw) + offset));
        }

        /// <summary>
        /// 警告 閾値-電圧
        /// </summary>
        /// <param name="d"></param>
        /// <returns></returns>
        public static string MakeVoltLimitText(UInt16 d)
        {
            // Uses the same ValueNan rule as the electric limit. The converted volt value is
            // multiplied by 0.001 before it is printed with four decimals, so a conversion result
            // of 1500 prints as 1.5000.
            if (d == dDefSt.AnalogData.ValueNan)
            {
                return Resources.NO_SETTING_TEXT;
            }
            else
            {
                return String.Format("{0:f4}", (FloatingPointNumberData.CalcRawDataToFloatingPointNumberData(d, UnitEnum.VoltData) * 0.001));
            }
        }

        /// <summary>
        /// 警告 閾値-電圧 変換スケーリングあり
        /// </summary>
        /// <param name="raw"></param>
        /// <returns></returns>
        public static string MakeVoltLimitText(UInt16 raw, double slope, double offset)
        {
            // Applies the same 0.001 factor as the unscaled overload before the linear scale, so
            // slope and offset act on the value after that factor. A conversion result of 1500
            // with slope 2 and offset 0.5 prints as 3.5000.
            double value = (FloatingPointNumberData.CalcRawDataToFloatingPointNumberData(raw, UnitEnum.VoltData) * 0.001);
            return String.Format("{0:f4}", (slope * value + offset));
        }


        public static string MakeWarnPulseKindText(byte plsKind, byte porty)
        {
            string rtn = "";

            // The pulse warning type gives only its own text. The event type adds the up or down
            // pulse name in brackets when porty equals the matching dDefSt.LMT port constant; with
            // any other porty the event text stands alone. An unrecognised plsKind yields the
            // empty string.
            if (plsKind == dDefSt.Pvx.WarnPulseType.Pulse)
            {
                rtn = MyResources.GetString("WarnPulseText");
            }
            else if (plsKind == dDefSt.Pvx.WarnPulseType.Event)
            {
                rtn = MyResources.GetString("WarnEventText");
                //方向を特定できる時だけ（上計　下計）をつける

                if (porty == dDefSt.LMT.UpPort_PlsKind)
                {
                    rtn += "(" + MyResources.GetString("ChType_UpPls") + ")";
                }
                else if (porty == dDefSt.LMT.DownPort_PlsKind)
                {
                    rtn += "(" + MyResources.GetString("ChType_DownPls") + ")";
                }
            }

            return rtn;
        }

        public static string MakeWarnJudgeTimeText(UInt16 d)
        {
            string rtn = "";

            // Same split as MakeRecIntervalText, but with the SecUnitText and MinUnitText
            // resources and no space. 45 gives "45" plus the second unit; 150 gives "2" plus the
            // minute unit, with 30 seconds dropped by the integer division.
            if (d < 60)
            {
                rtn = String.Format("{0:d}", d) + MyResources.GetString("SecUnitText");
            }
            else
            {
                rtn = String.Format("{0:d}", d / 60) + MyResources.GetString("MinUnitText");
            }

            return rtn;
        }

        public static string MakeRecFormatText(byte d)
        {
            string rtn = "";

            if (d == dDefSt.Pvx.SubdatKind.RecFormat_Syunji)
            {
                rtn = MyResources.GetString("SyunjiText");
            }
            else if (d == dDefSt.Pvx.SubdatKind.RecFormat_Heikin)
            {
                rtn = MyResources.GetString("HeikinText");
            }

            return rtn;
        }

        public static string MakeRecRangeText(byte d)
        {
            string rtn = "";

            // The byte is cast straight to Volt_LCDEnum. Only V_Decimal_AutoP and MV_FixDecimal_1P
            // have a text, V and mV respectively. Every other value, including bytes that are not
            // enum members at all, returns the empty string.
            switch ((Volt_LCDEnum)d)
            {
                case Volt_LCDEnum.V_Decimal_AutoP:
                    rtn = MyResources.GetString("VUnitText");
                    break;
                case Volt_LCDEnum.MV_FixDecimal_1P:
                    rtn = MyResources.GetString("mVUnitText");
                    break;
                default:
                    break;
            }


            return rtn;
        }

        public static string MakePreheatStateText(byte d)
        {
            string rtn = "";

            // Only the low four bits carry the preheat state, so 0x11 reads as on and 0x10 as off.
            // A low nibble other than 0 or 1 leaves the empty string.
            d = (Byte)(d & 0x0F);

            if (d == 1)
            {
                rtn = MyResources.GetString("ONText");
            }
            else if (d == 0)
            {
                rtn = MyResources.GetString("OFFText");
            }

            return rtn;
        }

        public static string MakePreheatTimeText(UInt16 d)
        {
            // Preheat time is always shown in seconds; unlike the judge time text, it is never
            // converted to minutes, even for large values.
            return String.Format("{0:d}", d) + MyResources.GetString("SecUnitText");
        }

        /// <summary>
        /// UnitEnumを文字列に変換
        /// </summary>
        /// <param name="idnum"></param>
        /// <returns></returns>
        public static string MakeUnitEnumStr(UnitEnum idnum)
        {
            string rtn = "";

            // Any UnitEnum outside the five listed members falls back to the thermocouple text.
            // This matches the defaults of RetUnitEnumFrommCode and CreateStartInfoTR55iData, so
            // an unexpected unit shows as a thermocouple sensor.
            switch (idnum)
            {
                case UnitEnum.TemprCpData:
                    rtn = MyResources.GetString("CpSensorText");
                    break;
                case UnitEnum.TemprPtData:
                    rtn = MyResources.GetString("PtSensorText");
                    break;
                case UnitEnum.VoltData:
                    rtn = MyResources.GetString("VoltSensorText");
                    break;
                case UnitEnum.ElectricData:
                    rtn = MyResources.GetString("ElSensorText");
                    break;
                case UnitEnum.PulseData:
                    rtn = MyResources.GetString("PulseSensorText");
                    break;
                default:
                    rtn = MyResources.GetString("CpSensorText");
                    break;
            }

            return rtn;
        }


        /// <summary>
        /// Ch1type 
        /// </summary>
        /// <param name="chtype"></param>
        /// <returns></returns>
        public static string MakeCh1TypeStr(byte chtype)
        {
            string rtn = "";
            // Maps a channel type byte to a short type or unit text: temperature, down pulse, up
            // pulse, V or mA. The V group is VoltVolt, False7, False4, False6 and the literal 145;
            // the mA group is VoltAmpare, VoltAmpare2, False8, False2 and False5. Unlisted bytes
            // return the empty string. ConvertToPvxChData uses the same two groups, except that it
            // leaves out 145.
            switch (chtype)
            {
                case dDefSt.Pvx.DataKind.Tempr:
                    rtn = MyResources.GetString("ChType_Tempr");
                    break;
                case dDefSt.Pvx.DataKind.DownPls:
                    rtn = MyResources.GetString("ChType_DownPls");
                    break;
                case dDefSt.Pvx.DataKind.UpPls:
                    rtn = MyResources.GetString("ChType_UpPls");
                    break;
                case dDefSt.Pvx.DataKind.VoltVolt:
                case dDefSt.Pvx.DataKind.False7:
                case dDefSt.Pvx.DataKind.False4:
                case dDefSt.Pvx.DataKind.False6:
                case 145:
                    rtn = MyResources.GetString("VUnitText");
                    break;
                case dDefSt.Pvx.DataKind.VoltAmpare:
                case dDefSt.Pvx.DataKind.VoltAmpare2:
                case dDefSt.Pvx.DataKind.False8:
                case dDefSt.Pvx.DataKind.False2:
                case dDefSt.Pvx.DataKind.False5:
                    rtn = MyResources.GetString("mAUnitText");
                    break;
                default:
                    break;
            }

            return rtn;
        }

        /// <summary>
        /// TR55iのセンサ名称を返す
        /// </summary>
        /// <param name="mcode"></param>
        /// <param name="unit"></param>
        /// <returns></returns>
        public static string MakeSensorTypeStr(byte mcode, byte unit)
        {
            string rtn = "";
            // The two temperature M-Codes get the specific sensor name from RetDataKind, looked up
            // by unit. The electric, volt and pulse codes get generic sensor texts, and unlisted
            // codes give the empty string.
            switch (mcode)
            {
                case dDefSt.MCODE.TR55i_TemprCp:
                case dDefSt.MCODE.TR55i_TemprPt:
                    rtn = RetDataKind(unit);
                    break;
                case dDefSt.MCODE.TR55i_ElectricData:
                    rtn = MyResources.GetString("ElSensorText");
                    break;
                case dDefSt.MCODE.TR55i_VoltData:
                    rtn = MyResources.GetString("VoltSensorText");
                    break;
                case dDefSt.MCODE.TR55i_PulseData:
                    rtn = MyResources.GetString("PulseSensorText");
                    break;
                case dDefSt.MCODE.TR55i_TempData:
                    rtn = MyResources.GetString("PulseSensorText");
                    break;
                default:
                    break;
            }

            return rtn;
        }

        public static string RetDataKindTempr(byte unit)
        {
            string c = "";
            // The Celsius and Fahrenheit unit bytes for the same sensor share one name, so the
            // temperature scale never changes the result. The thermocouple names here are fixed
            // literals, whereas RetDataKind reads them from dDefSt constants. An unrecognised byte
            // returns the empty string.
            switch (unit)
            {
                case dDefSt.TR55i.DefineTR55i_TemprCpData.K_SensorUnit_C:
                case dDefSt.TR55i.DefineTR55i_TemprCpData.K_SensorUnit_F:
                    c = "Type K";
                    break;
                case dDefSt.TR55i.DefineTR55i_TemprCpData.J_SensorUnit_C:
                case dDefSt.TR55i.DefineTR55i_TemprCpData.J_SensorUnit_F:
                    c = "Type J";
                    break;
                case dDefSt.TR55i.DefineTR55i_TemprCpData.T_SensorUnit_C:
                case dDefSt.TR55i.DefineTR55i_TemprCpData.T_SensorUnit_F:
                    c = "Type T";
                    break;
                case dDefSt.TR55i.DefineTR55i_TemprCpData.S_SensorUnit_C:
                case dDefSt.TR55i.DefineTR55i_TemprCpData.S_SensorUnit_F:
                    c = "Type S";
                    break;
                case dDefSt.TR55i.DefineTR55i_TemprPtData.Pt100_SensorUnit_C:
                case dDefSt.TR55i.DefineTR55i_TemprPtData.Pt100_SensorUnit_F:
                    c = "Pt100";
                    break;
                case dDefSt.TR55i.DefineTR55i_TemprPtData.Pt1000_SensorUnit_C:
                case dDefSt.TR55i.DefineTR55i_TemprPtData.Pt1000_SensorUnit_F:
                    c = "Pt1000";
                    break;
            }
            return c;
        }

        /// <summary>
        /// 時刻情報を読んだRecStTimeのバイナリ配列から
        /// DateTime型、System.DateTimeを取得する
        /// </summary>
        /// <param name="RecStartTime"></param>
        /// <returns></returns>
        public static DateTime GetRecStartTime(byte[] RecStartTime)
        {
            // A null array, or one whose first byte is 0, means no start time and gives new
            // DateTime(0), the zero-tick value. Otherwise the bytes are converted by
            // CommonUty.CvtTime_StrToTime, and CheckRecStTimeStr is then called on the same bytes;
            // its result is not used here.
            CommonUty u = new CommonUty();
            DateTime recStTime = new DateTime(0);
            if ((RecStartTime != null) && (RecStartTime[0] != 0))
            {
                recStTime = u.CvtTime_StrToTime(RecStartTime);
                u.CheckRecStTimeStr(RecStartTime);
            }
            else
            {
                recStTime = new DateTime(0);
            }
            return recStTime;
        }

        /// <summary>
        /// mCodeからUnitEnumを返す
        /// </summary>
        /// <param name="mCode"></param>
        /// <returns></returns>
        public static UnitEnum RetUnitEnumFrommCode(byte mCode)
        {
            // Maps the five TR55i data M-Codes to their UnitEnum. Any other code, including
            // TR55i_TempData, returns TemprCpData, so unknown input cannot be told apart from a
            // real thermocouple code. RetmCodeFromUnitEnum is the inverse for the five known
            // pairs.
            switch (mCode)
            {
                case dDefSt.MCODE.TR55i_TemprCp:
                    return UnitEnum.TemprCpData;
                case dDefSt.MCODE.TR55i_TemprPt:
                    return UnitEnum.TemprPtData;
                case dDefSt.MCODE.TR55i_ElectricData:
                    return UnitEnum.ElectricData;
                case dDefSt.MCODE.TR55i_VoltData:
                    return UnitEnum.VoltData;
                case dDefSt.MCODE.TR55i_PulseData:
                    return UnitEnum.PulseData;
                default:
                    return UnitEnum.TemprCpData;
            }
        }

        public static byte RetmCodeFromUnitEnum(UnitEnum unit)
        {
            // Inverse of RetUnitEnumFrommCode for the five data units. Any other UnitEnum returns
            // byte 0 rather than a default M-Code.
            switch (unit)
            {
                case UnitEnum.TemprCpData:
                    return dDefSt.MCODE.TR55i_TemprCp;
                case UnitEnum.TemprPtData:
                    return dDefSt.MCODE.TR55i_TemprPt;
                case UnitEnum.ElectricData:
                    return dDefSt.MCODE.TR55i_ElectricData;
                case UnitEnum.VoltData:
                    return dDefSt.MCODE.TR55i_VoltData;
                case UnitEnum.PulseData:
                    return dDefSt.MCODE.TR55i_PulseData;
                default:
                    return (Byte)0;
            }
        }

        /// <summary>
        /// 警告時間をWarningJudgeTimeEnum型にして返す
        /// </summary>
        /// <param name="wJudgeSpan"></param>
        /// <returns></returns>
        public static WarningJudgeTimeEnum RetJudgeTimeSpan(UInt16 wJudgeSpan)
        {
            // Goes through every WarningJudgeTimeEnum member in declaration order and returns the
            // one whose numeric value equals wJudgeSpan. The enum values must therefore be the
            // judge spans themselves. A span that matches no member gives tm_10sec.
            WarningJudgeTimeEnum rtn = WarningJudgeTimeEnum.tm_10sec;
            int i = 0;
            Array arrEnum = Enum.GetValues(typeof(WarningJudgeTimeEnum));

            foreach (int item in arrEnum)
            {
                if (item == wJudgeSpan)
                {
                    return (WarningJudgeTimeEnum)item;
                }
                else
                {
                    if (arrEnum.Length <= i)
                    {
                        break;
                    }
                    i++;
                }
            }
            return rtn;
        }

        /// <summary>
        /// PVXファイルのch1に登録する値に変換して返す
        /// </summary>
        /// <param name="chtype"></param>
        /// <returns></returns>
        public static byte ConvertToPvxChData(byte chtype)
        {
            // Converts a channel data kind to the byte stored in a Pvx channel field. Up and down
            // pulse map to their ChannnelKind values, the current group maps to Current and the
            // volt group to Volt. Tempr, the literal 145 and every other kind are not listed and
            // return 0.
            byte rtn = 0;
            switch (chtype)
            {
                case dDefSt.Pvx.DataKind.UpPls:
                    rtn = dDefSt.Pvx.ChannnelKind.UpPls;
                    break;
                case dDefSt.Pvx.DataKind.DownPls:
                    rtn = dDefSt.Pvx.ChannnelKind.DownPls;
                    break;
                case dDefSt.Pvx.DataKind.VoltAmpare:
                case dDefSt.Pvx.DataKind.VoltAmpare2:
                case dDefSt.Pvx.DataKind.False8:
                case dDefSt.Pvx.DataKind.False2:
                case dDefSt.Pvx.DataKind.False5:
                    rtn = dDefSt.Pvx.ChannnelKind.Current;
                    break;
                case dDefSt.Pvx.DataKind.VoltVolt:
                case dDefSt.Pvx.DataKind.False7:
                case dDefSt.Pvx.DataKind.False4:
                case dDefSt.Pvx.DataKind.False6:
                    rtn = dDefSt.Pvx.ChannnelKind.Volt;
                    break;
                default:
                    break;
            }
            return rtn;
        }

        public static string RetTR55iKindUnitStr(ComMachineKind k)
        {
            // Both temperature models return the Celsius text, TR55i_A returns mA and TR55i_PLS
            // returns the default pulse unit. TR55i_V, TR55i_TH, TR55i_THH and every non-TR55i
            // kind return the V text set as the starting value.
            string str = MyResources.GetString("VUnitText");

            switch (k)
            {
                case ComMachineKind.TR55i_TC:
                    str = MyResources.GetString("CelTemprUnitText");
                    break;
                case ComMachineKind.TR55i_Pt:
                    str = MyResources.GetString("CelTemprUnitText");
                    break;
                case ComMachineKind.TR55i_A:
                    str = MyResources.GetString("mAUnitText");
                    break;
                case ComMachineKind.TR55i_V:
                    str = MyResources.GetString("VUnitText");
                    break;
                case ComMachineKind.TR55i_PLS:
                    str = MyResources.GetString("PULSEDEFUNIT_TEXT");
                    break;
                default:
                    break;
            }

            return str;
        }

		public static Byte RetHWSensorData(Byte selectData)
		{
			// Maps a TR55i temperature sensor unit byte to the combo box constant for that sensor;
			// the C and F variants share one entry. Pt100 maps to PT100STwo, while PT100_C is only
			// the starting value, returned for an unrecognised byte.
			Byte rtn = dDefSt.COMBOBOX.PT100_C;
			switch(selectData)
			{
				case dDefSt.TR55i.DefineTR55i_TemprCpData.K_SensorUnit_C:
				case dDefSt.TR55i.DefineTR55i_TemprCpData.K_SensorUnit_F:
					rtn = dDefSt.COMBOBOX.K;
					break;
				case dDefSt.TR55i.DefineTR55i_TemprCpData.J_SensorUnit_C:
				case dDefSt.TR55i.DefineTR55i_TemprCpData.J_SensorUnit_F:
					rtn = dDefSt.COMBOBOX.J;
					break;
				case dDefSt.TR55i.DefineTR55i_TemprCpData.T_SensorUnit_C:
				case dDefSt.TR55i.DefineTR55i_TemprCpData.T_SensorUnit_F:
					rtn = dDefSt.COMBOBOX.T;
					break;
				case dDefSt.TR55i.DefineTR55i_TemprCpData.S_SensorUnit_C:
				case dDefSt.TR55i.DefineTR55i_TemprCpData.S_SensorUnit_F:
					rtn = dDefSt.COMBOBOX.S;
					break;
				case dDefSt.TR55i.DefineTR55i_TemprPtData.Pt100_SensorUnit_C:
				case dDefSt.TR55i.DefineTR55i_TemprPtData.Pt100_SensorUnit_F:
					rtn = dDefSt.COMBOBOX.PT100STwo;
					break;
				case dDefSt.TR55i.DefineTR55i_TemprPtData.Pt1000_SensorUnit_C:
				case dDefSt.TR55i.DefineTR55i_TemprPtData.Pt1000_SensorUnit_F:
					rtn = dDefSt.COMBOBOX.PT1000;
					break;
			}
			return rtn;
		}

        public static string RetDataKind(byte unit)
        {
            string c = "";
            // Same grouping as RetDataKindTempr, but the thermocouple names come from the
            // DefineTR55i_TemprCpData string constants, while Pt100 and Pt1000 are literals.
            // MakeSensorTypeStr uses this method.
            switch (unit)
            {
                case dDefSt.TR55i.DefineTR55i_TemprCpData.K_SensorUnit_C:
                case dDefSt.TR55i.DefineTR55i_TemprCpData.K_SensorUnit_F:
                    c = dDefSt.TR55i.DefineTR55i_TemprCpData.K_Sensor_Str;
                    break;
                case dDefSt.TR55i.DefineTR55i_TemprCpData.J_SensorUnit_C:
                case dDefSt.TR55i.DefineTR55i_TemprCpData.J_SensorUnit_F:
                    c = dDefSt.TR55i.DefineTR55i_TemprCpData.J_Sensor_Str;
                    break;
                case dDefSt.TR55i.DefineTR55i_TemprCpData.T_SensorUnit_C:
                case dDefSt.TR55i.DefineTR55i_TemprCpData.T_SensorUnit_F:
                    c = dDefSt.TR55i.DefineTR55i_TemprCpData.T_Sensor_Str;
                    break;
                case dDefSt.TR55i.DefineTR55i_TemprCpData.S_SensorUnit_C:
                case dDefSt.TR55i.DefineTR55i_TemprCpData.S_SensorUnit_F:
                    c = dDefSt.TR55i.DefineTR55i_TemprCpData.S_Sensor_Str;
                    break;
                case dDefSt.TR55i.DefineTR55i_TemprPtData.Pt100_SensorUnit_C:
                case dDefSt.TR55i.DefineTR55i_TemprPtData.Pt100_SensorUnit_F:
                    c = "Pt100";
                    break;
                case dDefSt.TR55i.DefineTR55i_TemprPtData.Pt1000_SensorUnit_C:
                case dDefSt.TR55i.DefineTR55i_TemprPtData.Pt1000_SensorUnit_F:
                    c = "Pt1000";
                    break;
            }
            return c;
        }
		#endregion

		#region 測定可能種別

		/// <summary>
		/// CP-Cセンサ判別
		/// </summary>
		/// <param name="sensor"></param>
		/// <returns></returns>
		public static bool IsCpCSensor(byte sensor)
		{
			// These four checks split the TR55i sensor unit bytes by family and scale. IsCpCSensor
			// and IsCpFSensor test the K, J, T and S thermocouple units in Celsius or Fahrenheit;
			// IsPtCSensor and IsPtFSensor test Pt100 and Pt1000 in Celsius or Fahrenheit. Bytes
			// for non-temperature data match none of them.
			switch(sensor)
			{
				case dDefSt.TR55i.DefineTR55i_TemprCpData.K_SensorUnit_C:
				case dDefSt.TR55i.DefineTR55i_TemprCpData.J_SensorUnit_C:
				case dDefSt.TR55i.DefineTR55i_TemprCpData.T_SensorUnit_C:
				case dDefSt.TR55i.DefineTR55i_TemprCpData.S_SensorUnit_C:
					return true;
			}
			return false;
		}

		/// <summary>
		/// CP-Fセンサ判別
		/// </summary>
		/// <param name="sensor"></param>
		/// <returns></returns>
		public static bool IsCpFSensor(byte sensor)
		{
			switch(sensor)
			{
				case dDefSt.TR55i.DefineTR55i_TemprCpData.K_SensorUnit_F:
				case dDefSt.TR55i.DefineTR55i_TemprCpData.J_SensorUnit_F:
				case dDefSt.TR55i.DefineTR55i_TemprCpData.T_SensorUnit_F:
				case dDefSt.TR55i.DefineTR55i_TemprCpData.S_SensorUnit_F:
					return true;
			}
			return false;
		}

		/// <summary>
		/// PT-Cセンサ判別
		/// </summary>
		/// <param name="sensor"></param>
		/// <returns></returns>
		public static bool IsPtCSensor(byte sensor)
		{
			if(sensor == dDefSt.TR55i.DefineTR55i_TemprPtData.Pt100_SensorUnit_C ||
			   sensor == dDefSt.TR55i.DefineTR55i_TemprPtData.Pt1000_SensorUnit_C)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// PT-Fセンサ判別
		/// </summary>
		/// <param name="sensor"></param>
		/// <returns></returns>
		public static bool IsPtFSensor(byte sensor)
		{
			if(sensor == dDefSt.TR55i.DefineTR55i_TemprPtData.Pt100_SensorUnit_F ||
			   sensor == dDefSt.TR55i.DefineTR55i_TemprPtData.Pt1000_SensorUnit_F)
			{
				return true;
			}
			return false;
		}



		#endregion

		#region 測定CHスケーリング関連

		/// <summary>
		/// 計器上の制限に出ないように元に戻す
		/// </summary>
		/// <param name="s">ユーザが入力した値</param>
		/// <param name="slope">傾き</param>
		/// <param name="offset">切片</param>
		/// <returns></returns>
		public static string RetRestoreChgScaleLimitString(string s, double slope, double offset)
		{
			// Reverses the scale applied by RetChgScaleLimitString, solving value = slope * raw +
			// offset for raw as (value - offset) / slope. With slope 2 and offset 1, "11" becomes
			// "5.0000". An empty string is returned unchanged. double.Parse follows the current
			// culture and throws FormatException on non-numeric text.
			if(s.Length > 0)
			{
				return String.Format("{0:f4}", ((double.Parse(s) - offset)/slope));
			}
			return s;
		}

		/// <summary>
		/// 計器上の制限に出ないように元に戻す
		/// </summary>
		/// <param name="s">ユーザが入力した値</param>
		/// <param name="slope">傾き</param>
		/// <param name="offset">切片</param>
		/// <returns></returns>
		public static string RetChgScaleLimitString(string s, double slope, double offset)
		{
			// Applies the forward scale slope * value + offset and formats the result with four
			// decimals. With slope 2 and offset 1, "5" becomes "11.0000", which
			// RetRestoreChgScaleLimitString maps back to "5.0000". Empty input passes through
			// untouched.
			if(s.Length > 0)
			{
				return String.Format("{0:f4}", ((slope * double.Parse(s)) + offset));
			}
			return s;
		}

		/// <summary>
		/// 熱電対の変換値が計器上の制限に出ないように
		/// </summary>
		/// <param name="lmt"></param>
		/// <returns></returns>
		public static bool IsLimitOverTc(double lmt)
		{
			// Returns true when lmt lies outside CpMin..CpMax, where a value equal to either bound
			// counts as inside. The bounds are taken as Celsius; when the OEM unit is OEM_F both
			// are first converted with ConvCelToFah. lmt must therefore be in the unit the OEM
			// setting selects.
			CommonUty uty = new CommonUty();
			double min = dDefSt.CTRLLIMIT.CpMin;
			double max = dDefSt.CTRLLIMIT.CpMax;
			//華氏だったら
			if(ForOEM.GetInstance().GetOemUnit() == dDefSt.OemUnit.OEM_F)
			{
				min = uty.ConvCelToFah(min);
				max = uty.ConvCelToFah(max);
			}
			if((min <= lmt) && (lmt <= max))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// 抵抗測温体の変換値が計器上の制限に出ないように
		/// </summary>
		/// <param name="lmt"></param>
		/// <returns></returns>
		public static bool IsLimitOverPt(double lmt)
		{
			// Same inclusive check as IsLimitOverTc, but with the PtMin..PtMax range, including
			// the Fahrenheit conversion of both bounds.
			CommonUty uty = new CommonUty();
			double min = dDefSt.CTRLLIMIT.PtMin;
			double max = dDefSt.CTRLLIMIT.PtMax;
			//華氏だったら
			if(ForOEM.GetInstance().GetOemUnit() == dDefSt.OemUnit.OEM_F)
			{
				min = uty.ConvCelToFah(min);
				max = uty.ConvCelToFah(max);
			}
			if((min <= lmt) && (lmt <= max))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// 電流の変換値が計器上の制限に出ないように
		/// </summary>
		/// <param name="lmt"></param>
		/// <returns></returns>
		public static bool IsLimitOverElectric(double lmt)
		{
			// The electric, volt and pulse ranges are checked directly against dDefSt.CTRLLIMIT
			// with no unit conversion. As in the temperature checks, a value equal to either bound
			// is in range and returns false.
			if((dDefSt.CTRLLIMIT.ElMin <= lmt) && (lmt <= dDefSt.CTRLLIMIT.ElMax))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// 電圧の変換値が計器上の制限に出ないように
		/// </summary>
		/// <param name="lmt"></param>
		/// <returns></returns>
		public static bool IsLimitOverVolt(double lmt)
		{
			if((dDefSt.CTRLLIMIT.VoltMin <= lmt) && (lmt <= dDefSt.CTRLLIMIT.VoltMax))
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// パルスの変換値が計器上の制限に出ないように
		/// </summary>
		/// <param name="lmt"></param>
		/// <returns></returns>
		public static bool IsLimitOverPulse(int lmt)
		{
			if((dDefSt.CTRLLIMIT.PlsMin <= lmt) && (lmt <= dDefSt.CTRLLIMIT.PlsMax))
			{
				return false;
			}
			return true;
		}

		public static double RoundOffCorrect(double d)
		{
			// Moves a value 1e-7 away from zero. A result that sits just under a boundary because
			// of binary floating-point error then lands past it: 2.9999999999 becomes
			// 3.0000000999, which an int cast truncates to 3 rather than 2, and -0.4999999999
			// becomes -0.5000000999. Zero counts as non-negative and becomes 1e-7.
			if(d >= 0)
			{
				return d + 0.0000001;
			}
			return d - 0.0000001;
		}
            #endregion

        /// <summary>
        /// 通信ポートが RS232Cポートかどうか判定
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        public static bool IsRS232CPortKind(ComPortKind port)
        {
            // Port kinds treated as RS-232C here are TR50C, RTR57C, TR57DCi and TR50U2.
            // IsRS232CCom below accepts only TR50C and RTR57C, so the two predicates give
            // different answers for TR57DCi and TR50U2.
            switch (port)
            {
                case ComPortKind.TR50C:
                case ComPortKind.RTR57C:
                case ComPortKind.TR57DCi:
                case ComPortKind.TR50U2:
                    return true;
                default:
                    break;
            }
            return false;
        }

        /// <summary>
        /// 通信ポートがRS232Cポートかどうか判定
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        public static bool IsRS232CCom(ComPortKind port)
        {
            if ((port == ComPortKind.TR50C) || (port == ComPortKind.RTR57C))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 通信ポートが57.6k通信かどうか判定
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        public static bool Is57PortKind(ComPortKind port)
        {
            // Is57PortKind and Is50PortKind cover disjoint groups: RTR57C, RTR57U and TR57DCi for
            // the first, and TR50C, TR50U and TR50U2 for the second. A port outside both groups
            // returns false from both.
            switch (port)
            {
                case ComPortKind.RTR57C:
                case ComPortKind.RTR57U:
                case ComPortKind.TR57DCi:
                    return true;
                default:
                    break;
            }

            return false;
        }

        /// <summary>
        /// 通信ポートが50k通信かどうか判定
        /// </summary>
        /// <param name="port"></param>
        /// <returns></returns>
        public static bool Is50PortKind(ComPortKind port)
        {
            switch (port)
            {
                case ComPortKind.TR50C: 	//RS232Cポート(旧USBドライバー)
                case ComPortKind.TR50U: 	//USBミニBポート(旧USBドライバー)
                case ComPortKind.TR50U2:	//USBミニBポート(新USBドライバー)
                    return true;
                default:
                    break;
            }

            return false;
        }

        /// <summary>
        /// TR5x旧機種かどうか判定
        /// </summary>
        /// <param name="mk"></param>
        /// <returns></returns>
        public static bool IsTR5xOldKind(ComMachineKind mk)
        {
            // The old TR5x (TR51, TR51A, TR52), TR5xS (TR51S, TR52S) and TR5xi (TR51i, TR52i)
            // lists share no members. GetSeriesCode tests them in that order, and IsTR5xNew joins
            // the S and i lists.
            switch (mk)
            {
                case ComMachineKind.TR51:
                case ComMachineKind.TR51A:
                case ComMachineKind.TR52:
                    return true;
                default:
                    break;
            }

            return false;
        }

        /// <summary>
        /// TR5xSかどうか判定
        /// </summary>
        /// <param name="mk"></param>
        /// <returns></returns>
        public static bool IsTR5xSKind(ComMachineKind mk)
        {
            switch (mk)
            {
                case ComMachineKind.TR51S:
                case ComMachineKind.TR52S:
                    return true;
                default:
                    break;
            }

            return false;
        }

        /// <summary>
        /// TR5xiかどうか判定
        /// </summary>
        /// <param name="mk"></param>
        /// <returns></returns>
        public static bool IsTR5xiKind(ComMachineKind mk)
        {
            switch (mk)
            {
                case ComMachineKind.TR51i:
                case ComMachineKind.TR52i:
                    return true;
                default:
                    break;
            }
            return false;
        }
        /// <summary>
        /// TR55iかどうか判定
        /// </summary>
        /// <param name="k"></param>
        /// <returns></returns>
        public static bool IsTR55iKind(ComMachineKind k)
        {
            // Also accepts TR55i_TH and TR55i_THH. None of the code-to-kind tables in this class
            // produce those two kinds, and CanScaleChange and CanAdjustment_TR55i both return
            // false for them.
            switch (k)
            {
            case ComMachineKind.TR55i_TC:
            case ComMachineKind.TR55i_Pt:
            case ComMachineKind.TR55i_A:
            case ComMachineKind.TR55i_V:
            case ComMachineKind.TR55i_PLS:
            case ComMachineKind.TR55i_TH:
            case ComMachineKind.TR55i_THH:
                return true;
            default:
            break;
            }
            return false;
        }
        /// <summary>
        /// RTR-5xの時TRUE
        /// </summary>
        public static bool IsRTR5Kind(ComMachineKind k)
        {
            // IsRTR5Kind is the union of IsRTR51_52Kind (RTR51, RTR52, RTR52PT) and IsRTR53Kind
            // (RTR53, RTR53A). IsRxR5xkind further adds the RVR52 and RVR52A kinds from
            // IsRVR5Kind.
            switch (k)
            {
                case ComMachineKind.RTR51:
                case ComMachineKind.RTR52:
                case ComMachineKind.RTR52PT:
                case ComMachineKind.RTR53:
                case ComMachineKind.RTR53A:
                    return true;
                default:
                    break;
            }

            return false;
        }

        public static bool IsRTR51_52Kind(ComMachineKind k)
        {
            switch (k)
            {
                case ComMachineKind.RTR51:
                case ComMachineKind.RTR52:
                case ComMachineKind.RTR52PT:
                    return true;
                default:
                    break;
            }
            return false;
        }

        public static bool IsRTR53Kind(ComMachineKind k)
        {
            switch (k)
            {
                case ComMachineKind.RTR53:
                case ComMachineKind.RTR53A:
                    return true;
                default:
                    break;
            }
            return false;
        }

        public static bool IsRVR5Kind(ComMachineKind k)
        {
            switch (k)
            {
                case ComMachineKind.RVR52:
                case ComMachineKind.RVR52A:
                    return true;
                default:
                    break;
            }

            return false;
        }

        /// <summary>
        /// RTR-5x、RVR-5xの時TRUE
        /// </summary>
        public static bool IsRxR5xkind(ComMachineKind k)
        {
            if (IsRTR5Kind(k) || IsRVR5Kind(k))
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// TR5xSか、Tr5xiの時TRUE
        /// </summary>
        public static bool IsTR5xNew(ComMachineKind k)
        {
            if (IsTR5xSKind(k) || IsTR5xiKind(k))
            {
                return true;
            }
            return false;
        }





        /// <summary>
        /// TR55i（電流・電圧・パルス）の時TRUE
        /// </summary>
        public static bool CanScaleChange(ComMachineKind k)
        {
			// Scale changes are allowed only for the current, voltage and pulse TR55i models. The
			// temperature models, TH/THH and every other family return false.
			switch (k)
			{
				case ComMachineKind.TR55i_A:
				case ComMachineKind.TR55i_V:
				case ComMachineKind.TR55i_PLS:
					return true;
				default:
					break;
			}
            return false;
        }

		/// <summary>
		/// TR5x調整できるかどうか判定
		/// </summary>
		/// <param name="k"></param>
		/// <returns></returns>
		public static bool CanAdjustment_TR55i(ComMachineKind k)
		{
			// Adjustment is allowed for the TC, Pt, A and V TR55i models. The pulse model and
			// TR55i_TH/THH are excluded.
			switch(k)
			{
				case ComMachineKind.TR55i_TC:
				case ComMachineKind.TR55i_Pt:
				case ComMachineKind.TR55i_A:
				case ComMachineKind.TR55i_V:
					return true;
				default:
					break;
			}
			return false;
		}




        public static ComMachineKind RetComMKindFromDevice(UInt16 dv)
        {
            // Maps only the five TR55i device codes to ComMachineKind. It is narrower than
            // GetMachineKind_FromCode_TwoByteLength: TR55i_TC_FW2_31 and all non-TR55i codes
            // return NoCode here.
            switch (dv)
            {
                case dDefSt.MCODE.TR55i_TC:
                    return ComMachineKind.TR55i_TC;
                case dDefSt.MCODE.TR55i_Pt:
                    return ComMachineKind.TR55i_Pt;
                case dDefSt.MCODE.TR55i_A:
                    return ComMachineKind.TR55i_A;
                case dDefSt.MCODE.TR55i_V:
                    return ComMachineKind.TR55i_V;
                case dDefSt.MCODE.TR55i_PLS:
                    return ComMachineKind.TR55i_PLS;
                default:
                    break;
            }

            return ComMachineKind.NoCode;
        }

		/// <summary>
		/// パルス入力記録開始時刻、次の記録時刻を返す
		/// </summary>
		/// <param name="chType"></param>
		/// <param name="interval"></param>
		/// <param name="recstTime"></param>
		/// <returns></returns>
		public static byte[] GetPulseRecStartTime(byte chType, UInt16 interval, byte[] recstTime)
		{
			CommonUty u = new CommonUty();

			// Acts only when the first byte is non-zero and chType is up or down pulse. The bytes
			// are converted to DateTime, interval seconds are added, and the first
			// RecStartTimeStr.dataLength bytes of the re-encoded time are written back into the
			// passed array, which is then returned. Callers holding that array therefore see the
			// new value; an interval of 60 moves the start one minute later. The array must hold
			// at least dataLength bytes. Other channel types, or a first byte of 0, return the
			// array unchanged.
			if(recstTime[0] != 0)
			{
				if(chType == dDefSt.Pvx.DataKind.DownPls || 
				   chType == dDefSt.Pvx.DataKind.UpPls)
				{
					DateTime t = u.CvtTime_StrToTime(recstTime);
					t = t.AddSeconds(interval);

					for(int i = 0; i < dDefSt.RecStartTimeStr.dataLength; i++)
					{
						recstTime[i] = u.gettimet_RecStartTime_Str(t)[i];
					}
				}
			}
			return recstTime;
		}

        /// <summary>
        /// 記録開始情報が同じシリーズかどうか調べます
        /// </summary>
        /// <param name="unit"></param>
        /// <param name="d"></param>
        /// <returns></returns>
        public static bool IsSameStartInfoBaseType(UnitEnum unit, RecStartInfo_TR55i_Base d)
        {
            // A null record never matches. Each of the five units requires its own
            // RecStartInfo_TR55i_* type, checked with IsEqualType. A unit outside those five
            // passes every test, so any non-null record returns true for it.
            if (d == null)
            {
                return false;
            }
            if ((unit == UnitEnum.TemprCpData) && (d.IsEqualType(typeof(RecStartInfo_TR55i_TemprCp)) == false))
            {
                return false;
            }
            if ((unit == UnitEnum.TemprPtData) && (d.IsEqualType(typeof(RecStartInfo_TR55i_TemprPt)) == false))
            {
                return false;
            }
            if ((unit == UnitEnum.ElectricData) && (d.IsEqualType(typeof(RecStartInfo_TR55i_Electric)) == false))
            {
                return false;
            }
            if ((unit == UnitEnum.VoltData) && (d.IsEqualType(typeof(RecStartInfo_TR55i_Volt)) == false))
            {
                return false;
            }
            if ((unit == UnitEnum.PulseData) && (d.IsEqualType(typeof(RecStartInfo_TR55i_Pulse)) == false))
            {
                return false;
            }

            return true;
        }

        public static RecStartInfo_TR55i_Base CreateStartInfoTR55iData(UnitEnum unit)
        {
            RecStartInfo_TR55i_Base d;

            // An unknown unit gets the thermocouple type. CreateDetailDataBuf is called after
            // construction with the unit as passed, also when the default branch chose the
            // thermocouple type.
            switch (unit)
            {
                case UnitEnum.TemprCpData:
                    d = new RecStartInfo_TR55i_TemprCp();
                    break;
                case UnitEnum.TemprPtData:
                    d = new RecStartInfo_TR55i_TemprPt();
                    break;
                case UnitEnum.ElectricData:
                    d = new RecStartInfo_TR55i_Electric();
                    break;
                case UnitEnum.VoltData:
                    d = new RecStartInfo_TR55i_Volt();
                    break;
                case UnitEnum.PulseData:
                    d = new RecStartInfo_TR55i_Pulse();
                    break;
                default:
                    d = new RecStartInfo_TR55i_TemprCp();
                    break;
            }

            d.CreateDetailDataBuf(unit);

            return d;
        }

        /// <summary>
        /// プレビュー用の手動記録開始日時をDateTime型で返す
        /// </summary>
        /// <param name="ByteCount">本体データのバイト数</param>
        /// <param name="FromEndTime2">本体からの日時情報</param>
        /// <param name="Interval">記録間隔</param>
        /// <returns>手動記録開始日時</returns>
        public static DateTime GetManualRecStartTime(UInt16 ByteCount, uint FromEndTime2, UInt16 Interval)
        {
            //知ってる一番古い日
            DateTime recStTime = UTCTime.GetInstance().startTime;

            //ダメなら
            if (recStTime.Ticks == 0)
            {
                // When UTCTime's startTime has zero ticks, the current UTC time becomes the
                // reference, so the result is measured back from now.
                recStTime = DateTime.UtcNow;
            }

            int addConst = 0;

            // With ByteCount > 0, the reference moves back by FromEndTime2 seconds, then by
            // (ByteCount / 2 - 1) intervals, where ByteCount / 2 is the record count. For
            // ByteCount 10, Interval 60 and FromEndTime2 30, that is 30 s plus 4 * 60 = 240 s, so
            // the start is 270 s before the reference. addConst is 0 and leaves the count
            // unchanged. ByteCount 0 returns the reference itself.
            if (ByteCount > 0)
            {
                //recStTime が結果をとった時刻の少し前
                recStTime = recStTime.AddSeconds(-FromEndTime2);
                //記録個数
                recStTime = recStTime.AddSeconds(-((UInt32)((ByteCount / 2 - 1) + addConst)) * Interval);
            }

            return recStTime;

        }
        #endregion
    }

    /// <summary>
    /// 起動時間取得の共通クラス
    /// </summary>
    class ArmTimeCom
    {
        /// <summary>
        /// 起動時間の取得を行う
        /// </summary>
        /// <param name="pKind">COMポート種別（引数）</param>
        /// <param name="gData">取得データ</param>
        /// <param name="aTime">起動時間（戻り値）</param>
        /// <returns>取得できたならTRUE, 取得できなならFALSE</returns>
        public static bool GetArmTime(ComPortKind pKind, ref Td5xFibCom_CS.dll.Td5xCom.CGet5sArmTime_Data gData, ref DateTime aTime)
        {
            // Creates a Com_Wrapper for the port kind and asks it for the arm time data; the
            // assignment inside the if stores the call's result in rtn. aTime is set from
            // gData.armTime only on success. On failure aTime keeps the value the caller passed
            // in, and the method returns false.
            bool rtn = false;

            //取得する
            Com_Wrapper com = new Com_Wrapper(pKind);
            if (rtn = com.Get5sArmTime_FibCom(gData))
            {
                aTime = GetArmTime(gData.armTime);
            }

            return rtn;
        }
        /// <summary>
        /// 機器の起動時刻を算出
        /// </summary>
        /// <param name="armTime">起動からの経過時間</param>
        /// <returns>機器の起動時刻</returns>
        private static DateTime GetArmTime(UInt32 armTime)
        {
            // Treats armTime as seconds elapsed since the device was armed and subtracts it from
            // DateTime.Now, so 3600 gives a time one hour before the call. This uses local time,
            // whereas GetManualRecStartTime falls back to UTC.
            DateTime rtnTime = DateTime.Now;

            rtnTime = rtnTime.AddSeconds(-armTime);

            return rtnTime;
        }
    }

}

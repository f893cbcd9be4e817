// Stand-in for the absent vendor device library Td5xFibCom_CS, written from the callers in this
// repository (TR5xS/src). Only the operations the project calls exist, with the parameter
// and return types of their call sites. Every operation goes to the simulated adapter and logger
// in Td5xSim.cs; the TD5X_* environment variables described there choose what is attached.
using System.Runtime.CompilerServices;

namespace Td5xFibCom_CS.dll.Td5xCom
{
    /// <summary>
    /// Entry points of the device library. The prefix names the transport: TdTR57C_ (RTR-57C /
    /// TR-57DCi on RS-232C), TdTR57U_ (RTR-57U, USB), TdTR50U_ (TR-50U, USB), TdTR50C_ (TR-50C on
    /// RS-232C, also TR-50U2), TdR5RS_ (raw RS-232C). Every operation is a one-liner that hands its
    /// name and arguments to <see cref="Call"/>.
    /// </summary>
    public static class Td5x_CS
    {
        // Connection and adapter
        public static bool TdTR50U_ComError(ErrorInfoData e) => Bool(A(e));

        public static bool TdTR57C_DLLInit(int port, int baud) => Bool(A(port, baud));
        public static bool TdTR57U_DLLInit() => Bool(None);
        public static bool TdTR50U_DLLInit() => Bool(None);
        public static bool TdTR50C_DLLInit(int port, int baud) => Bool(A(port, baud));

        public static void TdTR50U_InitDummyRead() => Void(None);

        public static int TdTR50U_IsConnect() => Int(None);

        public static int TdR5RS_RTROpenComm(int port, int txBuf, int rxBuf, int baud)
            => Int(A(port, txBuf, rxBuf, baud));

        public static void TdR5RS_RTRCloseComm() => Void(None);

        public static bool TdTR50U_GetTR50UInfo(CGetTR50UInfo_Data g) => Bool(A(g));

        public static bool TdTR57C_GetTR57CInfo(CGetTR57CInfo_Data g) => Bool(A(g));

        public static bool TdTR57U_GetTR57UInfo(CGetTR57UInfo_Data g) => Bool(A(g));

        public static bool TdTR50U_SetTR50UIrDA(CSetTR50UIrDA_Data s, CGetTR50UIrDA_Data g) => Bool(A(s, g));

        public static bool TdTR50U_GetRemoteCodeForTR50U(CSetRemoteCodeTR50U_Data s,
            CGetRemoteCodeTR50U_Data g)
            => Bool(A(s, g));

        // Logger identification and link speed
        public static bool TdTR57C_Get5NowData_FibCom(CGet5NowData_Data g) => Bool(A(g));
        public static bool TdTR57U_Get5NowData_FibCom(CGet5NowData_Data g) => Bool(A(g));
        public static bool TdTR50U_Get5NowData_FibCom(CGet5NowData_Data g) => Bool(A(g));
        public static bool TdTR50C_Get5NowData_FibCom(CGet5NowData_Data g) => Bool(A(g));

        public static bool TdTR57C_Get5Code_FibCom(CGet5Code_Data g) => Bool(A(g));
        public static bool TdTR57U_Get5Code_FibCom(CGet5Code_Data g) => Bool(A(g));
        public static bool TdTR50U_Get5Code_FibCom(CGet5Code_Data g) => Bool(A(g));
        public static bool TdTR50C_Get5Code_FibCom(CGet5Code_Data g) => Bool(A(g));

        public static bool TdTR57C_Get5sCode_FibCom(CGet5sCode_Data g) => Bool(A(g));
        public static bool TdTR57U_Get5sCode_FibCom(CGet5sCode_Data g) => Bool(A(g));
        public static bool TdTR50U_Get5sCode_FibCom(CGet5sCode_Data g) => Bool(A(g));
        public static bool TdTR50C_Get5sCode_FibCom(CGet5sCode_Data g) => Bool(A(g));

        public static bool TdTR57C_Get55iCode_FibCom(CGet5sCode_Data g) => Bool(A(g));
        public static bool TdTR50U_Get55iCode_FibCom(CGet5sCode_Data g) => Bool(A(g));
        public static bool TdTR50C_Get55iCode_FibCom(CGet5sCode_Data g) => Bool(A(g));

        public static bool TdTR57C_GetR5Code_FibCom(CGetR5Code_Data g) => Bool(A(g));
        public static bool TdTR57U_GetR5Code_FibCom(CGetR5Code_Data g) => Bool(A(g));
        public static bool TdTR50U_GetR5Code_FibCom(CGetR5Code_Data g) => Bool(A(g));
        public static bool TdTR50C_GetR5Code_FibCom(CGetR5Code_Data g) => Bool(A(g));

        public static bool TdTR57C_GetR5SRNumber_FibCom(CGetR5SRNumber_Data g) => Bool(A(g));
        public static bool TdTR50U_GetR5SRNumber_FibCom(CGetR5SRNumber_Data g) => Bool(A(g));
        public static bool TdTR50C_GetR5SRNumber_FibCom(CGetR5SRNumber_Data g) => Bool(A(g));

        public static bool TdTR57C_Get5sChgComSpeed_FibCom(byte spdFlag) => Bool(A(spdFlag));
        public static bool TdTR57U_Get5sChgComSpeed_FibCom(byte spdFlag) => Bool(A(spdFlag));
        public static bool TdTR50U_Get5sChgComSpeed_FibCom(byte spdFlag) => Bool(A(spdFlag));
        public static bool TdTR50C_Get5sChgComSpeed_FibCom(byte spdFlag) => Bool(A(spdFlag));

        // Headers
        public static bool TdTR57C_Get5RecHeaderData_FibCom(CSet5RawData_Data s, CGet5HeaderData_Data g,
            bool flag)
            => Bool(A(s, g, flag));

        public static bool TdTR57U_Get5RecHeaderData_FibCom(CSet5RawData_Data s, CGet5HeaderData_Data g,
            bool flag)
            => Bool(A(s, g, flag));

        public static bool TdTR50U_Get5RecHeaderData_FibCom(CSet5RawData_Data s, CGet5HeaderData_Data g)
            => Bool(A(s, g));

        public static bool TdTR50C_Get5RecHeaderData_FibCom(CSet5RawData_Data s, CGet5HeaderData_Data g)
            => Bool(A(s, g));

        public static bool TdTR57C_Get5sHeader_FibCom(CSet5sHeader_Data s, CGet5sHeader_Data g, bool flag)
            => Bool(A(s, g, flag));

        public static bool TdTR57U_Get5sHeader_FibCom(CSet5sHeader_Data s, CGet5sHeader_Data g, bool flag)
            => Bool(A(s, g, flag));

        public static bool TdTR50U_Get5sHeader_FibCom(CSet5sHeader_Data s, CGet5sHeader_Data g)
            => Bool(A(s, g));

        public static bool TdTR50C_Get5sHeader_FibCom(CSet5sHeader_Data s, CGet5sHeader_Data g, bool flag)
            => Bool(A(s, g, flag));

        public static bool TdTR57C_GetR5Header_FibCom(CSetR5Header_Data s, CGetR5Header_Data g, bool flag)
            => Bool(A(s, g, flag));

        public static bool TdTR57U_GetR5Header_FibCom(CSetR5Header_Data s, CGetR5Header_Data g, bool flag)
            => Bool(A(s, g, flag));

        public static bool TdTR50U_GetR5Header_FibCom(CSetR5Header_Data s, CGetR5Header_Data g)
            => Bool(A(s, g));

        public static bool TdTR50C_GetR5Header_FibCom(CSetR5Header_Data s, CGetR5Header_Data g, bool flag)
            => Bool(A(s, g, flag));

        // Raw data
        public static bool TdTR57C_Get5RecRawData_FibCom(CSet5RawData_Data s, CGet5RawData_Data g, bool flag)
            => Bool(A(s, g, flag));

        public static int TdTR57U_Get5RecRawData_FibCom(CSet5RawData_Data s, CGet5RawData_Data g, bool flag)
            => Int(A(s, g, flag));

        public static bool TdTR50U_Get5RecRawData_FibCom(CSet5RawData_Data s, CGet5RawData_Data g)
            => Bool(A(s, g));

        public static bool TdTR50C_Get5RecRawData_FibCom(CSet5RawData_Data s, CGet5RawData_Data g)
            => Bool(A(s, g));

        public static bool TdTR57C_Get5sRawData_FibCom(CSet5sRawData_Data s, CGet5sRawData_Data g,
            bool sendFlag)
            => Bool(A(s, g, sendFlag));

        public static bool TdTR57U_Get5sRawData_FibCom(CSet5sRawData_Data s, CGet5sRawData_Data g,
            bool sendFlag)
            => Bool(A(s, g, sendFlag));

        public static bool TdTR50U_Get5sRawData_FibCom(CSet5sRawData_Data s, CGet5sRawData_Data g,
            bool sendFlag)
            => Bool(A(s, g, sendFlag));

        public static bool TdTR50C_Get5sRawData_FibCom(CSet5sRawData_Data s, CGet5sRawData_Data g,
            bool sendFlag, bool portFlag)
            => Bool(A(s, g, sendFlag, portFlag));

        public static bool TdTR57C_GetR5RawData_FibCom(CSetR5RawData_Data s, CGetR5RawData_Data g,
            bool sendFlag)
            => Bool(A(s, g, sendFlag));

        public static bool TdTR57U_GetR5RawData_FibCom(CSetR5RawData_Data s, CGetR5RawData_Data g,
            bool sendFlag)
            => Bool(A(s, g, sendFlag));

        public static bool TdTR50U_GetR5RawData_FibCom(CSetR5RawData_Data s, CGetR5RawData_Data g,
            bool sendFlag)
            => Bool(A(s, g, sendFlag));

        public static bool TdTR50C_GetR5RawData_FibCom(CSetR5RawData_Data s, CGetR5RawData_Data g,
            bool sendFlag, bool portFlag)
            => Bool(A(s, g, sendFlag, portFlag));

        // Start and stop
        public static bool TdTR57C_Get5RecStart_FibCom(ushort recIntvl, string chName, byte[] recStartTime,
            byte recStartMode, byte recMode, uint waitTime)
            => Bool(A(recIntvl, chName, recStartTime, recStartMode, recMode, waitTime));

        public static bool TdTR57U_Get5RecStart_FibCom(ushort recIntvl, string chName, byte[] recStartTime,
            byte recStartMode, byte recMode, uint waitTime, byte extra)
            => Bool(A(recIntvl, chName, recStartTime, recStartMode, recMode, waitTime, extra));

        public static bool TdTR50U_Get5RecStart_FibCom(ushort recIntvl, string chName, byte[] recStartTime,
            byte recStartMode, byte recMode, uint waitTime)
            => Bool(A(recIntvl, chName, recStartTime, recStartMode, recMode, waitTime));

        public static bool TdTR50C_Get5RecStart_FibCom(ushort recIntvl, string chName, byte[] recStartTime,
            byte recStartMode, byte recMode, uint waitTime)
            => Bool(A(recIntvl, chName, recStartTime, recStartMode, recMode, waitTime));

        public static bool TdTR57C_Get5ChgUnit_FibCom(byte unitFlag) => Bool(A(unitFlag));
        public static bool TdTR57U_Get5ChgUnit_FibCom(byte unitFlag) => Bool(A(unitFlag));
        public static bool TdTR50U_Get5ChgUnit_FibCom(byte unitFlag) => Bool(A(unitFlag));
        public static bool TdTR50C_Get5ChgUnit_FibCom(byte unitFlag) => Bool(A(unitFlag));

        public static bool TdTR57C_Get5sRecStartSet_FibCom(ushort interval, string userId,
            byte[] recStartTime, byte chType1, byte mvAvrg, byte recStartMode, byte recMode, byte unit,
            ushort limitJdg, ushort lTempr, ushort uTempr, byte armLed, byte maxRecCycle, byte armClearFlag,
            uint waitTime)
            => Bool(A(interval, userId, recStartTime, chType1, mvAvrg, recStartMode, recMode, unit, limitJdg,
                lTempr, uTempr, armLed, maxRecCycle, armClearFlag, waitTime));

        public static bool TdTR57U_Get5sRecStartSet_FibCom(ushort interval, string userId,
            byte[] recStartTime, byte chType1, byte mvAvrg, byte recStartMode, byte recMode, byte unit,
            ushort limitJdg, ushort lTempr, ushort uTempr, byte armLed, byte maxRecCycle, byte armClearFlag,
            uint waitTime)
            => Bool(A(interval, userId, recStartTime, chType1, mvAvrg, recStartMode, recMode, unit, limitJdg,
                lTempr, uTempr, armLed, maxRecCycle, armClearFlag, waitTime));

        public static bool TdTR50U_Get5sRecStartSet_FibCom(ushort interval, string userId,
            byte[] recStartTime, byte chType1, byte mvAvrg, byte recStartMode, byte recMode, byte unit,
            ushort limitJdg, ushort lTempr, ushort uTempr, byte armLed, byte maxRecCycle, byte armClearFlag,
            uint waitTime)
            => Bool(A(interval, userId, recStartTime, chType1, mvAvrg, recStartMode, recMode, unit, limitJdg,
                lTempr, uTempr, armLed, maxRecCycle, armClearFlag, waitTime));

        public static bool TdTR50C_Get5sRecStartSet_FibCom(ushort interval, string userId,
            byte[] recStartTime, byte chType1, byte mvAvrg, byte recStartMode, byte recMode, byte unit,
            ushort limitJdg, ushort lTempr, ushort uTempr, byte armLed, byte maxRecCycle, byte armClearFlag,
            uint waitTime)
            => Bool(A(interval, userId, recStartTime, chType1, mvAvrg, recStartMode, recMode, unit, limitJdg,
                lTempr, uTempr, armLed, maxRecCycle, armClearFlag, waitTime));

        public static bool TdTR57C_Get5sRecStop_FibCom() => Bool(None);
        public static bool TdTR57U_Get5sRecStop_FibCom() => Bool(None);
        public static bool TdTR50U_Get5sRecStop_FibCom() => Bool(None);
        public static bool TdTR50C_Get5sRecStop_FibCom() => Bool(None);

        public static bool TdTR57C_GetR5RecStart_FibCom(ushort recIntvl, byte[] recStartTime, byte ch2Type,
            byte ch1Type, byte recStartMode, byte recMode, byte unitType, ushort uTempr, ushort lTempr,
            byte prohibit, uint waitTime, byte srFlag)
            => Bool(A(recIntvl, recStartTime, ch2Type, ch1Type, recStartMode, recMode, unitType, uTempr,
                lTempr, prohibit, waitTime, srFlag));

        public static bool TdTR57U_GetR5RecStart_FibCom(ushort recIntvl, byte[] recStartTime, byte ch2Type,
            byte ch1Type, byte recStartMode, byte recMode, byte unitType, ushort uTempr, ushort lTempr,
            byte prohibit, uint waitTime, byte srFlag)
            => Bool(A(recIntvl, recStartTime, ch2Type, ch1Type, recStartMode, recMode, unitType, uTempr,
                lTempr, prohibit, waitTime, srFlag));

        public static bool TdTR50U_GetR5RecStart_FibCom(ushort recIntvl, byte[] recStartTime, byte ch2Type,
            byte ch1Type, byte recStartMode, byte recMode, byte unitType, ushort uTempr, ushort lTempr,
            byte prohibit, uint waitTime, byte srFlag)
            => Bool(A(recIntvl, recStartTime, ch2Type, ch1Type, recStartMode, recMode, unitType, uTempr,
                lTempr, prohibit, waitTime, srFlag));

        public static bool TdTR50C_GetR5RecStart_FibCom(ushort recIntvl, byte[] recStartTime, byte ch2Type,
            byte ch1Type, byte recStartMode, byte recMode, byte unitType, ushort uTempr, ushort lTempr,
            byte prohibit, uint waitTime, byte srFlag)
            => Bool(A(recIntvl, recStartTime, ch2Type, ch1Type, recStartMode, recMode, unitType, uTempr,
                lTempr, prohibit, waitTime, srFlag));

        public static bool TdTR57C_GetR5RecStop_FibCom() => Bool(None);
        public static bool TdTR57U_GetR5RecStop_FibCom() => Bool(None);
        public static bool TdTR50U_GetR5RecStop_FibCom() => Bool(None);
        public static bool TdTR50C_GetR5RecStop_FibCom() => Bool(None);

        public static bool TdTR57C_GetTR55iBase_RecStart_FibCom(ushort interval, string chName,
            byte[] recStartTime, byte mCode, byte recStartMode, byte recMode, byte lcdData, ushort jdgTime,
            ushort lTempr, ushort uTempr, uint waitTime)
            => Bool(A(interval, chName, recStartTime, mCode, recStartMode, recMode, lcdData, jdgTime, lTempr,
                uTempr, waitTime));

        public static bool TdTR50U_GetTR55iBase_RecStart_FibCom(ushort interval, string chName,
            byte[] recStartTime, byte mCode, byte recStartMode, byte recMode, byte lcdData, ushort jdgTime,
            ushort lTempr, ushort uTempr, uint waitTime)
            => Bool(A(interval, chName, recStartTime, mCode, recStartMode, recMode, lcdData, jdgTime, lTempr,
                uTempr, waitTime));

        public static bool TdTR50C_GetTR55iBase_RecStart_FibCom(ushort interval, string chName,
            byte[] recStartTime, byte mCode, byte recStartMode, byte recMode, byte lcdData, ushort jdgTime,
            ushort lTempr, ushort uTempr, uint waitTime)
            => Bool(A(interval, chName, recStartTime, mCode, recStartMode, recMode, lcdData, jdgTime, lTempr,
                uTempr, waitTime));

        public static bool TdTR57C_GetTR55iElectric_RecStart_FibCom(ushort interval, string chName,
            byte[] recStartTime, byte mCode, byte recStartMode, byte recMode, byte lcdData, ushort jdgTime,
            ushort lTempr, ushort uTempr, uint waitTime, byte recFormat)
            => Bool(A(interval, chName, recStartTime, mCode, recStartMode, recMode, lcdData, jdgTime, lTempr,
                uTempr, waitTime, recFormat));

        public static bool TdTR50U_GetTR55iElectric_RecStart_FibCom(ushort interval, string chName,
            byte[] recStartTime, byte mCode, byte recStartMode, byte recMode, byte lcdData, ushort jdgTime,
            ushort lTempr, ushort uTempr, uint waitTime, byte recFormat)
            => Bool(A(interval, chName, recStartTime, mCode, recStartMode, recMode, lcdData, jdgTime, lTempr,
                uTempr, waitTime, recFormat));

        public static bool TdTR50C_GetTR55iElectric_RecStart_FibCom(ushort interval, string chName,
            byte[] recStartTime, byte mCode, byte recStartMode, byte recMode, byte lcdData, ushort jdgTime,
            ushort lTempr, ushort uTempr, uint waitTime, byte recFormat)
            => Bool(A(interval, chName, recStartTime, mCode, recStartMode, recMode, lcdData, jdgTime, lTempr,
                uTempr, waitTime, recFormat));

        public static bool TdTR57C_GetTR55iVolt_RecStart_FibCom(ushort interval, string chName,
            byte[] recStartTime, byte mCode, byte recStartMode, byte recMode, byte lcdData, ushort jdgTime,
            ushort lTempr, ushort uTempr, uint waitTime, byte recFormat, ushort preheatTime, byte preheatOut)
            => Bool(A(interval, chName, recStartTime, mCode, recStartMode, recMode, lcdData, jdgTime, lTempr,
                uTempr, waitTime, recFormat, preheatTime, preheatOut));

        public static bool TdTR50U_GetTR55iVolt_RecStart_FibCom(ushort interval, string chName,
            byte[] recStartTime, byte mCode, byte recStartMode, byte recMode, byte lcdData, ushort jdgTime,
            ushort lTempr, ushort uTempr, uint waitTime, byte recFormat, ushort preheatTime, byte preheatOut)
            => Bool(A(interval, chName, recStartTime, mCode, recStartMode, recMode, lcdData, jdgTime, lTempr,
                uTempr, waitTime, recFormat, preheatTime, preheatOut));

        public static bool TdTR50C_GetTR55iVolt_RecStart_FibCom(ushort interval, string chName,
            byte[] recStartTime, byte mCode, byte recStartMode, byte recMode, byte lcdData, ushort jdgTime,
            ushort lTempr, ushort uTempr, uint waitTime, byte recFormat, ushort preheatTime, byte preheatOut)
            => Bool(A(interval, chName, recStartTime, mCode, recStartMode, recMode, lcdData, jdgTime, lTempr,
                uTempr, waitTime, recFormat, preheatTime, preheatOut));

        public static bool TdTR57C_GetTR55iPulse_RecStart_FibCom(ushort interval, string chName,
            byte[] recStartTime, byte ch1Type, byte mCode, byte recStartMode, byte recMode, byte lcdData,
            ushort jdgTime, ushort lTempr, ushort uTempr, uint waitTime, byte pulseWarnKind,
            byte pulseWarnPolarity, byte chtrFilter)
            => Bool(A(interval, chName, recStartTime, ch1Type, mCode, recStartMode, recMode, lcdData, jdgTime,
                lTempr, uTempr, waitTime, pulseWarnKind, pulseWarnPolarity, chtrFilter));

        public static bool TdTR50U_GetTR55iPulse_RecStart_FibCom(ushort interval, string chName,
            byte[] recStartTime, byte ch1Type, byte mCode, byte recStartMode, byte recMode, byte lcdData,
            ushort jdgTime, ushort lTempr, ushort uTempr, uint waitTime, byte pulseWarnKind,
            byte pulseWarnPolarity, byte chtrFilter)
            => Bool(A(interval, chName, recStartTime, ch1Type, mCode, recStartMode, recMode, lcdData, jdgTime,
                lTempr, uTempr, waitTime, pulseWarnKind, pulseWarnPolarity, chtrFilter));

        public static bool TdTR50C_GetTR55iPulse_RecStart_FibCom(ushort interval, string chName,
            byte[] recStartTime, byte ch1Type, byte mCode, byte recStartMode, byte recMode, byte lcdData,
            ushort jdgTime, ushort lTempr, ushort uTempr, uint waitTime, byte pulseWarnKind,
            byte pulseWarnPolarity, byte chtrFilter)
            => Bool(A(interval, chName, recStartTime, ch1Type, mCode, recStartMode, recMode, lcdData, jdgTime,
                lTempr, uTempr, waitTime, pulseWarnKind, pulseWarnPolarity, chtrFilter));

        // Settings
        public static bool TdTR57C_Get55iEEPROM_FibCom(CGet55iEEPROM_Data g) => Bool(A(g));
        public static bool TdTR50U_Get55iEEPROM_FibCom(CGet55iEEPROM_Data g) => Bool(A(g));
        public static bool TdTR50C_Get55iEEPROM_FibCom(CGet55iEEPROM_Data g) => Bool(A(g));

        public static bool TdTR57C_Get55iSensor_FibCom(CGetSensor_Data g) => Bool(A(g));
        public static bool TdTR50U_Get55iSensor_FibCom(CGetSensor_Data g) => Bool(A(g));
        public static bool TdTR50C_Get55iSensor_FibCom(CGetSensor_Data g) => Bool(A(g));

        public static bool TdTR57C_Set55iSensor_FibCom(CSetSensor_Data s) => Bool(A(s));
        public static bool TdTR50U_Set55iSensor_FibCom(CSetSensor_Data s) => Bool(A(s));
        public static bool TdTR50C_Set55iSensor_FibCom(CSetSensor_Data s) => Bool(A(s));

        public static bool TdTR57C_Get5iIrDAEnable_FibCom(CGet5iIrDA_Data g) => Bool(A(g));
        public static bool TdTR57U_Get5iIrDAEnable_FibCom(CGet5iIrDA_Data g) => Bool(A(g));
        public static bool TdTR50U_Get5iIrDAEnable_FibCom(CGet5iIrDA_Data g) => Bool(A(g));
        public static bool TdTR50C_Get5iIrDAEnable_FibCom(CGet5iIrDA_Data g) => Bool(A(g));

        public static bool TdTR57C_Set5iIrDAEnable_FibCom(byte s) => Bool(A(s));
        public static bool TdTR57U_Set5iIrDAEnable_FibCom(byte s) => Bool(A(s));
        public static bool TdTR50U_Set5iIrDAEnable_FibCom(byte s) => Bool(A(s));
        public static bool TdTR50C_Set5iIrDAEnable_FibCom(byte s) => Bool(A(s));

        public static bool TdTR57C_Get5sGetArmTime_FibCom(CGet5sArmTime_Data g) => Bool(A(g));
        public static bool TdTR57U_Get5sGetArmTime_FibCom(CGet5sArmTime_Data g) => Bool(A(g));
        public static bool TdTR50U_Get5sGetArmTime_FibCom(CGet5sArmTime_Data g) => Bool(A(g));
        public static bool TdTR50C_Get5sGetArmTime_FibCom(CGet5sArmTime_Data g) => Bool(A(g));

        public static bool TdTR57C_Get5sClearArmTime_FibCom() => Bool(None);
        public static bool TdTR57U_Get5sClearArmTime_FibCom() => Bool(None);
        public static bool TdTR50U_Get5sClearArmTime_FibCom() => Bool(None);
        public static bool TdTR50C_Get5sClearArmTime_FibCom() => Bool(None);

        public static bool TdTR57C_SetR5LCDDisp_FibCom(byte dispFlag) => Bool(A(dispFlag));
        public static bool TdTR57U_SetR5LCDDisp_FibCom(byte dispFlag) => Bool(A(dispFlag));
        public static bool TdTR50U_SetR5LCDDisp_FibCom(byte dispFlag) => Bool(A(dispFlag));
        public static bool TdTR50C_SetR5LCDDisp_FibCom(byte dispFlag) => Bool(A(dispFlag));

        public static bool TdTR57C_SetR5PTSensor_FibCom(byte srFlag) => Bool(A(srFlag));
        public static bool TdTR57U_SetR5PTSensor_FibCom(byte srFlag) => Bool(A(srFlag));
        public static bool TdTR50U_SetR5PTSensor_FibCom(byte srFlag) => Bool(A(srFlag));
        public static bool TdTR50C_SetR5PTSensor_FibCom(byte srFlag) => Bool(A(srFlag));

        // Memo
        public static bool TdTR57C_GetR5MemoReadAll_FibCom(byte[] memo) => Bool(A(memo));
        public static bool TdTR57U_GetR5MemoReadAll_FibCom(byte[] memo) => Bool(A(memo));
        public static bool TdTR50U_GetR5MemoReadAll_FibCom(byte[] memo) => Bool(A(memo));
        public static bool TdTR50C_GetR5MemoReadAll_FibCom(byte[] memo) => Bool(A(memo));

        public static bool TdTR57C_GetR5MemoWriteAll_FibCom(byte[] memo) => Bool(A(memo));
        public static bool TdTR57U_GetR5MemoWriteAll_FibCom(byte[] memo) => Bool(A(memo));
        public static bool TdTR50U_GetR5MemoWriteAll_FibCom(byte[] memo) => Bool(A(memo));
        public static bool TdTR50C_GetR5MemoWriteAll_FibCom(byte[] memo) => Bool(A(memo));

        public static bool TdTR57C_Get55iAplMemoAll_FibCom(byte[] memo) => Bool(A(memo));
        public static bool TdTR50U_Get55iAplMemoAll_FibCom(byte[] memo) => Bool(A(memo));
        public static bool TdTR50C_Get55iAplMemoAll_FibCom(byte[] memo) => Bool(A(memo));

        public static bool TdTR57C_Set55iAplMemoAll_FibCom(byte[] memo) => Bool(A(memo));
        public static bool TdTR50U_Set55iAplMemoAll_FibCom(byte[] memo) => Bool(A(memo));
        public static bool TdTR50C_Set55iAplMemoAll_FibCom(byte[] memo) => Bool(A(memo));

        // Adjustment
        public static bool TdTR57C_Get55iAdjustment_FibCom(CGetAdjustment_Data g) => Bool(A(g));
        public static bool TdTR50U_Get55iAdjustment_FibCom(CGetAdjustment_Data g) => Bool(A(g));
        public static bool TdTR50C_Get55iAdjustment_FibCom(CGetAdjustment_Data g) => Bool(A(g));

        public static bool TdTR57C_Set55iAdjustment_FibCom(CSetAdjustment_Data s) => Bool(A(s));
        public static bool TdTR50U_Set55iAdjustment_FibCom(CSetAdjustment_Data s) => Bool(A(s));
        public static bool TdTR50C_Set55iAdjustment_FibCom(CSetAdjustment_Data s) => Bool(A(s));

        public static bool TdTR57C_Get55iAdjustmentHist_FibCom(CGetAdjustmentHist_Data g, byte subCmd)
            => Bool(A(g, subCmd));

        public static bool TdTR50U_Get55iAdjustmentHist_FibCom(CGetAdjustmentHist_Data g, byte subCmd)
            => Bool(A(g, subCmd));

        public static bool TdTR50C_Get55iAdjustmentHist_FibCom(CGetAdjustmentHist_Data g, byte subCmd)
            => Bool(A(g, subCmd));

        public static bool TdTR57C_Set55iAdjustmentHist_FibCom(CSetAdjustmentHist_Data s, byte subCmd)
            => Bool(A(s, subCmd));

        public static bool TdTR50U_Set55iAdjustmentHist_FibCom(CSetAdjustmentHist_Data s, byte subCmd)
            => Bool(A(s, subCmd));

        public static bool TdTR50C_Set55iAdjustmentHist_FibCom(CSetAdjustmentHist_Data s, byte subCmd)
            => Bool(A(s, subCmd));

        // Dispatch

        private static readonly object[] None = new object[0];

        private static object[] A(params object[] args) => args;

        private static bool Bool(object[] args, [CallerMemberName] string op = null) => Call(op, args) > 0;

        private static int Int(object[] args, [CallerMemberName] string op = null) => Call(op, args);

        private static void Void(object[] args, [CallerMemberName] string op = null) => Call(op, args);

        /// <summary>
        /// The single point every operation goes through: <paramref name="op"/> is the public
        /// method's name (e.g. "TdTR57C_Get5sHeader_FibCom"), <paramref name="args"/> its arguments
        /// in order (request and reply objects by reference). The result is the library's integer
        /// answer; bool operations are true when it is greater than 0. The simulated adapter and
        /// logger (Td5xSim) give the answer.
        /// </summary>
        private static int Call(string op, object[] args) => Td5xSim.Call(op, args);
    }
}

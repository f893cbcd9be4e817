/*
 * Compile-time constants for TR55i-family loggers, grouped into nested classes by topic:
 * measurement limits, record-start result codes, calibration ranges and weights, sensor and
 * display codes, model codes, baud-rate flags and PVX channel kinds. Many members alias enums from
 * Enum.cs or dDef_Common values, which gives one number several context-specific names. Changing
 * such an enum or value therefore changes every alias with it. Unit labels and thermocouple names
 * are static strings read through MyResources when their class is first used, so they are not
 * constants.
 */
using System;
using System.Collections.ObjectModel;
using System.Text;

namespace TR5xS
{
	internal static class dDefSt
	{
		/// <summary>
		/// Limits, result codes and calibration settings for the TR55i; CTRLLIMIT and AnalogData
		/// below alias several of these.
		/// </summary>
		public static class TR55i
		{
			/// <summary>
			/// 温度：摂氏、温度[℃] -273～2000
			/// </summary>
			public const double LIMIT_MIN_TEMPR = -273;
			/// <summary>
			/// Thermocouple and resistance sensors share the same range of -273 to 2000.
			/// </summary>
			public const double LIMIT_MAX_TEMPR = 2000;

			/// <summary>
			/// 測温抵抗体の単位は温度[℃]
			/// </summary>
			public const double LIMIT_MIN_TEMPR_PT = -273;
			public const double LIMIT_MAX_TEMPR_PT = 2000;

			/// <summary>
			/// プリヒート時間 0～3600秒
			/// </summary>
			public const int LIMIT_MIN_PREHEATTIME = 0;
			public const int LIMIT_MAX_PREHEATTIME = 3600;

			/// <summary>
			/// 外部電圧 0～5241.6mV (0～32766WORD DATA)
			/// </summary>
			public const double LIMIT_MIN_ELECTRIC = 0;
			public const double LIMIT_MAX_ELECTRIC = 5241.6;   // mV

			/// <summary>
			/// 外部電圧 0～52.416V (0～32766WORD DATA)
			/// </summary>
			public const double LIMIT_MIN_VOLT_V = 0;
			/// <summary>
			/// Numerically one hundredth of the millivolt limit above.
			/// </summary>
			public const double LIMIT_MAX_VOLT_V = 52.416;   // V

			/// <summary>
			/// パルス 0～61439 (0～32766WORD DATA)
			/// </summary>
			public const int LIMIT_MIN_PULSE = 0;
			/// <summary>
			/// The top pulse value of 61439 stays below INVALID_LIMIT_DATA (61455), so a valid
			/// limit never equals the invalid marker.
			/// </summary>
			public const int LIMIT_MAX_PULSE = 61439;

			/// <summary>
			/// ステータスと同値
			/// </summary>
			public const UInt16 INVALID_LIMIT_DATA = 61455;

			/// 戻り値無し
			public const int COM_SUCCESS = 1;				// 記録開始の成功

			/// <summary>
			/// Record-start failures are negative, -100 to -104, while success is COM_SUCCESS = 1,
			/// so a caller can test the sign.
			/// </summary>
			public const int RECSTART_COM_ERR = -100;		// 記録開始 通信失敗
			public const int RECSTART_DIFF_SENSOR_ERR = -101;		// 記録開始 既設定センサーと記録開始センサー不一致
			public const int RECSTART_TIME_ERR = -102;		// 記録開始 予約時間に誤り
			public const int RECSTART_STOP_ERR = -103;		// 記録開始 記録停止状態ではない
			public const int RECSTART_SENSOR_ERR = -104;		// 記録開始 センサー未設定

			/// <summary>
			/// MGRAPH_SCALE_MAXPOS is derived from this as 8 - 4 = 4, so a change here moves both
			/// values.
			/// </summary>
			public const int SCALEUNIT_MAX = 8;     //目盛ユニット分割数

			// 0.000～1.999
			public const int ADJ_SLOPE_WEIGHT = 0x4000;
			// -3.000～3.000、-30.00～30.0
			public const int ADJ_OFFSET_WEIGHT = 10;
			// -3000～3000 → 温度[℃]
			// -3.000～3.000 → 電圧[ｍＶ],パルス、外部センサ[℃](２０１１／９／２１～)
			public const int ADJ_OFFSET_A_WEIGHT = 1000;

			// 0.000～1.999
			public const int ADJ_SLOPE_V_WEIGHT = 0x1000;
			// -3.000～3.000
			public const int ADJ_OFFSET_V_WEIGHT = 10000;

			/// <summary>
			/// Scale values are limited to plus or minus 9999.
			/// </summary>
			public const int MAX_SCALE = 9999;
			public const int MIN_SCALE = -9999;

			// ０点調整(温度)
			public const double MIN_ADJ_SLOPE_TC = 0.0;
			/// <summary>
			/// Slope limits are 0 to 2 for every sensor type. The offset range is plus or minus 30
			/// for temperature sensors and plus or minus 3 for voltage.
			/// </summary>
			public const double MAX_ADJ_SLOPE_TC = 2.0;
			public const double MIN_ADJ_OFFSET_TC = -30.0;
			public const double MAX_ADJ_OFFSET_TC = 30.0;

			// ０点調整(測温抵抗体)
			public const double MIN_ADJ_SLOPE_PT = 0.0;
			public const double MAX_ADJ_SLOPE_PT = 2.0;
			public const double MIN_ADJ_OFFSET_PT = -30.0;
			public const double MAX_ADJ_OFFSET_PT = 30.0;

			// １点調整(温度)
			public const double MIN_ADJ_SLOPE_A = 0.0;
			public const double MAX_ADJ_SLOPE_A = 2.0;
			public const double MIN_ADJ_OFFSET_A = -30.0;
			public const double MAX_ADJ_OFFSET_A = 30.0;

			// ０点調整(電圧)
			public const double MIN_ADJ_SLOPE_V = 0.0;
			public const double MAX_ADJ_SLOPE_V = 2.0;
			public const double MIN_ADJ_OFFSET_V = -3.0;
			public const double MAX_ADJ_OFFSET_V = 3.0;

            /// <summary>
            /// 目盛振り分け 最大分割数
            /// </summary>
            public const int MGRAPH_SCALE_MAXPOS = SCALEUNIT_MAX - 4; // 4分割

			/// <summary>
			/// Thermocouple settings: the XML file name plus unit codes whose high nibble is the
			/// sensor type and whose low nibble is 0 for Celsius and 1 for Fahrenheit, so K is 0x10
			/// and K_F is 0x11.
			/// </summary>
			public class DefineTR55i_TemprCpData
			{
				public const string xmlFileName = "RegIniTR55i_TemprCp.xml";

				//SENSORUNITの共通
                public const byte K_SensorUnit_C = (byte)TemprCp_SensorEnum.K;
                public const byte J_SensorUnit_C = (byte)TemprCp_SensorEnum.J;
                public const byte T_SensorUnit_C = (byte)TemprCp_SensorEnum.T;
                public const byte S_SensorUnit_C = (byte)TemprCp_SensorEnum.S;
                public const byte K_SensorUnit_F = (byte)TemprCp_SensorEnum.K_F;
                public const byte J_SensorUnit_F = (byte)TemprCp_SensorEnum.J_F;
                public const byte T_SensorUnit_F = (byte)TemprCp_SensorEnum.T_F;
                public const byte S_SensorUnit_F = (byte)TemprCp_SensorEnum.S_F;

				//TR55i 熱雑音
				public static string K_Sensor_Str = MyResources.GetString("ThermoCouple_K");  //熱雑音　K
				/// <summary>
				/// These name strings, like K above, come from MyResources when the class is
				/// initialized, so they are not constants and cannot serve as case labels.
				/// </summary>
				public static string J_Sensor_Str = MyResources.GetString("ThermoCouple_J");  //熱雑音　J
				public static string S_Sensor_Str = MyResources.GetString("ThermoCouple_S");  //熱雑音　S
				public static string T_Sensor_Str = MyResources.GetString("ThermoCouple_T");  //熱雑音　T
			}

			/// <summary>
			/// Resistance sensors use the same nibble scheme: Pt100 is 0x50 in Celsius and 0x51 in
			/// Fahrenheit.
			/// </summary>
			public class DefineTR55i_TemprPtData
			{
				//Xmlファイル名,Xmlノード名は、熱雑音と共通の物を使用。
				public const string xmlFileName = "RegIniTR55i_TemprPt.xml";

				//SENSORUNITの共通
                public const byte Pt100_SensorUnit_C = (byte)TemprPt_SensorEnum.Pt100;
                public const byte Pt1000_SensorUnit_C = (byte)TemprPt_SensorEnum.Pt1000;
                public const byte Pt100_SensorUnit_F = (byte)TemprPt_SensorEnum.Pt100_F;
                public const byte Pt1000_SensorUnit_F = (byte)TemprPt_SensorEnum.Pt1000_F;

                //TR55i 測温抵抗体
                public const string Pt100_Sensor_Str = "Pt100";
                public const string Pt1000_Sensor_Str = "Pt1000";
			}
			/// <summary>
			/// Hardware codes differ from the setting codes above. K is 0x10 in both, but J is 0x11
			/// here and 0x20 in TemprCp_SensorEnum, and Pt100 is 0x20 here and 0x50 in
			/// TemprPt_SensorEnum.
			/// </summary>
			public class DefineTR55i_HWSensorData
			{
				//WORDデータの先頭バイトでセンサー確認時に使用する
				public const byte HW_K_Sensor = (byte)HWSensorEnum.HW_K_Sensor;
				public const byte HW_J_Sensor = (byte)HWSensorEnum.HW_J_Sensor;
				public const byte HW_T_Sensor = (byte)HWSensorEnum.HW_T_Sensor;
				public const byte HW_S_Sensor = (byte)HWSensorEnum.HW_S_Sensor;
				public const byte HW_Pt100_Sensor = (byte)HWSensorEnum.HW_Pt100_Sensor;
				public const byte HW_Pt1000_Sensor = (byte)HWSensorEnum.HW_Pt1000_Sensor;
				public const byte HW_Other_Sensor = (byte)HWSensorEnum.HW_Other_Sensor;
			}

			/// <summary>
			/// Voltage display-digit codes, preheat modes and sensor-module gain.
			/// </summary>
			public class DefineTR55i_VoltData
			{
				public const string xmlFileName = "RegIniTR55i_Volt.xml";

                public const byte MVV_Decimal_AutoP = 0x73;		// MVVの表示桁数(0.もしくは-0.付き整数部3桁+少数部4桁(8ビット目は+-))はデータに少数点無し。
				public const byte V_Decimal_AutoP = (byte)Volt_LCDEnum.V_Decimal_AutoP;			   // 060719用(小数点２桁に対応(下３桁はデータに無し))
				public const byte V_FixDecimal_1P = 0x06;			   // 20120831 1Pから6Pに変更
				public const byte V_FixDecimal_2P = 0x07;	   // 20120831 1Pから6Pに変更
				public const byte V_FixDecimal_3P = 0x08;	   // 20120831 1Pから6Pに変更

				public const byte MV_Decimal_AutoP = 0xB3;		// 20120925 最大10桁化 MVの表示桁数は最初の８桁が表示、0x01が９桁目表示。
				public const byte MV_FixDecimal_1P = (byte)Volt_LCDEnum.MV_FixDecimal_1P;			    // 20120831 1Pから小数点以下6桁に変更
				/// <summary>
				/// The millivolt fixed-point codes run in sequence from the enum value as 0xB6,
				/// 0xB7 and 0xB8, which are the volt codes 0x06 to 0x08 with 0xB0 added.
				/// </summary>
				public const byte MV_FixDecimal_2P = (byte)Volt_LCDEnum.MV_FixDecimal_1P + 0x01;	    // 20120831 1Pから小数点以下6桁に変更
				public const byte MV_FixDecimal_3P = (byte)Volt_LCDEnum.MV_FixDecimal_1P + 0x02;	    // 20120831 1Pから小数点以下6桁に変更

                /// <summary>
                /// Preheat modes 0, 1 and 2 from PreheatEnum.
                /// </summary>
                public const byte Preheat_OFF = (byte)PreheatEnum.OFF;//0
                public const byte Preheat_SignalContacts = (byte)PreheatEnum.SignalContracts;
                public const byte Preheat_VoltageContact = (byte)PreheatEnum.VoltContract;

                public const byte Sensor_Module_Gain_mV = (byte)ModuleGainEnum.mV_Range;  //0x00　　   // Range　0除く 0はリモコンにあるのでかぶらないように変更 --060616  センサーモジュールにて0を参照しているので対策済（センサモジュールは0:～50mV   1:～5V）
                /// <summary>
                /// Gain codes are 0x00 for the millivolt range and 0x10 for the volt range.
                /// </summary>
                public const byte Sensor_Module_Gain_V = (byte)ModuleGainEnum.V_Range; //0x10
			}
			public static class DefineTR55i_ElectricData
			{
				public const string xmlFileName = "RegIniTR55i_Electric.xml";
			}
			/// <summary>
			/// Pulse display codes: Disp_Window and Disp_SumCount alias Pulse_LCDEnum (5 and 245),
			/// while Disp_RingCount (0x75) has no enum counterpart.
			/// </summary>
			public static class DefineTR55i_PulseData
			{
				public const string xmlFileName = "RegIniTR55i_Pulse.xml";

                public const byte Disp_Window = (byte)Pulse_LCDEnum.Disp_Window;
                public const byte Disp_RingCount = 0x75;
                public const byte Disp_SumCount = (byte)Pulse_LCDEnum.Disp_SumCount;

                //時間
                public const byte DownPulse = (byte)ChTypePulseEnum.DownPulse;
                /// <summary>
                /// Channel type codes are 0x4D for down pulses and 0x4E for up pulses.
                /// </summary>
                public const byte UpPulse = (byte)ChTypePulseEnum.UpPulse;
            }
		}

		#region -ScaleUnitクラス目盛ユニットリスト-
		/// <summary>
		/// Unit labels fetched through MyResources when the class is first used.
		/// </summary>
		public static class ScaleUnitDef
		{
			public static string Cel = MyResources.GetString("CelTemprUnitText");
			public static string Fah = MyResources.GetString("FahTemprUnitText");
			public static string mA = MyResources.GetString("mAUnitText");
            public static string A = MyResources.GetString("AUnitText");
			public static string mV = MyResources.GetString("mVUnitText");
			public static string V = MyResources.GetString("VUnitText");
			public static string kgw = MyResources.GetString("kgwUnitText");
			public static string A_m = MyResources.GetString("A_mUnitText");
			public static string Hz = MyResources.GetString("HzUnitText");
			public static string N = MyResources.GetString("NUnitText");
			public static string J = MyResources.GetString("JUnitText");
			public static string Pa = MyResources.GetString("PaUnitText");
			public static string W = MyResources.GetString("WUnitText");
			public static string C = MyResources.GetString("CUnitText");
			public static string F = MyResources.GetString("FUnitText");
			public static string Wb = MyResources.GetString("WbUnitText");
			public static string ohm = MyResources.GetString("ohmUnitText");
		}

		public class ScaleUnit
		{
            /// <summary>
            /// Each ScaleUnit instance fills its own list in a fixed order of 17 labels, with
            /// Celsius at index 0 and Fahrenheit at index 1, so an index into the list names the
            /// same unit every time.
            /// </summary>
            public Collection<string> ScaleUnitList = new Collection<string>();

            public ScaleUnit()
            {
                ScaleUnitList.Add(ScaleUnitDef.Cel);
                ScaleUnitList.Add(ScaleUnitDef.Fah);
                ScaleUnitList.Add(ScaleUnitDef.mA);
                ScaleUnitList.Add(ScaleUnitDef.A);
                ScaleUnitList.Add(ScaleUnitDef.mV);
                ScaleUnitList.Add(ScaleUnitDef.V);
                ScaleUnitList.Add(ScaleUnitDef.kgw);
                ScaleUnitList.Add(ScaleUnitDef.A_m);
                ScaleUnitList.Add(ScaleUnitDef.Hz);
                ScaleUnitList.Add(ScaleUnitDef.N);
                ScaleUnitList.Add(ScaleUnitDef.J);
                ScaleUnitList.Add(ScaleUnitDef.Pa);
                ScaleUnitList.Add(ScaleUnitDef.W);
                ScaleUnitList.Add(ScaleUnitDef.C);
                ScaleUnitList.Add(ScaleUnitDef.F);
                ScaleUnitList.Add(ScaleUnitDef.Wb);
                ScaleUnitList.Add(ScaleUnitDef.ohm);
            }
        }
		#endregion

		#region 通信・機種コード
		/// <summary>
		/// 機種コード (2バイト長、旧TR5xは下2桁、TR55iヘッダは1バイト)
		/// </summary>
		public static class MCODE
		{
			/// <summary>
			/// Two-byte model codes taken from dDef_Common. Some names share a value: TR51S_57 with
			/// TR51S, TR52S_57 with TR52S, and TR51S_Ext with TR51_57. A received code therefore
			/// cannot tell these apart, and they cannot appear together as case labels.
			/// </summary>
			public const ushort TR51 = dDef_Common.Def_TR51_HW;
			public const ushort TR51A = dDef_Common.Def_TR51A_HW;
			public const ushort TR52 = dDef_Common.Def_TR52_HW;

			public const ushort TR51S = dDef_Common.Def_TR51S_HW;
			public const ushort TR52S = dDef_Common.Def_TR52S_HW;
			public const ushort TR51i = dDef_Common.Def_TR51i_HW;
			public const ushort TR52i = dDef_Common.Def_TR52i_HW;
			public const ushort TR55i_TC = dDef_Common.Def_TR55iTC_MCD;
			/// <summary>
			/// The only model code here that is written as a literal.
			/// </summary>
			public const ushort TR55i_TC_FW2_31 = 0x5511;
			public const ushort TR55i_Pt = dDef_Common.Def_TR55iPt_MCD;
			public const ushort TR55i_A = dDef_Common.Def_TR55iA_MCD;
			public const ushort TR55i_V = dDef_Common.Def_TR55iV_MCD;
			public const ushort TR55i_PLS = dDef_Common.Def_TR55iPLS_MCD;
			public const ushort RTR51 = dDef_Common.Def_RTR51_HW;
			public const ushort RTR52 = dDef_Common.Def_RTR52_HW;
			public const ushort RTR53 = dDef_Common.Def_RTR53_HW;
			public const ushort RVR52 = dDef_Common.Def_RVR52_HW;

			// TR-57x経由
			public const ushort TR51S_57 = dDef_Common.Def_TR51S_HW;
			public const ushort TR51S_Ext = dDef_Common.Def_TR51_57_HW;
			public const ushort TR52S_57 = dDef_Common.Def_TR52S_HW;
			public const ushort TR51_57 = dDef_Common.Def_TR51_57_HW;
			public const ushort TR51A_57 = dDef_Common.Def_TR51A_57_HW;
			public const ushort TR52_57 = dDef_Common.Def_TR52_57_HW;

			// TR55i ヘッダの機種コード
			public const byte TR55i_TempData = dDef_Common.Def_TR55i_HeaderHW;
			public const byte TR55i_TemprCp = dDef_Common.Def_TR55iTC_HeaderHW;
			public const byte TR55i_TemprPt = dDef_Common.Def_TR55iPT_HeaderHW;
			public const byte TR55i_ElectricData = dDef_Common.Def_TR55iElc_HeaderHW;
			public const byte TR55i_VoltData = dDef_Common.Def_TR55iVolt_HeaderHW;
			public const byte TR55i_PulseData = dDef_Common.Def_TR55iPls_HeaderHW;
		}

		/// <summary>
		/// 通信速度の指定フラグ
		/// </summary>
		public static class eBPSFlag
		{
			/// <summary>
			/// Flag indices in ascending speed order, not the speeds themselves, so 9600 bps is
			/// sent as 2.
			/// </summary>
			public const byte BPS2400 = 0;
			public const byte BPS4800 = 1;
			public const byte BPS9600 = 2;
			public const byte BPS19200 = 3;
			public const byte BPS38400 = 4;
		}

		/// <summary>
		/// RTR52-Ptのセンサ、TR55i-PLSの警告ポート
		/// </summary>
		public static class LMT
		{
			/// <summary>
			/// Mixes resistance-sensor IDs with pulse warning polarity, where up is 1 and down is
			/// 0.
			/// </summary>
			public const byte RTR52PTID_LongLength = dDef_Common.Def_Sensor_PT100;
			public const byte RTR52PTID_LongLength2 = dDef_Common.Def_Sensor_PT1000;
			public const byte UpPort_PlsKind = (byte)PulseWarnPorlarityEnum.UpPulse;
			public const byte DownPort_PlsKind = (byte)PulseWarnPorlarityEnum.DownPulse;
		}
		#endregion

		#region Pvxファイル・表示
		public static class Pvx
		{
			public static class DataKind
			{
				/// <summary>
				/// Channel data kinds for PVX files, aliased from dDef_Common.
				/// </summary>
				public const byte Tempr = dDef_Common.Def_ChType_Tempr;
				public const byte CelUnit = dDef_Common.CELLUNIT;
				public const byte FahUnit = dDef_Common.FAHUNIT;
				public const byte EventPls = dDef_Common.Def_ChType1_Event;
				public const byte DownPls = dDef_Common.Def_ChType_DownPls_55i;
				public const byte UpPls = dDef_Common.Def_ChType_UpPls_55i;
				public const byte VoltVolt = dDef_Common.Def_ChType_V1;
				public const byte False7 = dDef_Common.Def_ChType_V3;
				public const byte False4 = dDef_Common.Def_ChType_V4;
				public const byte False6 = dDef_Common.Def_ChType_V5;
				public const byte VoltAmpare = dDef_Common.Def_ChType_E1;
				public const byte VoltAmpare2 = dDef_Common.Def_ChType_E2;
				public const byte False8 = dDef_Common.Def_ChType_E3;
				public const byte False2 = dDef_Common.Def_ChType_E4;
				public const byte False5 = dDef_Common.Def_ChType_E5;
			}

			/// <summary>
			/// 電池寿命 [日] (BAT_20PERCENT, BAT_REMAIN を日数にしたもの)
			/// </summary>
			public static class BatteryCapability
			{
				/// <summary>
				/// Divides the dDef_Common figures by 60 * 24 = 1440 to get days, and any part of a
				/// day is truncated.
				/// </summary>
				public const int Confirm = (int)(dDef_Common.BAT_20PERCENT / (60 * 24));
				public const int LightNow = dDef_Common.BAT_REMAIN / (60 * 24);
			}

			public static class SubdatKind
			{
				/// <summary>
				/// Byte aliases of the pulse channel types and of the record format, where
				/// instantaneous is 0 and average is 1.
				/// </summary>
				public const byte UpPulse = (byte)ChTypePulseEnum.UpPulse;
				public const byte DownPulse = (byte)ChTypePulseEnum.DownPulse;
				public const byte RecFormat_Syunji = (byte)RecFormatEnum.Syunji;
				public const byte RecFormat_Heikin = (byte)RecFormatEnum.Heikin;
			}

			public static class LcdText
			{
				/// <summary>
				/// 245 for the sum count and 5 for the windowed average.
				/// </summary>
				public const byte SumCount = (byte)Pulse_LCDEnum.Disp_SumCount;
				public const byte WindowAve = (byte)Pulse_LCDEnum.Disp_Window;
			}

			public static class ChattFilter
			{
				public const byte ON = (byte)ChatteringEnum.ON;
				public const byte OFF = (byte)ChatteringEnum.OFF;
			}

			public static class WarnPulseType
			{
				public const byte Pulse = (byte)PulseWarnKindEnum.Pulse;
				public const byte Event = (byte)PulseWarnKindEnum.Event;
			}

			/// <summary>
			/// PVXファイルのch1の種別
			/// </summary>
			public static class ChannnelKind
			{
				/// <summary>
				/// Channel 1 kinds in PVX files; UpPls and DownPls equal the DataKind entries of
				/// the same name.
				/// </summary>
				public const byte UpPls = dDef_Common.Def_ChType_UpPls_55i;
				public const byte DownPls = dDef_Common.Def_ChType_DownPls_55i;
				public const byte Current = dDef_Common.Def_ChType_E1;
				public const byte Volt = dDef_Common.Def_ChType_V1;
			}
		}

		public static class AnalogData
		{
			/// <summary>
			/// Missing analog values use 61455, the same number as INVALID_LIMIT_DATA.
			/// </summary>
			public const ushort ValueNan = TR55i.INVALID_LIMIT_DATA;
		}

		/// <summary>
		/// TR55iのセンサ設定 (CSetSensor_Data.ch1Kind)
		/// </summary>
		public static class COMBOBOX
		{
			/// <summary>
			/// TR55i sensor selections: PT100_C maps to the other-sensor code 0x70, while PT100STwo
			/// maps to the Pt100 code 0x20.
			/// </summary>
			public const byte PT100_C = (byte)HWSensorEnum.HW_Other_Sensor;
			public const byte K = (byte)HWSensorEnum.HW_K_Sensor;
			public const byte J = (byte)HWSensorEnum.HW_J_Sensor;
			public const byte T = (byte)HWSensorEnum.HW_T_Sensor;
			public const byte S = (byte)HWSensorEnum.HW_S_Sensor;
			public const byte PT100STwo = (byte)HWSensorEnum.HW_Pt100_Sensor;
			public const byte PT1000 = (byte)HWSensorEnum.HW_Pt1000_Sensor;
		}

		/// <summary>
		/// 計器上の上下限値
		/// </summary>
		public static class CTRLLIMIT
		{
			/// <summary>
			/// Aliases of the TR55i limits, so changing those limits changes these values.
			/// </summary>
			public const double CpMin = TR55i.LIMIT_MIN_TEMPR;
			public const double CpMax = TR55i.LIMIT_MAX_TEMPR;
			public const double PtMin = TR55i.LIMIT_MIN_TEMPR_PT;
			public const double PtMax = TR55i.LIMIT_MAX_TEMPR_PT;
			public const double ElMin = TR55i.LIMIT_MIN_ELECTRIC;
			public const double ElMax = TR55i.LIMIT_MAX_ELECTRIC;
			public const double VoltMin = TR55i.LIMIT_MIN_VOLT_V;
			public const double VoltMax = TR55i.LIMIT_MAX_VOLT_V;
			public const int PlsMin = TR55i.LIMIT_MIN_PULSE;
			public const int PlsMax = TR55i.LIMIT_MAX_PULSE;
		}

		public static class OemUnit
		{
			/// <summary>
			/// Unit IDs for Celsius and Fahrenheit, taken from dDef_Common.
			/// </summary>
			public const int OEM_C = dDef_Common.UnitID_Cel;
			public const int OEM_F = dDef_Common.UnitID_Fah;
		}

		/// <summary>
		/// 記録開始時刻文字列 "YYYYMMDDhhmmss"
		/// </summary>
		public static class RecStartTimeStr
		{
			/// <summary>
			/// Length of the YYYYMMDDhhmmss text that gettimet_RecStartTime_Str builds and that
			/// CvtTime_StrToTime reads in its long form.
			/// </summary>
			public const int dataLength = 14;
		}
		#endregion

	}
}

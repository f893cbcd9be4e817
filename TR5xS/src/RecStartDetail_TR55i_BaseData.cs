/*
 * Holds the TR55i recording-start settings as a layer over the shared TR5xi settings class, with a
 * voltage subclass that fills itself from device header data. Each setting lives in a small holder
 * object that pairs a raw device value `_b` with a typed value `_t`. The holders are public fields
 * marked XmlIgnore, so XML serialization reaches each setting only through a named property that
 * reads and writes `_t` alone. The constructor creates every holder first and then applies
 * defaults. Afterwards the rest of the class can use the properties without finding a null holder.
 */
using System;
using System.Windows.Forms;
using System.Resources;
using Td5xCom = Td5xFibCom_CS.dll.Td5xCom;
using Elvelio.Windows.Forms;
using Elvelio.Windows.Forms.Validation;

namespace TR5xS
{
    /// <summary>
    /// Adds the TR55i-specific settings to the common TR5xi data. The base constructor runs before
    /// this body, so the defaults assigned here replace any values the base set for the same
    /// fields.
    /// </summary>
    public class RecStart_TR55i_CommonData : RecStart_TR5xi_CommonData
    {
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public RecStart_TR55i_CommonData()
            : base()
        {
            // Must come first: every XML-mapped property below dereferences one of these holders,
            // so touching any of them before this call throws a NullReferenceException.
            InitAllData_TR55i();
            // Defaults for a fresh TR55i setting: a 10-minute interval, endless recording,
            // immediate start and thermocouple temperature as the unit.
            recInterval = RecIntervalEnum.tm_10min;
            recMode = RecModeEnum.RecEndless;
            recStartMode = RecStartModeEnum.RecSokujiStart;
            recunit = UnitEnum.TemprCpData;
            irda = IrDAEnum.Prohibit;
            // Builds the interval and unit lookup tables after the defaults above are set, so they
            // are built against the TR55i values rather than the base ones.
            GetRecIntervalDic();

            GetRecUnitDic();
        }

        /// <summary>
        /// TR55i開始設定データの初期化を行います。
        /// </summary>
        private void InitAllData_TR55i()
        {
            // Each holder is newly created, so every `_b` starts at 0 and every `_t` starts at the
            // default chosen in that holder's own constructor.
            TemprUnit_All = new TemprUnitClass();
            TemprCp_Sensor_All = new TemprCp_SensorClass();
            TemprPt_Sensor_All = new TemprPt_SensorClass();

            Elc_RecFormat_All = new Elc_RecFormatClass();

            Volt_LCD_All = new Volt_LCDClass();
            Volt_RecFormat_All = new Volt_RecFormatClass();

            Preheat_All = new PreheatClass();
            Preheat_Time_All = new PreheatTimeClass();
            ModuleGain_All = new ModuleGainClass();

            ChType_Pulse_All = new ChType_Pulse_Class();
            Pulse_LCD_All = new Pulse_LCDClass();

            Chtr_All = new ChatteringClass();

            PulseWarnKind_All = new PulseWarnKindClass();
            PulseWarnPorlarity_All = new PulseWarnPorlarityClass();
        }

        /// <summary>
        /// 気温記録単位情報を管理します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public TemprUnitClass TemprUnit_All;

        /// <summary>
        /// 温度センサ Cp情報を管理します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public TemprCp_SensorClass TemprCp_Sensor_All;

        /// <summary>
        /// 温度センサ Pt100情報を管理します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public TemprPt_SensorClass TemprPt_Sensor_All;

        /// <summary>
        /// 電圧記録方式情報を管理します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public Elc_RecFormatClass Elc_RecFormat_All;

        /// <summary>
        /// 電圧記録方式情報を管理します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public Volt_RecFormatClass Volt_RecFormat_All;

        /// <summary>
        /// 電圧LCD表示情報を管理します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public Volt_LCDClass Volt_LCD_All;

        /// <summary>
        /// プリヒート情報を管理します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public PreheatClass Preheat_All;

        /// <summary>
        /// プリヒート時間情報を管理します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public PreheatTimeClass Preheat_Time_All;

        /// <summary>
        /// パルス記録方式情報を管理します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public ChType_Pulse_Class ChType_Pulse_All;

        /// <summary>
        /// パルスLCD表示情報を管理します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public Pulse_LCDClass Pulse_LCD_All;

        /// <summary>
        /// チャタリング情報を管理します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public ChatteringClass Chtr_All;

        /// <summary>
        /// パルス外部警報の種類を管理します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public PulseWarnKindClass PulseWarnKind_All;

        /// <summary>
        /// パルス外部警報の極性を管理します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public PulseWarnPorlarityClass PulseWarnPorlarity_All;

        /// <summary>
        /// モジュールゲイン記録方式情報を管理します。
        /// </summary>
        [System.Xml.Serialization.XmlIgnore()]
        public ModuleGainClass ModuleGain_All;

        /// <summary>
        /// 気温記録単位情報を管理します。
        /// </summary>
        public class TemprUnitClass
        {
            /// <summary>
            /// Shared pattern for all holder classes: `_b` keeps the raw byte exchanged with the
            /// device, and `_t` keeps the enum form used by the UI and the XML properties. The two
            /// are only in step where code sets both, as SetDataFromDLLData does for the voltage
            /// LCD setting.
            /// </summary>
            public byte _b;
            public CellorFahEnum _t;
            public TemprUnitClass()
            {
                _b = 0;
                _t = CellorFahEnum.Cell;
            }
        }

        /// <summary>
        /// 温度センサ Cp情報を管理します。
        /// </summary>
        public class TemprCp_SensorClass
        {
            public byte _b;
            public TemprCp_SensorEnum _t;
            public TemprCp_SensorClass()
            {
                _b = 0;
                _t = TemprCp_SensorEnum.K;
            }
        }

        /// <summary>
        /// 温度センサ Pt100情報を管理します。
        /// </summary>
        public class TemprPt_SensorClass
        {
            public byte _b;
            public TemprPt_SensorEnum _t;
            public TemprPt_SensorClass()
            {
                _b = 0;
                _t = TemprPt_SensorEnum.Pt100;
            }
        }

        /// <summary>
        /// 電圧記録方式情報を管理します。
        /// </summary>
        public class Elc_RecFormatClass
        {
            public byte _b;
            public RecFormatEnum _t;
            public Elc_RecFormatClass()
            {
                _b = 0;
                _t = RecFormatEnum.Syunji;
            }
        }

        /// <summary>
        /// 電圧記録方式情報を管理します。
        /// </summary>
        public class Volt_RecFormatClass
        {
            public byte _b;
            public RecFormatEnum _t;
            public Volt_RecFormatClass()
            {
                _b = 0;
                _t = RecFormatEnum.Syunji;
            }
        }

        /// <summary>
        /// 電圧LCD表示情報を管理します。
        /// </summary>
        public class Volt_LCDClass
        {
            public byte _b;
            public Volt_LCDEnum _t;
            public Volt_LCDClass()
            {
                _b = 0;
                _t = Volt_LCDEnum.V_Decimal_AutoP;
            }
        }

        /// <summary>
        /// プリヒート情報を管理します。
        /// </summary>
        public class PreheatClass
        {
            public byte _b;
            public PreheatEnum _t;
            public PreheatClass()
            {
                _b = 0;
                _t = PreheatEnum.OFF;
            }
        }

        /// <summary>
        /// プリヒート時間情報を管理します。
        /// </summary>
        public class PreheatTimeClass
        {
            /// <summary>
            /// Unlike the other holders, preheat time keeps a 16-bit raw value and a free-text
            /// string instead of an enum. That lets the XML carry the time exactly as it was typed.
            /// </summary>
            public ushort _b;
            public String _t;
            public PreheatTimeClass()
            {
                _b = 0;
                _t = "";
            }
        }

        /// <summary>
        /// パルスLCD表示情報を管理します。
        /// </summary>
        public class Pulse_LCDClass
        {
            public byte _b;
            public Pulse_LCDEnum _t;
            public Pulse_LCDClass()
            {
                _b = 0;
                _t = Pulse_LCDEnum.Disp_Window;
            }
        }

        /// <summary>
        /// チャタリング情報を管理します。
        /// </summary>
        public class ChatteringClass
        {
            public byte _b;
            public ChatteringEnum _t;
            public ChatteringClass()
            {
                _b = 0;
                _t = ChatteringEnum.OFF;
            }
        }

        /// <summary>
        /// 記録方式情報を管理します。
        /// </summary>
        public class ChTypePulseClass
        {
            public byte _b;
            public ChTypePulseEnum _t;
            public ChTypePulseClass()
            {
                _b = 0;
                _t = ChTypePulseEnum.UpPulse;
            }
        }

        /// <summary>
        /// パルス外部警報の種類情報を管理します。
        /// </summary>
        public class PulseWarnKindClass
        {
            public byte _b;
            public PulseWarnKindEnum _t;
            public PulseWarnKindClass()
            {
                _b = 0;
                _t = PulseWarnKindEnum.Pulse;
            }
        }

        /// <summary>
        /// パルス外部警報の極性情報を管理します。
        /// </summary>
        public class PulseWarnPorlarityClass
        {
            public byte _b;
            public PulseWarnPorlarityEnum _t;
            public PulseWarnPorlarityClass()
            {
                _b = 0;
                _t = PulseWarnPorlarityEnum.UpPulse;
            }
        }

        /// <summary>
        /// モジュールゲイン記録方式情報を管理します。
        /// </summary>
        public class ModuleGainClass
        {
            public byte _b;
            public ModuleGainEnum _t;
            public ModuleGainClass()
            {
                _b = 0;
                _t = ModuleGainEnum.mV_Range;
            }
        }

        /// <summary>
        /// 気温記録単位 情報をストアからコンフィグファイルへセットします。
        /// </summary>
        [System.Xml.Serialization.XmlElement("TemprUnit")]
        public CellorFahEnum dunit
        {
            // The setter writes only `_t`. After XML deserialization, `_b` still holds the 0 set
            // by the holder's constructor unless other code copies the typed value across.
            get { return TemprUnit_All._t; }
            set { TemprUnit_All._t = value; }
        }

        /// <summary>
        /// 温度センサ Cp 情報をコンフィグファイルからストアへセットします。
        /// </summary>
        [System.Xml.Serialization.XmlElement("Sensor_Cp")]
        public TemprCp_SensorEnum sensor_Cp
        {
            // Serialized under the element name "Sensor_Cp". Like every mapped property here, a
            // changed name no longer matches existing config files.
            get { return TemprCp_Sensor_All._t; }
            set { TemprCp_Sensor_All._t = value; }
        }

        /// <summary>
        /// 温度センサ Pt100 情報をコンフィグファイルからストアへセットします。
        /// </summary>
        [System.Xml.Serialization.XmlElement("Sensor_Pt")]
        public TemprPt_SensorEnum sensor_Pt
        {
            get { return TemprPt_Sensor_All._t; }
            set { TemprPt_Sensor_All._t = value; }
        }

        /// <summary>
        /// 電圧記録方式 情報をストアからコンフィグファイルへセットします。
        /// </summary>
        [System.Xml.Serialization.XmlElement("RecFormat_E")]
        public RecFormatEnum elcType
        {
            // Electric and voltage record formats use the same enum but are stored in separate
            // holders and XML elements ("RecFormat_E" and "RecFormat_V"), so they can differ.
            get { return Elc_RecFormat_All._t; }
            set { Elc_RecFormat_All._t = value; }
        }

        /// <summary>
        /// 電圧記録方式 情報をストアからコンフィグファイルへセットします。
        /// </summary>
        [System.Xml.Serialization.XmlElement("RecFormat_V")]
        public RecFormatEnum voltType
        {
            get { return Volt_RecFormat_All._t; }
            set { Volt_RecFormat_All._t = value; }
        }

        /// <summary>
        /// 電圧LCD表示 情報をストアからコンフィグファイルへセットします。
        /// </summary>
        [System.Xml.Serialization.XmlElement("Volt_LCD")]
        public Volt_LCDEnum v_lcd
        {
            get { return Volt_LCD_All._t; }
            set { Volt_LCD_All._t = value; }
        }

        /// <summary>
        /// プリヒート設定 情報をストアからコンフィグファイルへセットします。
        /// </summary>
        [System.Xml.Serialization.XmlElement("Preheat")]
        public PreheatEnum preheat
        {
            get { return Preheat_All._t; }
            set { Preheat_All._t = value; }
        }

        /// <summary>
        /// プリヒート設定 情報をストアからコンフィグファイルへセットします。
        /// </summary>
        [System.Xml.Serialization.XmlElement("PreheatTime")]
        public String preheatTimeString
        {
            // The string is stored and returned exactly as given, with no parsing or range check;
            // a new instance serializes it as an empty string.
            get { return Preheat_Time_All._t; }
            set { Preheat_Time_All._t = value; }
        }

        /// <summary>
        /// モジュールゲイン情報をストアからコンフィグファイルへセットします。
        /// </summary>
        [System.Xml.Serialization.XmlElement("ModuleGain")]
        public ModuleGainEnum moduleGainString
        {
            // Despite its name, this property carries the ModuleGainEnum value itself, not text.
            get { return ModuleGain_All._t; }
            set { ModuleGain_All._t = value; }
        }

        /// <summary>
        /// 記録方式 情報をストアからコンフィグファイルへセットします。
        /// </summary>
        [System.Xml.Serialization.XmlElement("ChPulseType")]
        public ChTypePulseEnum pulseType
        {
            // Reads the holder created as ChType_Pulse_Class in InitAllData_TR55i, and exposes it
            // as ChTypePulseEnum under the element "ChPulseType".
            get { return ChType_Pulse_All._t; }
            set { ChType_Pulse_All._t = value; }
        }

        /// <summary>
        /// パルスLCD表示 情報をストアからコンフィグファイルへセットします。
        /// </summary>
        [System.Xml.Serialization.XmlElement("Pulse_LCD")]
        public Pulse_LCDEnum p_lcd
        {
            get { return Pulse_LCD_All._t; }
            set { Pulse_LCD_All._t = value; }
        }

        /// <summary>
        /// チャタリング設定 情報をストアからコンフィグファイルへセットします。
        /// </summary>
        [System.Xml.Serialization.XmlElement("Chattering")]
        public ChatteringEnum chtrdata
        {
            get { return Chtr_All._t; }
            set { Chtr_All._t = value; }
        }

        /// <summary>
        /// パルス外部警報の種類 情報をストアからコンフィグファイルへセットします。
        /// </summary>
        [System.Xml.Serialization.XmlElement("PulseWarnKindData")]
        public PulseWarnKindEnum wplskinddata
        {
            // Pulse external-alarm kind and polarity are serialized as two independent elements,
            // so any combination of the two can be stored.
            get { return PulseWarnKind_All._t; }
            set { PulseWarnKind_All._t = value; }
        }

        /// <summary>
        /// パルス外部警報の極性 情報をストアからコンフィグファイルへセットします。
        /// </summary>
        [System.Xml.Serialization.XmlElement("PulseWarnPorlarityData")]
        public PulseWarnPorlarityEnum wplsprldata
        {
            get { return PulseWarnPorlarity_All._t; }
            set { PulseWarnPorlarity_All._t = value; }
        }
    }

    /// <summary>
    /// 開始設定データを管理するクラスです。
    /// </summary>
    public class RecStartDetail_TR55i_BaseData : RecStart_TR55i_CommonData
    {
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public RecStartDetail_TR55i_BaseData() : base() { }
    }

    /// <summary>
    /// 開始情報を管理するクラスです。
    /// </summary>
    public class RecStartDetail_TR55i_VoltData : RecStartDetail_TR55i_BaseData
    {
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        public RecStartDetail_TR55i_VoltData() : base() { }

        /// <summary>
        /// Fills the voltage-specific fields from the device header and then delegates the shared
        /// fields to SetCommonDataFromDLLData. The LCD mode takes both its enum and its raw byte
        /// from `g.Unit`. The record format is set through `voltType`, which writes only `_t` of
        /// its holder, from `g.MvAvrg`.
        /// </summary>
        public override void SetDataFromDLLData(Td5xCom.CGet5sHeader_Data g)
        {
            v_lcd = (Volt_LCDEnum)g.Unit; Volt_LCD_All._b = g.Unit;
            voltType = (RecFormatEnum)g.MvAvrg; 

            SetCommonDataFromDLLData(g);

        }

        /// <summary>
        /// 文字列表示上下限値の詳細データを取得します。
        /// </summary>
        public override String GetLimitString(ushort rawdata)
        {
            String str = "";
            // A raw value of 61455 gives an empty string, so no limit text is shown for it.
            if (rawdata == 61455)
                return str;

            // Converts the raw value with the voltage unit, scales it by 0.001 and formats it with
            // four decimals. For example, a conversion result of 1500 yields "1.5000".
            return string.Format("{0:f4}", FloatingPointNumberData.CalcRawDataToFloatingPointNumberData(rawdata, UnitEnum.VoltData) * 0.001);
        }
    }
}

/*
 * Holds the recording-start settings for TR5xi loggers and moves them between XML files, the
 * registry, a form and device header data. A base holder defines virtual hooks with empty
 * defaults. The TR55i layer builds a per-unit detail record and writes the unit to the registry.
 * The Electric subclass reads and writes that record as XML beside the executable. The common-data
 * class pairs each setting's `_b` and `_t` fields: XML sees only `_t` through properties, and
 * `SetCommonDataFromDLLData` fills `_b` with raw header values. A typical cycle is `ReadXml`, then
 * `SetRecStartToTabData` or `SetCommonDataFromDLLData`, then `WriteXml`.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using Microsoft.Win32;
using System.Reflection;
using Td5xFibCom_CS.dll.Td5xCom;

namespace TR5xS
{
    /// <summary>
    /// Base holder for one logger's start settings. Every hook here does nothing or returns null,
    /// so an instance of this class alone leaves the form and the files untouched.
    /// </summary>
    public class RecStartInfo_TR5xi_Base
    {
        protected CommonUty _uty; //共通オブジェクト
        /// <summary>
        /// Stays null until a subclass's `ReadXml` or `CreateDetailDataBuf` assigns it.
        /// `SetStartUnitRegKey` in the TR55i layer dereferences it, so it must be set before
        /// `WriteXml` runs.
        /// </summary>
        public RecStartDetail_TR55i_BaseData TR55i_StDetailData; //TR55i個別情報
        public RecStartInfo_TR5xi_Base()
        {
            _uty = new CommonUty();
        }
        public virtual void ReadXml()//派生クラスで使用しない場合があるので、Abstractにしない
        {
        }
        public virtual void CreateDetailDataBuf(UnitEnum unit)
        {
            
        }
        public virtual void ImpWriteXml(string fname)
        {
        }

        public virtual void SetStartUnitRegKey()
        {
        }
        /// <summary>
        /// The null default is the signal that makes `SetRecStartToTabData` skip all control
        /// updates.
        /// </summary>
        public virtual RecStart_TR5xi_CommonData RecRecStartTR5xiCommonData()
        {
            return null;
        }
        /// <summary>
        /// Copies the common data onto the form's controls. Each radio pair is cleared first and
        /// then one button is set, so exactly one of the pair ends up checked whatever the form
        /// showed before.
        /// </summary>
        public void SetRecStartToTabData(Form1 f)
        {
            RecStart_TR5xi_CommonData recStartComInfo = RecRecStartTR5xiCommonData();
            if (recStartComInfo != null)
            {
                f.YoyakuRadioBtn.Checked = false;
                f.SokujiRadioBtn.Checked = false;
                if (recStartComInfo.recStartMode == RecStartModeEnum.RecYoyakuStart)
                {
                    f.YoyakuRadioBtn.Checked = true;
                }
                else
                {
                    f.SokujiRadioBtn.Checked = true;
                }
                // A start time of zero means no time was set (`SetCommonDataFromDLLData` leaves it
                // unassigned in that case), so the date picker keeps its current value.
                if (f.StTime_Date != null && recStartComInfo.recStartTime != 0)
                {
                    f.StTime_Date.Value = _uty.ChgTimeSRToDateTime(recStartComInfo.recStartTime);
                }
                // Finds the position of the stored interval among the enum's values, which
                // `Enum.GetValues` returns in ascending numeric order. The combo box items must be
                // in that same order. For example, if `recInterval` equals the third value, index
                // 2 is selected. If nothing matches, the selection is left as it was.
                int i = 0;
                foreach (int interval in Enum.GetValues(typeof(RecIntervalEnum)))
                {
                    if (interval == (int)recStartComInfo.recInterval)
                    {
                        f.RecIntvlComboBox.SelectedIndex = i;
                        break;
                    }
                    if (i >= Enum.GetValues(typeof(RecIntervalEnum)).Length)
                    {
                        break;
                    }
                    i++;
                }
                f.OneTimeRadioBtn.Checked = false;
                f.EndlessRadioBtn.Checked = false;
                if (recStartComInfo.recMode == RecModeEnum.RecEndless)
                {
                    f.EndlessRadioBtn.Checked = true;
                }
                else
                {
                    f.OneTimeRadioBtn.Checked = true;
                }
                f.ChNameTextBox.Text = recStartComInfo.chName;
                // Unlike the other radio pairs, these buttons are not cleared first, so a value
                // other than `Prohibit` or `Permit` leaves both as they were.
                if (recStartComInfo.irda == IrDAEnum.Prohibit)
                {
                    f.IrDADisable_radioButton.Checked = true;
                }
                else if (recStartComInfo.irda == IrDAEnum.Permit)
                {
                    f.IrDAEnable_radioButton.Checked = true;
                }
                return;
            }
        }
        /// <summary>
        /// Returns the deserialized object, or null when the file does not exist or any exception
        /// occurs during opening or parsing. The caller must cast the result to `srObjType`.
        /// </summary>
        public object ImpReadXml(string fname,Type srObjType)
        {
            XmlSerializer serializer = null;
            object rtnObj = null;

            try
            {
                if (File.Exists(fname))
                {
                    FileStream reader = new FileStream(fname, FileMode.Open);
                    serializer = new XmlSerializer(srObjType);

                    rtnObj = serializer.Deserialize(reader);

                    reader.Close();
                }
            }
            catch
            {
            }

            return rtnObj;
        }

        /// <summary>
        /// The target folder is the directory of the executing assembly's first module. Failures
        /// while writing the XML are swallowed, and the finally block still stores the start unit
        /// in the registry.
        /// </summary>
        public void WriteXml()
        {
            try
            {
                ImpWriteXml(System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName));
            }
            catch
            {
            }
            finally
            {
                SetStartUnitRegKey();
            }
        }
    }

    /// <summary>
    /// TR55i layer: chooses the detail record by measurement unit, persists the unit to the
    /// registry, and tracks two change flags that callers set and read.
    /// </summary>
    public class RecStartInfo_TR55i_Base : RecStartInfo_TR5xi_Base
    {
        /// <summary>
        /// Neither flag is changed by this class itself; only the matching setter changes each one.
        /// </summary>
        private bool _detailSettingFlag; //個別情報のSetting変化フラグ
        private bool _chgSensorFlag;//センサ情報が変化したか
        public RecStartInfo_TR55i_Base()
        {
            _uty = new CommonUty();
        }

        /// <summary>
        /// Creates a fresh detail record of the subclass that matches the unit. An unlisted unit
        /// falls back to the `TemprCp` record, but `recunit` is still set to the unit that was
        /// passed, so the record's type and its unit can differ.
        /// </summary>
        public override void CreateDetailDataBuf(UnitEnum unit)
        {
            switch (unit)
            {
                case UnitEnum.TemprCpData:
                    TR55i_StDetailData = new RecStartDetail_TR55i_TemprCpData();
                    break;
                case UnitEnum.TemprPtData:
                    TR55i_StDetailData = new RecStartDetail_TR55i_TemprPtData();
                    break;
                case UnitEnum.ElectricData:
                    TR55i_StDetailData = new RecStartDetail_TR55i_ElectricData();
                    break;
                case UnitEnum.VoltData:
                    TR55i_StDetailData = new RecStartDetail_TR55i_VoltData();
                    break;
                case UnitEnum.PulseData:
                    TR55i_StDetailData = new RecStartDetail_TR55i_PulseData();
                    break;
                default:
                    TR55i_StDetailData = new RecStartDetail_TR55i_TemprCpData();
                    break;
            }
            TR55i_StDetailData.recunit = unit;
        }


        /// <summary>
        /// `CreateSubKey` opens the key under the current user or creates it if absent. The unit is
        /// stored as its integer value, and the key and value names come from resources.
        /// </summary>
        public override void SetStartUnitRegKey()
        {
            UnitEnum unitEnum = TR55i_StDetailData.recunit;
            RegistryKey rkey = Registry.CurrentUser.CreateSubKey(MyResources.GetString("TR55RegkeyStr"));
            rkey.SetValue(MyResources.GetString("StartUnitRegKeyStr"),(int)unitEnum);
            rkey.Close();
        }
        /// <summary>
        /// Exposes the detail record through its common-data view, which is what
        /// `SetRecStartToTabData` reads.
        /// </summary>
        public override RecStart_TR5xi_CommonData RecRecStartTR5xiCommonData()
        {
            return TR55i_StDetailData;
        }
        /// <summary>
        /// Compares exact runtime types, so an instance of a subclass of `type` gives false.
        /// </summary>
        public bool IsEqualType(Type type)
        {
            return ( this.GetType().Equals(type) );
        }
        /// <summary>
        /// True only when this object's concrete class is the one paired with the given unit. For
        /// example, a `RecStartInfo_TR55i_Electric` with `ElectricData` gives true, and with
        /// `VoltData` gives false.
        /// </summary>
        public bool IsEqulaUnitEnum(UnitEnum unitEnum)
        {
            bool rtnb = false;

            if ((IsEqualType(typeof(RecStartInfo_TR55i_TemprCp))) && (unitEnum == UnitEnum.TemprCpData))
            {
                rtnb = true;
            }
            else if ((IsEqualType(typeof(RecStartInfo_TR55i_TemprPt))) && (unitEnum == UnitEnum.TemprPtData))
            {
                rtnb = true;
            }
            else if ((IsEqualType(typeof(RecStartInfo_TR55i_Electric))) && (unitEnum == UnitEnum.ElectricData))
            {
                rtnb = true;
            }
            else if ((IsEqualType(typeof(RecStartInfo_TR55i_Volt))) && (unitEnum == UnitEnum.VoltData))
            {
                rtnb = true;
            }
            else if ((IsEqualType(typeof(RecStartInfo_TR55i_Pulse))) && (unitEnum == UnitEnum.PulseData))
            {
                rtnb = true;
            }
            return rtnb;
        }
        public void SetDetailSettingFlag(bool flag)
        {
            _detailSettingFlag = flag;
        }
        public bool IsChangedDetailSetting()
        {
            return _detailSettingFlag;
        }
        public void SetChgSensorFlag(bool flag)
        {
            _chgSensorFlag = flag;
        }
        public bool IsChangedSensorSetting()
        {
            return _chgSensorFlag;
        }
        public virtual void SetTemprUnitEnum(int unitEnum)
        {
        }
        public virtual string ImpGetDebug_RecStartTR55iCom()
        {
            return "";
        }


        #region デバッグ
        /// <summary>
        /// Acts only when the detail record exists; it converts the start time and then runs the
        /// per-class detail hook.
        /// </summary>
        public void Debug_DispCommonData(string hdStr)
        {
                if (TR55i_StDetailData != null)
                {
                    CommonUty uty = new CommonUty();
                    DateTime lss;
                    lss = uty.ChgTimeSRToDateTime(TR55i_StDetailData.recStartTime);
                    Debug_DispDetailCommonData();
                }
        }

        public void Debug_DispDetailCommonData()
        {
            ImpDebug_DispDetailData();
        }
        public virtual void ImpDebug_DispDetailData()
        {
        }
        #endregion
    }

    /// <summary>
    /// Electric (4–20 mA) variant. It loads and saves its detail record in a fixed-name XML file
    /// next to the executable.
    /// </summary>
    class RecStartInfo_TR55i_Electric : RecStartInfo_TR55i_Base
    {
        public RecStartInfo_TR55i_Electric()
        {
        }
        public override void ReadXml()
        {
            // Uses the same folder and file name that `ImpWriteXml` writes, so a save followed by
            // a read round-trips.
            string fname = System.IO.Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\RegIniTR55i_Electric.xml";
            object rtnobj  = ImpReadXml(fname,typeof(RecStartDetail_TR55i_ElectricData));
            // Null here means the file was missing or unreadable, so a fresh record with
            // `ElectricData` defaults is created instead.
            if (rtnobj != null)
            {
                TR55i_StDetailData = (RecStartDetail_TR55i_ElectricData)rtnobj;
            }
            else
            {
                CreateDetailDataBuf(UnitEnum.ElectricData);
            }
            Debug_DispCommonData("Read Xml");
            return;
        }
        /// <summary>
        /// `FileMode.Create` truncates any existing file before the null check, so saving with no
        /// detail record leaves an empty file. The next `ReadXml` then fails to parse it and falls
        /// back to defaults. The cast requires the record to be `ElectricData`.
        /// </summary>
        public override void ImpWriteXml(string currentPath)
        {
            XmlSerializer serializer = null;
            FileStream writer = new FileStream(currentPath + "\\RegIniTR55i_Electric.xml", FileMode.Create);
            serializer = new XmlSerializer(typeof(RecStartDetail_TR55i_ElectricData));
            //設定保存フラグがTrueとき
            if (TR55i_StDetailData != null)
            {
                serializer.Serialize(writer, (RecStartDetail_TR55i_ElectricData)TR55i_StDetailData);
            }
            writer.Close();
        }

        public override void ImpDebug_DispDetailData()
        {
        }

        /// <summary>
        /// Unit label returned by this class's override of the debug text hook.
        /// </summary>
        public override string ImpGetDebug_RecStartTR55iCom()
        {
            return "4-20mA";
        }
    }

    /// <summary>
    /// Common start settings. Each setting is a pair: a public property that `XmlSerializer`
    /// writes, reading and writing `_t` of an `[XmlIgnore]` backing object. Because of this, only
    /// the `_t` values reach the file and all `_b` values are lost on save.
    /// </summary>
    public class RecStart_TR5xi_CommonData
    {
        public class IntervalClass
        {
            public UInt16 _b;
            [XmlIgnore]
            public RecIntervalEnum _t;
            public IntervalClass()
            {
                _b = 0;
                _t = RecIntervalEnum.tm_10min;
            }
        }
        public class ChNameClass
        {
            public string _b;
            public string _t;
            public ChNameClass()
            {
                _b = "";
                _t = "";
            }
        }

        public class MCodeClass
        {
            public byte _b;
            public byte _t;
            public MCodeClass()
            {
                _b = 0;
                _t = 0;
            }
        }
        public class RecStartTimeClass
        {
            /// <summary>
            /// Fixed 15-byte buffer created for each instance; nothing here fills it.
            /// </summary>
            public byte[] _b;
            public UInt32 _t;
            public RecStartTimeClass()
            {
                _b = new byte[15];
                _t = 0;
            }
        }
        public class RecStartTimeStrClass
        {
            public byte[] _b;
            public string _t;
            public RecStartTimeStrClass()
            {
                _b = new byte[15];
                _t = "";
            }
        }
        public class RecStartModeClass
        {
            public byte _b;
            public RecStartModeEnum _t;
            public RecStartModeClass()
            {
                _b = 0;
                _t = RecStartModeEnum.RecSokujiStart;
            }
        }
        public class RecModeClass
        {
            public byte _b;
            public RecModeEnum _t;
            public RecModeClass()
            {
                _b = 0;
                _t = RecModeEnum.RecEndless;
            }
        }
        public class UnitClass
        {
            public byte _b;
            public UnitEnum _t;
            public UnitClass()
            {
                _b = 0;
                _t = UnitEnum.TemprCpData;
            }
        }
        public class ChType_Pulse_Class
        {
            public byte _b;
            public ChTypePulseEnum _t;
            public ChType_Pulse_Class()
            {
                _b = 0;
                _t = ChTypePulseEnum.UpPulse;
            }
        }
        public class MachineCodeHWClass
        {
            public byte _b;
            public byte _t;
            public MachineCodeHWClass()
            {
                _b = 0;
                _t = 0;
            }
        }
        public class WaitTimeClass
        {
            public UInt32 _b;
            public UInt32 _t;
            public WaitTimeClass()
            {
                _b = 0;
                _t = 0;
            }
        }
        public class IrDaSettingClass
        {
            public byte _b;
            public IrDAEnum _t;
            public IrDaSettingClass()
            {
                _b = 0;
                _t = IrDAEnum.Prohibit;
            }
        }
        public class WarningMonitorClass
        {
            public byte _b;
            public WarningMonitorEnum _t;
            public WarningMonitorClass()
            {
                _b = 0;
                _t = WarningMonitorEnum.Off;
            }
        }

        public class HLimitClass
        {
            public UInt16 _b;
            public string _t;
            public HLimitClass()
            {
                _b = 0;
                _t = "";
            }
        }
        public class LLimitClass
        {
            public UInt16 _b;
            public string _t;
            public LLimitClass()
            {
                _b = 0;
                _t = "";
            }
        }

        public class WarnJudgeTimeClass
        {
            public UInt16 _b;
            public WarningJudgeTimeEnum _t;
            public WarnJudgeTimeClass()
            {
                _b = 0;
                _t = WarningJudgeTimeEnum.tm_10min;
            }
        }

        /// <summary>
        /// Element names in these attributes define the file format; renaming one stops existing
        /// files from loading that value, which then keeps its default.
        /// </summary>
        [XmlElement("RecInterval")]
        public RecIntervalEnum recInterval
        {
            get { return Interval_All._t; }
            set { Interval_All._t = value; }
        }
        [XmlIgnore]
        public IntervalClass Interval_All = new IntervalClass();


        [XmlElement("ChName")]
        public string chName
        {
            get { return ChName_All._t; }
            set { ChName_All._t = value; }
        }
        [XmlIgnore]
        public ChNameClass ChName_All = new ChNameClass();

        [XmlElement("ChNameBak")]
        public string chNameBak
        {
            get { return ChNameBack_All._t; }
            set { ChNameBack_All._t = value; }
        }
        [XmlIgnore]
        public ChNameClass ChNameBack_All = new ChNameClass();

        /// <summary>
        /// Without an `XmlElement` attribute the serializer uses the property name `mCode` as the
        /// element name; `waittime` below behaves the same way.
        /// </summary>
        public byte mCode
        {
            get { return MCode_All._t; }
            set { MCode_All._t = value; }
        }
        [XmlIgnore]
        public MCodeClass MCode_All = new MCodeClass();


        [XmlElement("RecStartTime")]
        public UInt32 recStartTime
        {
            get { return RecStartTime_All._t; }
            set { RecStartTime_All._t = value; }
        }
        [XmlIgnore]
        public RecStartTimeClass RecStartTime_All = new RecStartTimeClass();

        [XmlElement("RecStartTimeStr")]
        public string recStartTimeStr
        {
            get { return RecStartTimeStr_All._t; }
            set { RecStartTimeStr_All._t = value; }
        }
        [XmlIgnore]
        public RecStartTimeStrClass RecStartTimeStr_All = new RecStartTimeStrClass();


        [XmlElement("RecStartMode")]
        public RecStartModeEnum recStartMode
        {
            get { return RecStartMode_All._t; }
            set { RecStartMode_All._t = value; }
        }
        [XmlIgnore]
        public RecStartModeClass RecStartMode_All = new RecStartModeClass();

        [XmlElement("RecMode")]
        public RecModeEnum recMode
        {
            get { return RecMode_All._t; }
            set { RecMode_All._t = value; }
        }
        [XmlIgnore]
        public RecModeClass RecMode_All = new RecModeClass();

        [XmlElement("Unit")]
        public UnitEnum recunit
        {
            get { return Unit_All._t; }
            set { Unit_All._t = value; }
        }
        [XmlIgnore]
        public UnitClass Unit_All = new UnitClass();

        [XmlElement("MachineCodeHW")]
        public byte machineCodeHW
        {
            get { return MachineCodeHW_All._t; }
            set { MachineCodeHW_All._t = value; }
        }
        [XmlIgnore]
        public MachineCodeHWClass MachineCodeHW_All = new MachineCodeHWClass();

        [XmlElement("IrDA")]
        public IrDAEnum irda
        {
            get { return IrDASetting_All._t; }
            set { IrDASetting_All._t = value; }
        }
        [XmlIgnore]
        public IrDaSettingClass IrDASetting_All = new IrDaSettingClass();
        
        public UInt32 waittime
        {
            get { return WaitTime_All._t; }
            set { WaitTime_All._t = value; }
        }
        [XmlIgnore]
        public WaitTimeClass WaitTime_All = new WaitTimeClass();

        /// <summary>
        /// The element name must stay spelled exactly as it is so that files already saved still
        /// load the monitor setting.
        /// </summary>
        [XmlElement("WariningMonitor")]
        public WarningMonitorEnum warnMonitor
        {
            get { return WarningMonitor_All._t; }
            set { WarningMonitor_All._t = value; }
        }
        [XmlIgnore]
        public WarningMonitorClass WarningMonitor_All = new WarningMonitorClass();

        [XmlElement("HLimit")]
        public string HLimitString
        {
            get { return HLimit_All._t; }
            set { HLimit_All._t = value; }
        }
        [XmlIgnore]
        public HLimitClass HLimit_All = new HLimitClass();

        [XmlElement("LLimit")]
        public string LLimitString
        {
            get { return LLimit_All._t; }
            set { LLimit_All._t = value; }
        }
        [XmlIgnore]
        public LLimitClass LLimit_All = new LLimitClass();

        [XmlElement("WarningJudgeTime")]
        public WarningJudgeTimeEnum wJudgeTime
        {
            get { return WarnJudgeTime_All._t; }
            set { WarnJudgeTime_All._t = value; }
        }
        [XmlIgnore]
        public WarnJudgeTimeClass WarnJudgeTime_All = new WarnJudgeTimeClass();

        /// <summary>
        /// Protected, so `XmlSerializer`, which writes only public members, leaves it out of the
        /// file.
        /// </summary>
        protected CommonUty _uty = new CommonUty();

        /// <summary>
        /// Both lookup tables start empty and are filled only by `GetRecUnitDic` and
        /// `GetRecIntervalDic`. Until then, the reverse lookups return their fallback values.
        /// </summary>
        private Dictionary<UnitEnum, string> _recUnitDic = new Dictionary<UnitEnum, string>();
        private Dictionary<RecIntervalEnum, string> _recIntervalDic = new Dictionary<RecIntervalEnum, string>();

        /// <summary>
        /// Gives every setting its default: 10-minute interval, empty names, immediate start,
        /// endless mode, `TemprCp` unit, IrDA prohibited, warning monitor off, and zero numbers.
        /// </summary>
        public RecStart_TR5xi_CommonData()
        {
            InitAllData_Base_TR5xi();
        }
        private void InitAllData_Base_TR5xi()
        {
            Interval_All = new IntervalClass();
            ChName_All = new ChNameClass();
            ChNameBack_All = new ChNameClass();
            RecStartTimeStr_All = new RecStartTimeStrClass();
            RecStartTime_All = new RecStartTimeClass();
            MCode_All = new MCodeClass();
            RecStartMode_All = new RecStartModeClass();
            RecMode_All = new RecModeClass();
            Unit_All = new UnitClass();
            MachineCodeHW_All = new MachineCodeHWClass();
            IrDASetting_All = new IrDaSettingClass();
            WaitTime_All = new WaitTimeClass();
            WarningMonitor_All = new WarningMonitorClass();
            HLimit_All = new HLimitClass();
            LLimit_All = new LLimitClass();
            WarnJudgeTime_All = new WarnJudgeTimeClass();
        }
        public virtual void SetDataFromDLLData(CGet5sHeader_Data g)
        {
        }

        /// <summary>
        /// The base version returns an empty string for both limits, so the two limit strings
        /// compare equal unless a subclass formats them.
        /// </summary>
        public virtual string GetLimitString(UInt16 data)
        {
            return "";
        }

        /// <summary>
        /// Fills the settings from a device header. Raw codes are cast straight to the enums, so
        /// each enum value must equal the device's code, and the raw code is also kept in `_b`. The
        /// start time is converted only when its first byte is nonzero; otherwise `recStartTime`
        /// keeps its previous value.
        /// </summary>
        public void SetCommonDataFromDLLData(CGet5sHeader_Data g)
        {
            recInterval = (RecIntervalEnum)g.Interval;//◆
            Interval_All._b = g.Interval;

            chName = g.UserNameStr;
            ChName_All._b = g.UserNameStr;

            recMode = (RecModeEnum)g.RecMode;//◆
            RecMode_All._b = g.RecMode;

            recStartMode = (RecStartModeEnum)g.RecStartMode;//◆
            RecStartMode_All._b = g.RecStartMode;

            recunit = ComBaseFunc.RetUnitEnumFrommCode(g.MachineType);

            if (g.RecStartTime[0] != 0)//タイムセットされている
            {
                recStartTime = _uty.ChgDateTimeToSR_Local(_uty.CvtTime_StrToTime(g.RecStartTime));
            }

            //データ判定時間     周期設定が10分、1分、リアルタイムの場合は10分とみなして扱う

            wJudgeTime = ComBaseFunc.RetJudgeTimeSpan(g.LimitJdg);
            WarnJudgeTime_All._b = g.LimitJdg;

            //H/L上限値/下限値 TR52i Electric、Tempr　BitArray[0]で正負判定する　0が正　1が負　マスクがいる
            HLimitString = GetLimitString(g.UTempr);
            HLimit_All._b = g.UTempr;
            LLimitString = GetLimitString(g.LTempr);
            LLimit_All._b = g.LTempr;

            // The monitor is considered off only when the judge code is 0 and both limit strings
            // match. For example, code 0 with two empty strings gives Off, while code 0 with
            // "30.0" and "10.0" gives On.
            if ((g.LimitJdg == 0)
                && (HLimitString == LLimitString))
            {
                warnMonitor = WarningMonitorEnum.Off;
                WarningMonitor_All._b = 0;
            }
            else
            {
                warnMonitor = WarningMonitorEnum.On;
                WarningMonitor_All._b = 1;
            }
        }
        /// <summary>
        /// Reverse lookup from the display text built by `GetRecIntervalDic`, using a linear scan.
        /// `o` must be a string or null, or the cast throws. With no match, or before the table is
        /// filled, the result is `tm_10min`.
        /// </summary>
        public RecIntervalEnum GetRecIntervalEnum(object o)
        {
            foreach (KeyValuePair<RecIntervalEnum, string> pair in _recIntervalDic)
            {
                if (pair.Value == (string)o)
                {
                    return pair.Key;
                }
            }
            return RecIntervalEnum.tm_10min;
        }
        /// <summary>
        /// false maps to endless recording and true to one-time recording.
        /// </summary>
        public RecModeEnum GetRecModeEnum(bool b)
        {
            if (b == false)
            {
                return RecModeEnum.RecEndless;
            }
            return RecModeEnum.RecOneTime;
        }
        /// <summary>
        /// false maps to immediate start and true to scheduled start.
        /// </summary>
        public RecStartModeEnum GetRecStartModeEnum(bool b)
        {
            if (b == false)
            {
                return RecStartModeEnum.RecSokujiStart;
            }
            return RecStartModeEnum.RecYoyakuStart;
        }
        public UInt32 GetRecStartTime(DateTime dtime)
        {
            return (_uty.ChgDateTimeToSR_Local(dtime));
        }
        /// <summary>
        /// Produces 14 digits using a 24-hour clock and leading zeros, for example "HH" gives "09"
        /// rather than "9".
        /// </summary>
        public string GetRecStartTimeStr(DateTime dtime)//YYYYMMDDHHMMSSのフォーマットにする
        {
            string ss = dtime.ToString("yyyy") + dtime.ToString("MM") + dtime.ToString("dd") + dtime.ToString("HH") + dtime.ToString("mm") + dtime.ToString("ss");
            return ss;
        }
        public UnitEnum GetRecUnitEnum(object o)
        {
            foreach (KeyValuePair<UnitEnum, string> pair in _recUnitDic)
            {
                if (pair.Value == (string)o)
                {
                    return pair.Key;
                }
            }
            return UnitEnum.TemprCpData;
        }
        /// <summary>
        /// Seconds the device should wait before recording. Immediate start always gives 2. A
        /// scheduled start gives the whole seconds remaining, truncated, so 90.7 s ahead becomes
        /// 90. A time already past gives 0. The result is capped at `Int32.MaxValue`.
        /// </summary>
        public UInt32 GetWaitTime(DateTime dtime,bool sokuji_chk)
        {
            UInt32 wtime = 0;
            DateTime nowTime = DateTime.Now;
            DateTime startTime = dtime;

            if (sokuji_chk == true)
            {
                wtime = 2;
            }
            else
            {
                if (startTime > nowTime)
                {
                    wtime = (UInt32)((startTime - nowTime).TotalSeconds);
                }
            }
            if (wtime > 2147483647)
            {
                wtime = 2147483647;
            }
            return wtime;
        }
        /// <summary>
        /// Takes the current local time in the same format as `recStartTime`.
        /// </summary>
        public UInt32 GetSokujiRecStartTime()
        {
            return(_uty.ChgDateTimeToSR_Local(DateTime.Now));//◆ローカル
        }
        /// <summary>
        /// Drops the first three characters and appends a period, so "tm_10min" becomes "10min.". A
        /// string shorter than three characters makes `Substring` throw.
        /// </summary>
        public string MakeIntervalStr(string s)
        {
            int spos = 3;
            s = s.Substring(spos, s.Length - spos);
            s = s + ".";
            return s;
        }

        /// <summary>
        /// Rebuilds every entry through the indexer, so repeated calls overwrite instead of
        /// throwing on duplicate keys. It returns the internal dictionary itself, so changes made
        /// by the caller affect `GetRecUnitEnum`.
        /// </summary>
        public Dictionary<UnitEnum, string> GetRecUnitDic()
        {
            foreach (UnitEnum u in Enum.GetValues(typeof(UnitEnum)))
            {
                _recUnitDic[u] = ComBaseFunc.MakeUnitEnumStr(u);
            }
            return _recUnitDic;
        }
        /// <summary>
        /// Same pattern for intervals: each enum name is turned into display text by
        /// `MakeIntervalStr`, for example `tm_10min` becomes "10min.". The dictionary is shared
        /// with `GetRecIntervalEnum`.
        /// </summary>
        public Dictionary<RecIntervalEnum, string> GetRecIntervalDic()
        {
            foreach (RecIntervalEnum interval in Enum.GetValues(typeof(RecIntervalEnum)))
            {
                _recIntervalDic[interval] = MakeIntervalStr(interval.ToString());
            }
            return _recIntervalDic;
        }
    }
}

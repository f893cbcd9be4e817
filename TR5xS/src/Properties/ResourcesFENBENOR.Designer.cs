namespace TR5xS.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class ResourcesFENBENOR {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal ResourcesFENBENOR() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TR5xS.Properties.ResourcesFENBENOR", typeof(ResourcesFENBENOR).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        ///   現在のスレッドの CurrentUICulture プロパティをすべてのリソース参照に対してオーバーライド
        ///   します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        internal static string A_mUnitText {
            get {
                return ResourceManager.GetString("A_mUnitText", resourceCulture);
            }
        }
        
        internal static string APDOC_FOLDER_NAME {
            get {
                return ResourceManager.GetString("APDOC_FOLDER_NAME", resourceCulture);
            }
        }
        
        internal static string APLNAME_5_TEXT {
            get {
                return ResourceManager.GetString("APLNAME_5_TEXT", resourceCulture);
            }
        }
        
        internal static string APLNAME_55i_TEXT {
            get {
                return ResourceManager.GetString("APLNAME_55i_TEXT", resourceCulture);
            }
        }
        
        internal static string APLNAME_5i_TEXT {
            get {
                return ResourceManager.GetString("APLNAME_5i_TEXT", resourceCulture);
            }
        }
        
        internal static string APLNAME_5S_TEXT {
            get {
                return ResourceManager.GetString("APLNAME_5S_TEXT", resourceCulture);
            }
        }
        
        internal static string APLNAME_CAPTION {
            get {
                return ResourceManager.GetString("APLNAME_CAPTION", resourceCulture);
            }
        }
        
        internal static string APLNAME_DUMMY {
            get {
                return ResourceManager.GetString("APLNAME_DUMMY", resourceCulture);
            }
        }
        
        internal static string APLNAME_R51R52_TEXT {
            get {
                return ResourceManager.GetString("APLNAME_R51R52_TEXT", resourceCulture);
            }
        }
        
        internal static string APLNAME_R53_TEXT {
            get {
                return ResourceManager.GetString("APLNAME_R53_TEXT", resourceCulture);
            }
        }
        
        internal static string APLNAME_RV52_TEXT {
            get {
                return ResourceManager.GetString("APLNAME_RV52_TEXT", resourceCulture);
            }
        }
        
        internal static string ArmClearFlag_RecSt_SecName {
            get {
                return ResourceManager.GetString("ArmClearFlag_RecSt_SecName", resourceCulture);
            }
        }
        
        internal static string ArmLED_RecSt_SecName {
            get {
                return ResourceManager.GetString("ArmLED_RecSt_SecName", resourceCulture);
            }
        }
        
        internal static string AUnitText {
            get {
                return ResourceManager.GetString("AUnitText", resourceCulture);
            }
        }
        
        internal static string BAT_PERCENT_OK_STR {
            get {
                return ResourceManager.GetString("BAT_PERCENT_OK_STR", resourceCulture);
            }
        }
        
        internal static string CelTemprUnitText {
            get {
                return ResourceManager.GetString("CelTemprUnitText", resourceCulture);
            }
        }
        
        internal static string CHECK_RESIDENT_PROGRAM {
            get {
                return ResourceManager.GetString("CHECK_RESIDENT_PROGRAM", resourceCulture);
            }
        }
        
        internal static string ChName_RecSt_SecName {
            get {
                return ResourceManager.GetString("ChName_RecSt_SecName", resourceCulture);
            }
        }
        
        internal static string ChType_DownPls {
            get {
                return ResourceManager.GetString("ChType_DownPls", resourceCulture);
            }
        }
        
        internal static string ChType_Electric {
            get {
                return ResourceManager.GetString("ChType_Electric", resourceCulture);
            }
        }
        
        internal static string ChType_Rh {
            get {
                return ResourceManager.GetString("ChType_Rh", resourceCulture);
            }
        }
        
        internal static string ChType_Tempr {
            get {
                return ResourceManager.GetString("ChType_Tempr", resourceCulture);
            }
        }
        
        internal static string ChType_UpPls {
            get {
                return ResourceManager.GetString("ChType_UpPls", resourceCulture);
            }
        }
        
        internal static string ChType_Volt {
            get {
                return ResourceManager.GetString("ChType_Volt", resourceCulture);
            }
        }
        
        internal static string COLLECT_DEVICE {
            get {
                return ResourceManager.GetString("COLLECT_DEVICE", resourceCulture);
            }
        }
        
        internal static string ComKindInfo_KeyName_RS232C {
            get {
                return ResourceManager.GetString("ComKindInfo_KeyName_RS232C", resourceCulture);
            }
        }
        
        internal static string ComKindInfo_KeyName_USB {
            get {
                return ResourceManager.GetString("ComKindInfo_KeyName_USB", resourceCulture);
            }
        }
        
        internal static string ComKindInfo_PortName_RTR57C {
            get {
                return ResourceManager.GetString("ComKindInfo_PortName_RTR57C", resourceCulture);
            }
        }
        
        internal static string ComKindInfo_PortName_RTR57U {
            get {
                return ResourceManager.GetString("ComKindInfo_PortName_RTR57U", resourceCulture);
            }
        }
        
        internal static string ComKindInfo_PortName_TR50C {
            get {
                return ResourceManager.GetString("ComKindInfo_PortName_TR50C", resourceCulture);
            }
        }
        
        internal static string ComKindInfo_PortName_TR50U {
            get {
                return ResourceManager.GetString("ComKindInfo_PortName_TR50U", resourceCulture);
            }
        }
        
        internal static string ComKindInfo_PortName_TR50U2 {
            get {
                return ResourceManager.GetString("ComKindInfo_PortName_TR50U2", resourceCulture);
            }
        }
        
        internal static string ComKindInfo_PortName_TR57DCi {
            get {
                return ResourceManager.GetString("ComKindInfo_PortName_TR57DCi", resourceCulture);
            }
        }
        
        internal static string ComKindInfo_SecName {
            get {
                return ResourceManager.GetString("ComKindInfo_SecName", resourceCulture);
            }
        }
        
        internal static string ComkindInfoRegKeyStr {
            get {
                return ResourceManager.GetString("ComkindInfoRegKeyStr", resourceCulture);
            }
        }
        
        internal static string ComPortNumInfo_SecName {
            get {
                return ResourceManager.GetString("ComPortNumInfo_SecName", resourceCulture);
            }
        }
        
        internal static string ComRS232CportInfoRegKeyStr {
            get {
                return ResourceManager.GetString("ComRS232CportInfoRegKeyStr", resourceCulture);
            }
        }
        
        internal static string ComUSBportInfoRegKeyStr {
            get {
                return ResourceManager.GetString("ComUSBportInfoRegKeyStr", resourceCulture);
            }
        }
        
        internal static string CopyrightStr {
            get {
                return ResourceManager.GetString("CopyrightStr", resourceCulture);
            }
        }
        
        internal static string CpSensorText {
            get {
                return ResourceManager.GetString("CpSensorText", resourceCulture);
            }
        }
        
        internal static string CUnitText {
            get {
                return ResourceManager.GetString("CUnitText", resourceCulture);
            }
        }
        
        internal static string DataFileExtentionPV5 {
            get {
                return ResourceManager.GetString("DataFileExtentionPV5", resourceCulture);
            }
        }
        
        internal static string DataFileExtentionPVX {
            get {
                return ResourceManager.GetString("DataFileExtentionPVX", resourceCulture);
            }
        }
        
        internal static string DataFileExtentionRP7 {
            get {
                return ResourceManager.GetString("DataFileExtentionRP7", resourceCulture);
            }
        }
        
        internal static string DataFileExtentionTRX {
            get {
                return ResourceManager.GetString("DataFileExtentionTRX", resourceCulture);
            }
        }
        
        internal static string DEF_GRAPHFILETEXT {
            get {
                return ResourceManager.GetString("DEF_GRAPHFILETEXT", resourceCulture);
            }
        }
        
        internal static string DefBatteryRemainText {
            get {
                return ResourceManager.GetString("DefBatteryRemainText", resourceCulture);
            }
        }
        
        internal static string DefCh1NameText {
            get {
                return ResourceManager.GetString("DefCh1NameText", resourceCulture);
            }
        }
        
        internal static string DefChattFilterText {
            get {
                return ResourceManager.GetString("DefChattFilterText", resourceCulture);
            }
        }
        
        internal static string DefDataUnitText {
            get {
                return ResourceManager.GetString("DefDataUnitText", resourceCulture);
            }
        }
        
        internal static string DefDateFmtfilename {
            get {
                return ResourceManager.GetString("DefDateFmtfilename", resourceCulture);
            }
        }
        
        internal static string DefDispLCDText {
            get {
                return ResourceManager.GetString("DefDispLCDText", resourceCulture);
            }
        }
        
        internal static string DefGroupNameText {
            get {
                return ResourceManager.GetString("DefGroupNameText", resourceCulture);
            }
        }
        
        internal static string DefIniFileName_RTR5 {
            get {
                return ResourceManager.GetString("DefIniFileName_RTR5", resourceCulture);
            }
        }
        
        internal static string DefIniFileName_TR5 {
            get {
                return ResourceManager.GetString("DefIniFileName_TR5", resourceCulture);
            }
        }
        
        internal static string DefIniFileName_TR57 {
            get {
                return ResourceManager.GetString("DefIniFileName_TR57", resourceCulture);
            }
        }
        
        internal static string DefIniFileName_TR5i {
            get {
                return ResourceManager.GetString("DefIniFileName_TR5i", resourceCulture);
            }
        }
        
        internal static string DefIniFileName_TR5S {
            get {
                return ResourceManager.GetString("DefIniFileName_TR5S", resourceCulture);
            }
        }
        
        internal static string DefLLimitText {
            get {
                return ResourceManager.GetString("DefLLimitText", resourceCulture);
            }
        }
        
        internal static string DefOemManifileName {
            get {
                return ResourceManager.GetString("DefOemManifileName", resourceCulture);
            }
        }
        
        internal static string DefPreheatStateText {
            get {
                return ResourceManager.GetString("DefPreheatStateText", resourceCulture);
            }
        }
        
        internal static string DefPreheatTimeText {
            get {
                return ResourceManager.GetString("DefPreheatTimeText", resourceCulture);
            }
        }
        
        internal static string DefPulseKindText {
            get {
                return ResourceManager.GetString("DefPulseKindText", resourceCulture);
            }
        }
        
        internal static string DefRecFormatText {
            get {
                return ResourceManager.GetString("DefRecFormatText", resourceCulture);
            }
        }
        
        internal static string DefRecIntervalText {
            get {
                return ResourceManager.GetString("DefRecIntervalText", resourceCulture);
            }
        }
        
        internal static string DefRecModeText {
            get {
                return ResourceManager.GetString("DefRecModeText", resourceCulture);
            }
        }
        
        internal static string DefRecRangeText {
            get {
                return ResourceManager.GetString("DefRecRangeText", resourceCulture);
            }
        }
        
        internal static string DefRecStartModeText {
            get {
                return ResourceManager.GetString("DefRecStartModeText", resourceCulture);
            }
        }
        
        internal static string DefRecStartTime2Text {
            get {
                return ResourceManager.GetString("DefRecStartTime2Text", resourceCulture);
            }
        }
        
        internal static string DefRecStartTimeText {
            get {
                return ResourceManager.GetString("DefRecStartTimeText", resourceCulture);
            }
        }
        
        internal static string DefRemoteNameText {
            get {
                return ResourceManager.GetString("DefRemoteNameText", resourceCulture);
            }
        }
        
        internal static string DefSensorTypeText {
            get {
                return ResourceManager.GetString("DefSensorTypeText", resourceCulture);
            }
        }
        
        internal static string DefTotalPulse {
            get {
                return ResourceManager.GetString("DefTotalPulse", resourceCulture);
            }
        }
        
        internal static string DefULimitText {
            get {
                return ResourceManager.GetString("DefULimitText", resourceCulture);
            }
        }
        
        internal static string DefUsedSensorText {
            get {
                return ResourceManager.GetString("DefUsedSensorText", resourceCulture);
            }
        }
        
        internal static string DefWarnJudgeTimeText {
            get {
                return ResourceManager.GetString("DefWarnJudgeTimeText", resourceCulture);
            }
        }
        
        internal static string DefWarnKindText {
            get {
                return ResourceManager.GetString("DefWarnKindText", resourceCulture);
            }
        }
        
        internal static string DefWarnStateText {
            get {
                return ResourceManager.GetString("DefWarnStateText", resourceCulture);
            }
        }
        
        internal static string DispRingCountText {
            get {
                return ResourceManager.GetString("DispRingCountText", resourceCulture);
            }
        }
        
        internal static string DispSumCountText {
            get {
                return ResourceManager.GetString("DispSumCountText", resourceCulture);
            }
        }
        
        internal static string DispWindowText {
            get {
                return ResourceManager.GetString("DispWindowText", resourceCulture);
            }
        }
        
        internal static string ElSensorText {
            get {
                return ResourceManager.GetString("ElSensorText", resourceCulture);
            }
        }
        
        internal static string ENDLESS_TEXT {
            get {
                return ResourceManager.GetString("ENDLESS_TEXT", resourceCulture);
            }
        }
        
        internal static string EVENTUNIT_TEXT {
            get {
                return ResourceManager.GetString("EVENTUNIT_TEXT", resourceCulture);
            }
        }
        
        internal static string EVENTVIEWER_NAME {
            get {
                return ResourceManager.GetString("EVENTVIEWER_NAME", resourceCulture);
            }
        }
        
        internal static string EventViewerClassName {
            get {
                return ResourceManager.GetString("EventViewerClassName", resourceCulture);
            }
        }
        
        internal static string ExecuteText {
            get {
                return ResourceManager.GetString("ExecuteText", resourceCulture);
            }
        }
        
        internal static string FahTemprUnitText {
            get {
                return ResourceManager.GetString("FahTemprUnitText", resourceCulture);
            }
        }
        
        internal static string Form_Size_H {
            get {
                return ResourceManager.GetString("Form_Size_H", resourceCulture);
            }
        }
        
        internal static string Form_Size_W {
            get {
                return ResourceManager.GetString("Form_Size_W", resourceCulture);
            }
        }
        
        internal static string FUnitText {
            get {
                return ResourceManager.GetString("FUnitText", resourceCulture);
            }
        }
        
        internal static string GetDataInfo_AFName_SecName {
            get {
                return ResourceManager.GetString("GetDataInfo_AFName_SecName", resourceCulture);
            }
        }
        
        internal static string GetDataInfo_KeyName_AandS {
            get {
                return ResourceManager.GetString("GetDataInfo_KeyName_AandS", resourceCulture);
            }
        }
        
        internal static string GetDataInfo_KeyName_AutoFile {
            get {
                return ResourceManager.GetString("GetDataInfo_KeyName_AutoFile", resourceCulture);
            }
        }
        
        internal static string GetDataInfo_KeyName_AutoGraph {
            get {
                return ResourceManager.GetString("GetDataInfo_KeyName_AutoGraph", resourceCulture);
            }
        }
        
        internal static string GetDataInfo_KeyName_SaveFile {
            get {
                return ResourceManager.GetString("GetDataInfo_KeyName_SaveFile", resourceCulture);
            }
        }
        
        internal static string GetDataInfo_SecName {
            get {
                return ResourceManager.GetString("GetDataInfo_SecName", resourceCulture);
            }
        }
        
        internal static string GETTIMELABELTEXT_DAY {
            get {
                return ResourceManager.GetString("GETTIMELABELTEXT_DAY", resourceCulture);
            }
        }
        
        internal static string GETTIMELABELTEXT_HOUR {
            get {
                return ResourceManager.GetString("GETTIMELABELTEXT_HOUR", resourceCulture);
            }
        }
        
        internal static string GroupName_RecSt_SecName {
            get {
                return ResourceManager.GetString("GroupName_RecSt_SecName", resourceCulture);
            }
        }
        
        internal static string HEADERSTTIME_TEXT {
            get {
                return ResourceManager.GetString("HEADERSTTIME_TEXT", resourceCulture);
            }
        }
        
        internal static string HeikinText {
            get {
                return ResourceManager.GetString("HeikinText", resourceCulture);
            }
        }
        
        internal static string HzUnitText {
            get {
                return ResourceManager.GetString("HzUnitText", resourceCulture);
            }
        }
        
        internal static string INIT_ADJ_TEXT {
            get {
                return ResourceManager.GetString("INIT_ADJ_TEXT", resourceCulture);
            }
        }
        
        internal static string IrdaSetting_SecName {
            get {
                return ResourceManager.GetString("IrdaSetting_SecName", resourceCulture);
            }
        }
        
        internal static string JUnitText {
            get {
                return ResourceManager.GetString("JUnitText", resourceCulture);
            }
        }
        
        internal static string kgwUnitText {
            get {
                return ResourceManager.GetString("kgwUnitText", resourceCulture);
            }
        }
        
        internal static string LIMITDATA_52PT_ERROR {
            get {
                return ResourceManager.GetString("LIMITDATA_52PT_ERROR", resourceCulture);
            }
        }
        
        internal static string LimitJdg_RecSt_SecName {
            get {
                return ResourceManager.GetString("LimitJdg_RecSt_SecName", resourceCulture);
            }
        }
        
        internal static string LTempr_RecSt_SecName {
            get {
                return ResourceManager.GetString("LTempr_RecSt_SecName", resourceCulture);
            }
        }
        
        internal static string MACHINE_REGNAME {
            get {
                return ResourceManager.GetString("MACHINE_REGNAME", resourceCulture);
            }
        }
        
        internal static string MachineName_RTR51 {
            get {
                return ResourceManager.GetString("MachineName_RTR51", resourceCulture);
            }
        }
        
        internal static string MachineName_RTR512 {
            get {
                return ResourceManager.GetString("MachineName_RTR512", resourceCulture);
            }
        }
        
        internal static string MachineName_RTR52 {
            get {
                return ResourceManager.GetString("MachineName_RTR52", resourceCulture);
            }
        }
        
        internal static string MachineName_RTR52Pt {
            get {
                return ResourceManager.GetString("MachineName_RTR52Pt", resourceCulture);
            }
        }
        
        internal static string MachineName_RTR53 {
            get {
                return ResourceManager.GetString("MachineName_RTR53", resourceCulture);
            }
        }
        
        internal static string MachineName_RVR52 {
            get {
                return ResourceManager.GetString("MachineName_RVR52", resourceCulture);
            }
        }
        
        internal static string MachineName_RVR52A {
            get {
                return ResourceManager.GetString("MachineName_RVR52A", resourceCulture);
            }
        }
        
        internal static string MachineName_TR51 {
            get {
                return ResourceManager.GetString("MachineName_TR51", resourceCulture);
            }
        }
        
        internal static string MachineName_TR51A {
            get {
                return ResourceManager.GetString("MachineName_TR51A", resourceCulture);
            }
        }
        
        internal static string MachineName_TR51i {
            get {
                return ResourceManager.GetString("MachineName_TR51i", resourceCulture);
            }
        }
        
        internal static string MachineName_TR51S {
            get {
                return ResourceManager.GetString("MachineName_TR51S", resourceCulture);
            }
        }
        
        internal static string MachineName_TR52 {
            get {
                return ResourceManager.GetString("MachineName_TR52", resourceCulture);
            }
        }
        
        internal static string MachineName_TR52i {
            get {
                return ResourceManager.GetString("MachineName_TR52i", resourceCulture);
            }
        }
        
        internal static string MachineName_TR52S {
            get {
                return ResourceManager.GetString("MachineName_TR52S", resourceCulture);
            }
        }
        
        internal static string MachineName_TR55i {
            get {
                return ResourceManager.GetString("MachineName_TR55i", resourceCulture);
            }
        }
        
        internal static string MANUALSTART_TEXT {
            get {
                return ResourceManager.GetString("MANUALSTART_TEXT", resourceCulture);
            }
        }
        
        internal static string mAUnitText {
            get {
                return ResourceManager.GetString("mAUnitText", resourceCulture);
            }
        }
        
        internal static string MaxRecCycle_RecSt_SecName {
            get {
                return ResourceManager.GetString("MaxRecCycle_RecSt_SecName", resourceCulture);
            }
        }
        
        internal static string MinUnitText {
            get {
                return ResourceManager.GetString("MinUnitText", resourceCulture);
            }
        }
        
        internal static string MoveAvrg_RecSt_SecName {
            get {
                return ResourceManager.GetString("MoveAvrg_RecSt_SecName", resourceCulture);
            }
        }
        
        internal static string MULTISCALEGRAPH_NAME {
            get {
                return ResourceManager.GetString("MULTISCALEGRAPH_NAME", resourceCulture);
            }
        }
        
        internal static string MultiScaleGraphClassName {
            get {
                return ResourceManager.GetString("MultiScaleGraphClassName", resourceCulture);
            }
        }
        
        internal static string MVDecimalAutoPText {
            get {
                return ResourceManager.GetString("MVDecimalAutoPText", resourceCulture);
            }
        }
        
        internal static string MVFixDecimal1PText {
            get {
                return ResourceManager.GetString("MVFixDecimal1PText", resourceCulture);
            }
        }
        
        internal static string MVFixDecimal2PText {
            get {
                return ResourceManager.GetString("MVFixDecimal2PText", resourceCulture);
            }
        }
        
        internal static string MVFixDecimal3PText {
            get {
                return ResourceManager.GetString("MVFixDecimal3PText", resourceCulture);
            }
        }
        
        internal static string mVUnitText {
            get {
                return ResourceManager.GetString("mVUnitText", resourceCulture);
            }
        }
        
        internal static string MVVDecimalAutoPText {
            get {
                return ResourceManager.GetString("MVVDecimalAutoPText", resourceCulture);
            }
        }
        
        internal static string NO_SETTING_TEXT {
            get {
                return ResourceManager.GetString("NO_SETTING_TEXT", resourceCulture);
            }
        }
        
        internal static string NOARMTIME_TEXT {
            get {
                return ResourceManager.GetString("NOARMTIME_TEXT", resourceCulture);
            }
        }
        
        internal static string notExecuteText {
            get {
                return ResourceManager.GetString("notExecuteText", resourceCulture);
            }
        }
        
        internal static string NUnitText {
            get {
                return ResourceManager.GetString("NUnitText", resourceCulture);
            }
        }
        
        internal static string OFFText {
            get {
                return ResourceManager.GetString("OFFText", resourceCulture);
            }
        }
        
        internal static string ohmUnitText {
            get {
                return ResourceManager.GetString("ohmUnitText", resourceCulture);
            }
        }
        
        internal static string ONDOUNIT_TEXT {
            get {
                return ResourceManager.GetString("ONDOUNIT_TEXT", resourceCulture);
            }
        }
        
        internal static string ONEPOINTADJ_TEXT {
            get {
                return ResourceManager.GetString("ONEPOINTADJ_TEXT", resourceCulture);
            }
        }
        
        internal static string ONETIME_TEXT {
            get {
                return ResourceManager.GetString("ONETIME_TEXT", resourceCulture);
            }
        }
        
        internal static string ONText {
            get {
                return ResourceManager.GetString("ONText", resourceCulture);
            }
        }
        
        internal static string PaUnitText {
            get {
                return ResourceManager.GetString("PaUnitText", resourceCulture);
            }
        }
        
        internal static string PortnumInfoRegKeyStr {
            get {
                return ResourceManager.GetString("PortnumInfoRegKeyStr", resourceCulture);
            }
        }
        
        internal static string PreheatOFFText {
            get {
                return ResourceManager.GetString("PreheatOFFText", resourceCulture);
            }
        }
        
        internal static string PreheatSignalContractText {
            get {
                return ResourceManager.GetString("PreheatSignalContractText", resourceCulture);
            }
        }
        
        internal static string PreheatVoltageContractText {
            get {
                return ResourceManager.GetString("PreheatVoltageContractText", resourceCulture);
            }
        }
        
        internal static string PtSensorText {
            get {
                return ResourceManager.GetString("PtSensorText", resourceCulture);
            }
        }
        
        internal static string PULSEDEFUNIT_TEXT {
            get {
                return ResourceManager.GetString("PULSEDEFUNIT_TEXT", resourceCulture);
            }
        }
        
        internal static string PULSEDOWNUNIT_TEXT {
            get {
                return ResourceManager.GetString("PULSEDOWNUNIT_TEXT", resourceCulture);
            }
        }
        
        internal static string PulseSensorText {
            get {
                return ResourceManager.GetString("PulseSensorText", resourceCulture);
            }
        }
        
        internal static string PULSEUPUNIT_TEXT {
            get {
                return ResourceManager.GetString("PULSEUPUNIT_TEXT", resourceCulture);
            }
        }
        
        internal static string PV5_FILE_DISCRIPT_STR {
            get {
                return ResourceManager.GetString("PV5_FILE_DISCRIPT_STR", resourceCulture);
            }
        }
        
        internal static string PVX_FILE_DISCRIPT_STR {
            get {
                return ResourceManager.GetString("PVX_FILE_DISCRIPT_STR", resourceCulture);
            }
        }
        
        internal static string RecChType_RecSt_SecName {
            get {
                return ResourceManager.GetString("RecChType_RecSt_SecName", resourceCulture);
            }
        }
        
        internal static string RecIntvl_RecSt_SecName {
            get {
                return ResourceManager.GetString("RecIntvl_RecSt_SecName", resourceCulture);
            }
        }
        
        internal static string RecMode_RecSt_SecName {
            get {
                return ResourceManager.GetString("RecMode_RecSt_SecName", resourceCulture);
            }
        }
        
        internal static string RECSTART_TEXT_DMY {
            get {
                return ResourceManager.GetString("RECSTART_TEXT_DMY", resourceCulture);
            }
        }
        
        internal static string RECSTART_TEXT_MDY {
            get {
                return ResourceManager.GetString("RECSTART_TEXT_MDY", resourceCulture);
            }
        }
        
        internal static string RECSTART_TEXT_YMD {
            get {
                return ResourceManager.GetString("RECSTART_TEXT_YMD", resourceCulture);
            }
        }
        
        internal static string RecStartConfirm_SecName {
            get {
                return ResourceManager.GetString("RecStartConfirm_SecName", resourceCulture);
            }
        }
        
        internal static string RecStartConfirmStr {
            get {
                return ResourceManager.GetString("RecStartConfirmStr", resourceCulture);
            }
        }
        
        internal static string RecStartDetailBtn {
            get {
                return ResourceManager.GetString("RecStartDetailBtn", resourceCulture);
            }
        }
        
        internal static string RecStartMode_RecSt_SecName {
            get {
                return ResourceManager.GetString("RecStartMode_RecSt_SecName", resourceCulture);
            }
        }
        
        internal static string RecStartNoConfirmStr {
            get {
                return ResourceManager.GetString("RecStartNoConfirmStr", resourceCulture);
            }
        }
        
        internal static string RecStartTime_RecSt_SecName {
            get {
                return ResourceManager.GetString("RecStartTime_RecSt_SecName", resourceCulture);
            }
        }
        
        internal static string RecStartTimeFmt {
            get {
                return ResourceManager.GetString("RecStartTimeFmt", resourceCulture);
            }
        }
        
        internal static string RecStartWarnBtn {
            get {
                return ResourceManager.GetString("RecStartWarnBtn", resourceCulture);
            }
        }
        
        internal static string RecStDateTimeFmt_DMY {
            get {
                return ResourceManager.GetString("RecStDateTimeFmt_DMY", resourceCulture);
            }
        }
        
        internal static string RecStDateTimeFmt_MDY {
            get {
                return ResourceManager.GetString("RecStDateTimeFmt_MDY", resourceCulture);
            }
        }
        
        internal static string RecUnit_RecSt_SecName {
            get {
                return ResourceManager.GetString("RecUnit_RecSt_SecName", resourceCulture);
            }
        }
        
        internal static string RegDateFmtValueStr {
            get {
                return ResourceManager.GetString("RegDateFmtValueStr", resourceCulture);
            }
        }
        
        internal static string RegDispState {
            get {
                return ResourceManager.GetString("RegDispState", resourceCulture);
            }
        }
        
        internal static string RegUnitValueStr {
            get {
                return ResourceManager.GetString("RegUnitValueStr", resourceCulture);
            }
        }
        
        internal static string RemoteName_RecSt_SecName {
            get {
                return ResourceManager.GetString("RemoteName_RecSt_SecName", resourceCulture);
            }
        }
        
        internal static string RP7_FILE_DISCRIPT_STR {
            get {
                return ResourceManager.GetString("RP7_FILE_DISCRIPT_STR", resourceCulture);
            }
        }
        
        internal static string RTR500DCUSBInfo {
            get {
                return ResourceManager.GetString("RTR500DCUSBInfo", resourceCulture);
            }
        }
        
        internal static string RTR53Help {
            get {
                return ResourceManager.GetString("RTR53Help", resourceCulture);
            }
        }
        
        internal static string RTR5Help {
            get {
                return ResourceManager.GetString("RTR5Help", resourceCulture);
            }
        }
        
        internal static string RTR5x_SERIES {
            get {
                return ResourceManager.GetString("RTR5x_SERIES", resourceCulture);
            }
        }
        
        internal static string RVR5Help {
            get {
                return ResourceManager.GetString("RVR5Help", resourceCulture);
            }
        }
        
        internal static string SecUnitText {
            get {
                return ResourceManager.GetString("SecUnitText", resourceCulture);
            }
        }
        
        internal static string SensorPt1000Text {
            get {
                return ResourceManager.GetString("SensorPt1000Text", resourceCulture);
            }
        }
        
        internal static string SensorPt100Text {
            get {
                return ResourceManager.GetString("SensorPt100Text", resourceCulture);
            }
        }
        
        internal static string SensorSetTitle {
            get {
                return ResourceManager.GetString("SensorSetTitle", resourceCulture);
            }
        }
        
        internal static string SOKUJISTART_TEXT {
            get {
                return ResourceManager.GetString("SOKUJISTART_TEXT", resourceCulture);
            }
        }
        
        internal static string StartUnitRegKeyStr {
            get {
                return ResourceManager.GetString("StartUnitRegKeyStr", resourceCulture);
            }
        }
        
        internal static string SyunjiText {
            get {
                return ResourceManager.GetString("SyunjiText", resourceCulture);
            }
        }
        
        internal static string ThermoCouple_J {
            get {
                return ResourceManager.GetString("ThermoCouple_J", resourceCulture);
            }
        }
        
        internal static string ThermoCouple_K {
            get {
                return ResourceManager.GetString("ThermoCouple_K", resourceCulture);
            }
        }
        
        internal static string ThermoCouple_S {
            get {
                return ResourceManager.GetString("ThermoCouple_S", resourceCulture);
            }
        }
        
        internal static string ThermoCouple_T {
            get {
                return ResourceManager.GetString("ThermoCouple_T", resourceCulture);
            }
        }
        
        internal static string THERMOGRAPH_NAME {
            get {
                return ResourceManager.GetString("THERMOGRAPH_NAME", resourceCulture);
            }
        }
        
        internal static string ThermoGraphClassName {
            get {
                return ResourceManager.GetString("ThermoGraphClassName", resourceCulture);
            }
        }
        
        internal static string TIMEMIN_TEXT {
            get {
                return ResourceManager.GetString("TIMEMIN_TEXT", resourceCulture);
            }
        }
        
        internal static string TIMESEC_TEXT {
            get {
                return ResourceManager.GetString("TIMESEC_TEXT", resourceCulture);
            }
        }
        
        internal static string TR50U2USBInfo {
            get {
                return ResourceManager.GetString("TR50U2USBInfo", resourceCulture);
            }
        }
        
        internal static string TR50UUSBInfo {
            get {
                return ResourceManager.GetString("TR50UUSBInfo", resourceCulture);
            }
        }
        
        internal static string TR55iHelp {
            get {
                return ResourceManager.GetString("TR55iHelp", resourceCulture);
            }
        }
        
        internal static string TR55RegkeyStr {
            get {
                return ResourceManager.GetString("TR55RegkeyStr", resourceCulture);
            }
        }
        
        internal static string TR57DCiUSBInfo {
            get {
                return ResourceManager.GetString("TR57DCiUSBInfo", resourceCulture);
            }
        }
        
        internal static string TR5Help {
            get {
                return ResourceManager.GetString("TR5Help", resourceCulture);
            }
        }
        
        internal static string TR5iHelp {
            get {
                return ResourceManager.GetString("TR5iHelp", resourceCulture);
            }
        }
        
        internal static string TR5x_SERIES {
            get {
                return ResourceManager.GetString("TR5x_SERIES", resourceCulture);
            }
        }
        
        internal static string TR5xS_SERIES {
            get {
                return ResourceManager.GetString("TR5xS_SERIES", resourceCulture);
            }
        }
        
        internal static string Tr5xUTsrRegValueStr {
            get {
                return ResourceManager.GetString("Tr5xUTsrRegValueStr", resourceCulture);
            }
        }
        
        internal static string Tr5xUTstrRegSubKey {
            get {
                return ResourceManager.GetString("Tr5xUTstrRegSubKey", resourceCulture);
            }
        }
        
        internal static string Tr7xUTsrName {
            get {
                return ResourceManager.GetString("Tr7xUTsrName", resourceCulture);
            }
        }
        
        internal static string Tr7xUTsrRegKeyStr {
            get {
                return ResourceManager.GetString("Tr7xUTsrRegKeyStr", resourceCulture);
            }
        }
        
        internal static string Tr7xUTsrRegKeyStr_E {
            get {
                return ResourceManager.GetString("Tr7xUTsrRegKeyStr_E", resourceCulture);
            }
        }
        
        internal static string Tr7xUTsrRegValueStr {
            get {
                return ResourceManager.GetString("Tr7xUTsrRegValueStr", resourceCulture);
            }
        }
        
        internal static string TRX_FILE_DISCRIPT_STR {
            get {
                return ResourceManager.GetString("TRX_FILE_DISCRIPT_STR", resourceCulture);
            }
        }
        
        internal static string Trx7UTsrClassName {
            get {
                return ResourceManager.GetString("Trx7UTsrClassName", resourceCulture);
            }
        }
        
        internal static string TWOPOINTADJ_TEXT {
            get {
                return ResourceManager.GetString("TWOPOINTADJ_TEXT", resourceCulture);
            }
        }
        
        internal static string UNKNOWN_TEXT {
            get {
                return ResourceManager.GetString("UNKNOWN_TEXT", resourceCulture);
            }
        }
        
        internal static string UTempr_RecSt_SecName {
            get {
                return ResourceManager.GetString("UTempr_RecSt_SecName", resourceCulture);
            }
        }
        
        internal static string VDecimalAutoPText {
            get {
                return ResourceManager.GetString("VDecimalAutoPText", resourceCulture);
            }
        }
        
        internal static string VFixDecimal1PText {
            get {
                return ResourceManager.GetString("VFixDecimal1PText", resourceCulture);
            }
        }
        
        internal static string VFixDecimal2PText {
            get {
                return ResourceManager.GetString("VFixDecimal2PText", resourceCulture);
            }
        }
        
        internal static string VFixDecimal3PText {
            get {
                return ResourceManager.GetString("VFixDecimal3PText", resourceCulture);
            }
        }
        
        internal static string VOLTAVGUNIT_TEXT {
            get {
                return ResourceManager.GetString("VOLTAVGUNIT_TEXT", resourceCulture);
            }
        }
        
        internal static string VOLTIMUNIT_TEXT {
            get {
                return ResourceManager.GetString("VOLTIMUNIT_TEXT", resourceCulture);
            }
        }
        
        internal static string VoltSensorText {
            get {
                return ResourceManager.GetString("VoltSensorText", resourceCulture);
            }
        }
        
        internal static string VUnitText {
            get {
                return ResourceManager.GetString("VUnitText", resourceCulture);
            }
        }
        
        internal static string WarnEventText {
            get {
                return ResourceManager.GetString("WarnEventText", resourceCulture);
            }
        }
        
        internal static string WarnPulseText {
            get {
                return ResourceManager.GetString("WarnPulseText", resourceCulture);
            }
        }
        
        internal static string WbUnitText {
            get {
                return ResourceManager.GetString("WbUnitText", resourceCulture);
            }
        }
        
        internal static string WPulseUnitText {
            get {
                return ResourceManager.GetString("WPulseUnitText", resourceCulture);
            }
        }
        
        internal static string WUnitText {
            get {
                return ResourceManager.GetString("WUnitText", resourceCulture);
            }
        }
        
        internal static string YOYAKUENDTIME1_TEXT {
            get {
                return ResourceManager.GetString("YOYAKUENDTIME1_TEXT", resourceCulture);
            }
        }
        
        internal static string YOYAKUENDTIME2_TEXT {
            get {
                return ResourceManager.GetString("YOYAKUENDTIME2_TEXT", resourceCulture);
            }
        }
        
        internal static string YOYAKUSTART_TEXT {
            get {
                return ResourceManager.GetString("YOYAKUSTART_TEXT", resourceCulture);
            }
        }
    }
}

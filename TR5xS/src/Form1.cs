/*
 * Main window of a desktop tool that reads recorded data from recording devices and starts, stops
 * or reads their recording over a serial or USB link. Started without arguments, it runs hidden as
 * a resident instance. That instance listens for USB arrival and removal and polls through
 * TR50UPolling. Started with an argument, it shows the form for the machine kind named in that
 * argument. Each machine kind gets its own get-data, rec-start, rec-stop, settings, display and
 * menu objects, all chosen in SetFormDisp, and the button handlers hand their work to those
 * objects. Two ComControl objects act as busy flags that switch the controls while a transfer
 * runs, and the device dialogs pause polling while they are open.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Runtime.InteropServices;
using Td5xCom = Td5xFibCom_CS.dll.Td5xCom;
using System.Reflection;
using System.Diagnostics;

namespace TR5xS
{
    /// <summary>
    /// Form1 の概要の説明です。
    /// </summary>
    public class Form1 : System.Windows.Forms.Form
    {
        /* TR-50UでUSBのホットプラグをサポートするためのみに使われます。*/
        IntPtr mDeviceNotifyHandle;
        /// <summary>
        /// Windows device-change values: WndProc compares the message against WM_DEVICECHANGE and
        /// its WParam against the DBT_ codes, and RegisterForDeviceChange uses DBT_DEVTYP_HANDLE as
        /// the filter type.
        /// </summary>
        private const int DBT_DEVTYP_DEVICEINTERFACE = 5;
        private const int DBT_DEVTYP_HANDLE = 6;
        private const int BROADCAST_QUERY_DENY = 0x424D5144;
        private const int WM_DEVICECHANGE = 0x0219;
        private const int DBT_DEVICEARRIVAL = 0x8000;
        private const int DBT_DEVICEQUERYREMOVE = 0x8001;
        private const int DBT_DEVICEREMOVECOMPLETE = 0x8004;
        private const int DBT_DEVTYP_VOLUME = 0x00000002;

        /*****************************************************/
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.TabPage MainGetRecDataTab;
        private System.Windows.Forms.GroupBox gDStateGroupBox;
        private System.Windows.Forms.Label Prg50label;
        private System.Windows.Forms.Label Prg100label;
        private System.Windows.Forms.Label Prg0label;
        private System.Windows.Forms.GroupBox EndTimegroupBox;
        private System.Windows.Forms.GroupBox DispTimeGroupBox;
        private System.Windows.Forms.TabControl MainTab1;
        private System.Windows.Forms.GroupBox RecStartKindGroupBox;
        private System.Windows.Forms.GroupBox RecIntvlGroupBox;
        private System.Windows.Forms.GroupBox RecModeGroupBox;
        private System.Windows.Forms.GroupBox ChNameGroupBox;
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /*****************/
        /*自作分        */ 
        /*****************/
        /* Memberd 変数 */
        private static ForOEM oemInfo = ForOEM.GetInstance();
        /// <summary>
        /// Shared machine and port selection. SetFormDisp, SetConnectUSBInfo and the WndProc
        /// handlers write sComMachineKind_prp and sComPortKind_prp, and the CreateXxxClass
        /// factories read the kind back from here.
        /// </summary>
        public SelectMachineKind selectMInfo = SelectMachineKind.GetInstance();
        /// <summary>
        /// One settings object is passed both to the scale dialog in CreateScaleDlg and to the
        /// TR-55i detail dialog, so both edit the same instance.
        /// </summary>
        public ScaleSettings _scaleSettings = new ScaleSettings();

        /**Member Function **/
        public ProcessCom proCom = new ProcessCom();
        public CGetAll5HeaderFunc hFunc = new CGetAll5HeaderFunc();
        public MakeIniFile_XML m_xmlIni = MakeIniFile_XML.GetInstance();
        /// <summary>
        /// The series and machine checks (GetSeriesCode, CheckComStartMachine, GetComKindName) all
        /// go through this instance.
        /// </summary>
        ComCodeSelect com = ComCodeSelect.GetInstance();
        private MakeIniFile_XML xmlIni = MakeIniFile_XML.GetInstance();
        private ProcessCom m_prCom = new ProcessCom();


        /// <summary>
        /// Shows the INPUT_ERROR marker next to GetTimeTextBox while its validation fails, and
        /// GetTimeTextBox_Validated clears it.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider1;

        /// <summary>
        /// Set to 1 by Main for a launch without arguments and to 1000 for a launch with an
        /// argument. IsRegisdentModule, IsExistRegisdentProgram and Dispose only test whether it
        /// equals 1.
        /// </summary>
        public static int MessageIDCount = 1;
        private System.Windows.Forms.ImageList TabImageList;
        private System.Windows.Forms.GroupBox ChNameGroupBox_TR5;
        private System.Windows.Forms.Panel Base_RecStartBtn_Panel;
        /// <summary>
        /// Polling driver shared with the menu handlers, which pause it with ResetPolling and
        /// resume it with SetPolling around each modal dialog. WndProc sets its stop flag on the
        /// PrStartID and PrStopID messages.
        /// </summary>
        private TR50UPolling tr50Upl = TR50UPolling.GetInstance();
        private System.Windows.Forms.GroupBox MachiNameGroupBox;
        private System.Windows.Forms.ColumnHeader Column1Name;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.ColumnHeader ColumnData;
        private System.Windows.Forms.GroupBox GetProgress_groupBox;
        private System.Windows.Forms.GroupBox Check_groupBox;
        private System.Windows.Forms.Button GetDataHelpRTR5;
        private System.Windows.Forms.GroupBox RemoteRegInfoGroupBox;
        private System.Windows.Forms.GroupBox MeasureGroupBox;
        private System.Windows.Forms.Label VLTLabel;
        private System.Windows.Forms.Label PLSLabel;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem GraphMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem ExitMenu;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem GetRecData_Menu_Strip;
        private System.Windows.Forms.ToolStripMenuItem RecStart_Menu_Strip;
        private System.Windows.Forms.ToolStripMenuItem SetPort_Menu_Strip;
        private System.Windows.Forms.ToolStripMenuItem SettingMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AplSettings_Menu_Strip;
        private System.Windows.Forms.ToolStripMenuItem HelpMenuItem;
        private System.Windows.Forms.ToolStripMenuItem TopicHelp_Menu_Strip;
        private System.Windows.Forms.ToolStripMenuItem VerInfo_Menu_Strip;
        private System.Windows.Forms.Panel Base_02_Panel;
        private System.Windows.Forms.Panel TR55i_Unit_Panel;
        private System.Windows.Forms.GroupBox Unit_GroupBox;
        private System.Windows.Forms.Button AllRecStartHelpBtn;
        private System.Windows.Forms.Panel panel2;
        public System.Windows.Forms.TabPage MainRecStartTab;
        public System.Windows.Forms.TextBox DataCountTextBox;
        public System.Windows.Forms.CheckBox SetGetTimeCheckBox;
        public System.Windows.Forms.ProgressBar gDataprogressBar;
        public System.Windows.Forms.Label GetAllDataLabel;
        public System.Windows.Forms.RadioButton YoyakuRadioBtn;
        public System.Windows.Forms.RadioButton SokujiRadioBtn;
        public System.Windows.Forms.DateTimePicker StTime_Date;
        public System.Windows.Forms.ComboBox RecIntvlComboBox;
        public System.Windows.Forms.RadioButton OneTimeRadioBtn;
        public System.Windows.Forms.RadioButton EndlessRadioBtn;
        public System.Windows.Forms.TextBox ChNameTextBox;
        public System.Windows.Forms.TextBox NowTime1TextBox;
        public System.Windows.Forms.TextBox NowTime2TextBox;
        public System.Windows.Forms.TextBox EndTime2TextBox;
        public System.Windows.Forms.TextBox EndTime1TextBox;
        public System.Windows.Forms.CheckBox ChNameCheckBox;
        public System.Windows.Forms.Button AllWarnTimeBtn;
        public System.Windows.Forms.Button AllGetDataBtn;
        public System.Windows.Forms.Button AllGetDataCancelBtn;
        public System.Windows.Forms.Button AllGetDataHelp;
        public System.Windows.Forms.Button AllSetDetailBtn;
        public System.Windows.Forms.ListView GetDataInfo_listView;
        public System.Windows.Forms.RadioButton RadioButton_Hour;
        public System.Windows.Forms.RadioButton RadioButton_Day;
        public System.Windows.Forms.TextBox GetTimeTextBox;
        public System.Windows.Forms.TextBox GetTimelabalTextBox;
        public System.Windows.Forms.RadioButton EventRadioButton;
        public System.Windows.Forms.CheckBox RVR52Unit_checkBox;
        public System.Windows.Forms.RadioButton ImVoltRadioButton;
        public System.Windows.Forms.RadioButton AvrRadioButton;
        public System.Windows.Forms.RadioButton DownPLSRadioButton;
        public System.Windows.Forms.RadioButton UpPLSRadioButton;
        public System.Windows.Forms.RadioButton FahUnitRadioBtn;
        public System.Windows.Forms.RadioButton CelUnitRadioBtn;
        public System.Windows.Forms.TextBox ChNameTextBox_TR5;
        public System.Windows.Forms.RadioButton CelUnitTR5SRadioBtn;
        public System.Windows.Forms.RadioButton FahUnitTR5SRadioBtn;
        public System.Windows.Forms.ComboBox MachineName_ComboBox;
        public System.Windows.Forms.TextBox GroupNameText;
        public System.Windows.Forms.TextBox RemoteNameText;
        public System.Windows.Forms.TextBox RegInfoMes_textBox;
        public System.Windows.Forms.Label GroupNamelabel;
        public System.Windows.Forms.Label RemoteNamelabel;
        /// <summary>
        /// Created only by SetConnectUSBInfo when a TR50U2 USB device is found. It is set back to
        /// null when the device goes away, so the next arrival builds a fresh one.
        /// </summary>
        public TR50U2State _tr50U2State;
        public System.Windows.Forms.Panel TR5_01_Panel;
        public System.Windows.Forms.Panel TR5S_01_Panel;
        /// <summary>
        /// ComFlag on this object and on m_comCnt_RecStart is read by WndProc, where it blocks the
        /// close command. This one is also read by CheckArmSettingPosible, which refuses to start
        /// while another operation is running.
        /// </summary>
        public ComControl m_comCnt_GetData;
        public ComControl m_comCnt_RecStart;
        public System.Windows.Forms.Panel RTR51_RegInfo_panel;
        public System.Windows.Forms.Panel RVR52_Unit_panel;
        public System.Windows.Forms.Panel Base_01_Panel;
        public System.Windows.Forms.Panel Base_RVR52_Panel;
        public System.Windows.Forms.GroupBox UnitGroup;
        public System.Windows.Forms.ToolStripMenuItem OpenGraph_Menu_Strip;
        public System.Windows.Forms.ToolStripMenuItem OpenGraphM_Menu_Strip;
        public System.Windows.Forms.ToolStripMenuItem OpenGraphE_Menu_Strip;
        public System.Windows.Forms.ToolStripMenuItem RemoteRegist_Menu_Strip;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        public System.Windows.Forms.ToolStripMenuItem Adjustment_Menu_Strip;
        public System.Windows.Forms.ToolStripMenuItem ArmSet_Menu_Strip;
        public System.Windows.Forms.ToolStripMenuItem LCDDisplay_Menu_Strip;
        public System.Windows.Forms.ToolStripMenuItem SensorSet_Menu_Strip;
        public System.Windows.Forms.ToolStripMenuItem IrdaSet_IToolStripMenuItem;
        public System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        public System.Windows.Forms.ToolStripMenuItem ChgScale_CToolStripMenuItem;
        public System.Windows.Forms.GroupBox TotalPulseGroupBox;
        public System.Windows.Forms.TextBox TotalPulseTextBox;
        public System.Windows.Forms.ToolStripMenuItem ComMenuItem;
        public System.Windows.Forms.Button AllRecStDetailSettings;
        public System.Windows.Forms.Button AllRecStStopBtn;
        public System.Windows.Forms.Button AllRecStartBtn;
        public System.Windows.Forms.Button AllRecStGetSettingsBtn;
        public System.Windows.Forms.Panel Base_03_Panel;
        public System.Windows.Forms.GroupBox UnitNamgeGroupBox;
        private System.Windows.Forms.Panel All_GetData_Btn_panel;

        private RegComportInfo regCom = new RegComportInfo();
        /// <summary>
        /// Built once in the constructor and shown again on each scale-menu click. Dispose releases
        /// it.
        /// </summary>
        private SetScaleDlg _scaledlg;
        /// <summary>
        /// Per-machine strategy objects. SetFormDisp_Thread replaces them every time a machine kind
        /// is applied, so a reference taken before a SetFormDisp call may point to an object that
        /// has since been replaced.
        /// </summary>
        private GetDataBase gdClass;
        private RecStartBase stClass;
        private RecStopBase stopClass;
        private RecStartHelpBase sthelpClass;
        private GetSettingsBase gtstClass;
        private DispFormBase dispformClass;

        /// <summary>
        /// Filled by Main before the form is built, because SetDisp_FromArg reads the first
        /// argument from instance code.
        /// </summary>
        private static string[] m_cmd_args;
        /// <summary>
        /// Filled by reference in SetConnectUSBInfo and by GetPortNum when a PrStartID message
        /// arrives; 0 or less means no usable port.
        /// </summary>
        private int portnum;
        private ushort bRate;

        /***************************************/
        private RecStartInfo_TR55i_Base _stInfo_TR55i_Base;
        /// <summary>
        /// Detail objects made once by CreateStartDetailBaseData and passed into the rec-start and
        /// settings objects. Because they are not recreated, entered details survive machine-kind
        /// changes.
        /// </summary>
        private RecStartDetail_RTR5 _stInfo_RTR5_Detail;
        private RecStartDetail_TR5xi _stInfo_TR5xi_Detail;
        public System.Windows.Forms.Panel TR5xi_panel;
        private GroupBox groupBox2;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private GroupBox groupBox3;
        public RadioButton IrDAEnable_radioButton;
        public RadioButton IrDADisable_radioButton;

        /// <summary>
        /// Provides the full-width, half-width and decimal checks used by CheckChNameTextBox and
        /// GetTimeTextBox_Validating.
        /// </summary>
        private CommonUty uty = new CommonUty();

        public static System.Threading.Mutex mutexObject;

        /*自作分　ここまで */
        [STAThread]
        static void Main(string[] args)
        {
            // Stored first so that SetDisp_FromArg, reached later from Form1_Load, can read the
            // machine-kind argument.
            m_cmd_args = args;
            System.Windows.Forms.Application.EnableVisualStyles();
            System.Windows.Forms.Application.DoEvents();
            // No arguments means a resident launch: the form is created minimized, off the taskbar
            // and invisible, and MessageIDCount 1 makes IsRegisdentModule return true.
            if (args.Length == 0)
            {
                Form f = new Form1();
                f.WindowState = FormWindowState.Minimized;
                f.ShowInTaskbar = false;
                f.Visible = false;

                Form1.MessageIDCount = 1;
                System.Windows.Forms.Application.Run(f);
            }
            else
            {
                // Any argument gives a normal visible window. The value only has to differ from 1
                // so that IsRegisdentModule returns false and Dispose saves the window size.
                Form1.MessageIDCount = 1000;
                System.Windows.Forms.Application.Run(new Form1());
            }
        }

        /// <summary>
        /// The UI culture is set before InitializeComponent because ApplyResources picks the
        /// localized text and layout from the current UI culture.
        /// </summary>
        public Form1()
        {
            /* [STAThread]でのエラーのためにここにもつける */
            CreateCurltureInfo();

            //
            // Windows フォーム デザイナ サポートに必要です。
            //
            InitializeComponent();

            /*************** 以下 自作分 ***************/
            int x = 0; int y = 0;
            // Restores the size that Dispose saved for the last argument launch.
            MyUty.GetSaveWindowSizeFromReg(ref x, ref y);
            this.Size = new Size(x, y);

            // The busy-flag objects are created before the layout and display steps so that
            // anything reading ComFlag finds them in place.
            CreateComCntData();
            ChangeTabBitmap();

            // Fills the model combo box with the TR51, TR51A and TR52 names. Items are cleared
            // first, so calling it again does not add duplicates.
            ChangeRecStartCombTab_TR5();

            DispLayOut();

            // The scale dialog is made once here and reused; ChgScale_CToolStripMenuItem_Click
            // only shows it.
            CreateScaleDlg();

            // A new lock object is placed in GLOBAL.myLock before any other work, so code that
            // locks on it finds it set.
            GLOBAL.myLock = new Object();

            // Posts the registered StartID message through ProcessCom. Dispose posts the matching
            // EndID, and this window's own WndProc lets both pass to the default handler without
            // acting on them.
            m_prCom.MyPostMessage_Com(m_prCom.MyRegisterWindowMessage("StartID"));
        }

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Polling is shut down before the EndID post and before the scale dialog and
                // designer components are disposed.
                tr50Upl.ExitPolling();

                m_prCom.MyPostMessage_Com(m_prCom.MyRegisterWindowMessage("EndID"));

                // The scale dialog is kept for the whole run; it goes with the window that owns it.
                _scaledlg.Dispose();

                if (components != null)
                {
                    components.Dispose();
                }

            }

            // Runs even when disposing is false. Only argument launches store their size, so the
            // hidden resident window never overwrites the saved size.
            if (MessageIDCount != 1)
            {
                MyUty.SetSaveWindowSizeToReg(this.Width, this.Height);
            }

            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.MainGetRecDataTab = new System.Windows.Forms.TabPage();
            this.All_GetData_Btn_panel = new System.Windows.Forms.Panel();
            this.AllWarnTimeBtn = new System.Windows.Forms.Button();
            this.AllGetDataBtn = new System.Windows.Forms.Button();
            this.AllGetDataCancelBtn = new System.Windows.Forms.Button();
            this.AllGetDataHelp = new System.Windows.Forms.Button();
            this.AllSetDetailBtn = new System.Windows.Forms.Button();
            this.gDStateGroupBox = new System.Windows.Forms.GroupBox();
            this.TotalPulseGroupBox = new System.Windows.Forms.GroupBox();
            this.TotalPulseTextBox = new System.Windows.Forms.TextBox();
            this.GetProgress_groupBox = new System.Windows.Forms.GroupBox();
            this.Prg100label = new System.Windows.Forms.Label();
            this.Prg50label = new System.Windows.Forms.Label();
            this.DataCountTextBox = new System.Windows.Forms.TextBox();
            this.Prg0label = new System.Windows.Forms.Label();
            this.gDataprogressBar = new System.Windows.Forms.ProgressBar();
            this.GetDataInfo_listView = new System.Windows.Forms.ListView();
            this.Column1Name = new System.Windows.Forms.ColumnHeader();
            this.ColumnData = new System.Windows.Forms.ColumnHeader();
            this.panel1 = new System.Windows.Forms.Panel();
            this.Check_groupBox = new System.Windows.Forms.GroupBox();
            this.SetGetTimeCheckBox = new System.Windows.Forms.CheckBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.GetTimeTextBox = new System.Windows.Forms.TextBox();
            this.GetTimelabalTextBox = new System.Windows.Forms.TextBox();
            this.GetAllDataLabel = new System.Windows.Forms.Label();
            this.RadioButton_Day = new System.Windows.Forms.RadioButton();
            this.RadioButton_Hour = new System.Windows.Forms.RadioButton();
            this.GetDataHelpRTR5 = new System.Windows.Forms.Button();
            this.MainRecStartTab = new System.Windows.Forms.TabPage();
            this.TR5xi_panel = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.IrDAEnable_radioButton = new System.Windows.Forms.RadioButton();
            this.IrDADisable_radioButton = new System.Windows.Forms.RadioButton();
            this.Base_03_Panel = new System.Windows.Forms.Panel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.AllRecStDetailSettings = new System.Windows.Forms.Button();
            this.AllRecStStopBtn = new System.Windows.Forms.Button();
            this.AllRecStartBtn = new System.Windows.Forms.Button();
            this.AllRecStGetSettingsBtn = new System.Windows.Forms.Button();
            this.AllRecStartHelpBtn = new System.Windows.Forms.Button();
            this.Base_RecStartBtn_Panel = new System.Windows.Forms.Panel();
            this.TR55i_Unit_Panel = new System.Windows.Forms.Panel();
            this.Unit_GroupBox = new System.Windows.Forms.GroupBox();
            this.Base_02_Panel = new System.Windows.Forms.Panel();
            this.RVR52_Unit_panel = new System.Windows.Forms.Panel();
            this.MeasureGroupBox = new System.Windows.Forms.GroupBox();
            this.label2 = new System.Windows.Forms.Label();
            this.PLSLabel = new System.Windows.Forms.Label();
            this.VLTLabel = new System.Windows.Forms.Label();
            this.AvrRadioButton = new System.Windows.Forms.RadioButton();
            this.UpPLSRadioButton = new System.Windows.Forms.RadioButton();
            this.ImVoltRadioButton = new System.Windows.Forms.RadioButton();
            this.RVR52Unit_checkBox = new System.Windows.Forms.CheckBox();
            this.DownPLSRadioButton = new System.Windows.Forms.RadioButton();
            this.EventRadioButton = new System.Windows.Forms.RadioButton();
            this.TR5S_01_Panel = new System.Windows.Forms.Panel();
            this.UnitNamgeGroupBox = new System.Windows.Forms.GroupBox();
            this.FahUnitTR5SRadioBtn = new System.Windows.Forms.RadioButton();
            this.CelUnitTR5SRadioBtn = new System.Windows.Forms.RadioButton();
            this.ChNameGroupBox = new System.Windows.Forms.GroupBox();
            this.ChNameTextBox = new System.Windows.Forms.TextBox();
            this.ChNameCheckBox = new System.Windows.Forms.CheckBox();
            this.RTR51_RegInfo_panel = new System.Windows.Forms.Panel();
            this.RemoteRegInfoGroupBox = new System.Windows.Forms.GroupBox();
            this.RegInfoMes_textBox = new System.Windows.Forms.TextBox();
            this.RemoteNameText = new System.Windows.Forms.TextBox();
            this.RemoteNamelabel = new System.Windows.Forms.Label();
            this.GroupNamelabel = new System.Windows.Forms.Label();
            this.GroupNameText = new System.Windows.Forms.TextBox();
            this.Base_01_Panel = new System.Windows.Forms.Panel();
            this.TR5_01_Panel = new System.Windows.Forms.Panel();
            this.UnitGroup = new System.Windows.Forms.GroupBox();
            this.FahUnitRadioBtn = new System.Windows.Forms.RadioButton();
            this.CelUnitRadioBtn = new System.Windows.Forms.RadioButton();
            this.MachiNameGroupBox = new System.Windows.Forms.GroupBox();
            this.MachineName_ComboBox = new System.Windows.Forms.ComboBox();
            this.ChNameGroupBox_TR5 = new System.Windows.Forms.GroupBox();
            this.ChNameTextBox_TR5 = new System.Windows.Forms.TextBox();
            this.RecModeGroupBox = new System.Windows.Forms.GroupBox();
            this.OneTimeRadioBtn = new System.Windows.Forms.RadioButton();
            this.EndlessRadioBtn = new System.Windows.Forms.RadioButton();
            this.RecIntvlGroupBox = new System.Windows.Forms.GroupBox();
            this.RecIntvlComboBox = new System.Windows.Forms.ComboBox();
            this.RecStartKindGroupBox = new System.Windows.Forms.GroupBox();
            this.StTime_Date = new System.Windows.Forms.DateTimePicker();
            this.SokujiRadioBtn = new System.Windows.Forms.RadioButton();
            this.YoyakuRadioBtn = new System.Windows.Forms.RadioButton();
            this.DispTimeGroupBox = new System.Windows.Forms.GroupBox();
            this.NowTime2TextBox = new System.Windows.Forms.TextBox();
            this.NowTime1TextBox = new System.Windows.Forms.TextBox();
            this.EndTimegroupBox = new System.Windows.Forms.GroupBox();
            this.EndTime1TextBox = new System.Windows.Forms.TextBox();
            this.EndTime2TextBox = new System.Windows.Forms.TextBox();
            this.Base_RVR52_Panel = new System.Windows.Forms.Panel();
            this.MainTab1 = new System.Windows.Forms.TabControl();
            this.TabImageList = new System.Windows.Forms.ImageList(this.components);
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.GraphMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenGraph_Menu_Strip = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenGraphM_Menu_Strip = new System.Windows.Forms.ToolStripMenuItem();
            this.OpenGraphE_Menu_Strip = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.ExitMenu = new System.Windows.Forms.ToolStripMenuItem();
            this.ComMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.GetRecData_Menu_Strip = new System.Windows.Forms.ToolStripMenuItem();
            this.RecStart_Menu_Strip = new System.Windows.Forms.ToolStripMenuItem();
            this.RemoteRegist_Menu_Strip = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.SetPort_Menu_Strip = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.Adjustment_Menu_Strip = new System.Windows.Forms.ToolStripMenuItem();
            this.ArmSet_Menu_Strip = new System.Windows.Forms.ToolStripMenuItem();
            this.LCDDisplay_Menu_Strip = new System.Windows.Forms.ToolStripMenuItem();
            this.SensorSet_Menu_Strip = new System.Windows.Forms.ToolStripMenuItem();
            this.IrdaSet_IToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.ChgScale_CToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SettingMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AplSettings_Menu_Strip = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.TopicHelp_Menu_Strip = new System.Windows.Forms.ToolStripMenuItem();
            this.VerInfo_Menu_Strip = new System.Windows.Forms.ToolStripMenuItem();
            this.MainGetRecDataTab.SuspendLayout();
            this.All_GetData_Btn_panel.SuspendLayout();
            this.gDStateGroupBox.SuspendLayout();
            this.TotalPulseGroupBox.SuspendLayout();
            this.GetProgress_groupBox.SuspendLayout();
            this.panel1.SuspendLayout();
            this.Check_groupBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.MainRecStartTab.SuspendLayout();
            this.TR5xi_panel.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.panel2.SuspendLayout();
            this.TR55i_Unit_Panel.SuspendLayout();
            this.RVR52_Unit_panel.SuspendLayout();
            this.MeasureGroupBox.SuspendLayout();
            this.TR5S_01_Panel.SuspendLayout();
            this.UnitNamgeGroupBox.SuspendLayout();
            this.ChNameGroupBox.SuspendLayout();
            this.RTR51_RegInfo_panel.SuspendLayout();
            this.RemoteRegInfoGroupBox.SuspendLayout();
            this.TR5_01_Panel.SuspendLayout();
            this.UnitGroup.SuspendLayout();
            this.MachiNameGroupBox.SuspendLayout();
            this.ChNameGroupBox_TR5.SuspendLayout();
            this.RecModeGroupBox.SuspendLayout();
            this.RecIntvlGroupBox.SuspendLayout();
            this.RecStartKindGroupBox.SuspendLayout();
            this.DispTimeGroupBox.SuspendLayout();
            this.EndTimegroupBox.SuspendLayout();
            this.MainTab1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // textBox1
            // 
            this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.textBox1, "textBox1");
            this.textBox1.Name = "textBox1";
            this.textBox1.ReadOnly = true;
            // 
            // MainGetRecDataTab
            // 
            resources.ApplyResources(this.MainGetRecDataTab, "MainGetRecDataTab");
            this.MainGetRecDataTab.BackColor = System.Drawing.Color.WhiteSmoke;
            this.MainGetRecDataTab.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MainGetRecDataTab.Controls.Add(this.All_GetData_Btn_panel);
            this.MainGetRecDataTab.Controls.Add(this.gDStateGroupBox);
            this.MainGetRecDataTab.Name = "MainGetRecDataTab";
            // 
            // All_GetData_Btn_panel
            // 
            this.All_GetData_Btn_panel.Controls.Add(this.AllWarnTimeBtn);
            this.All_GetData_Btn_panel.Controls.Add(this.AllGetDataBtn);
            this.All_GetData_Btn_panel.Controls.Add(this.AllGetDataCancelBtn);
            this.All_GetData_Btn_panel.Controls.Add(this.AllGetDataHelp);
            this.All_GetData_Btn_panel.Controls.Add(this.AllSetDetailBtn);
            resources.ApplyResources(this.All_GetData_Btn_panel, "All_GetData_Btn_panel");
            this.All_GetData_Btn_panel.Name = "All_GetData_Btn_panel";
            // 
            // AllWarnTimeBtn
            // 
            this.AllWarnTimeBtn.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.AllWarnTimeBtn, "AllWarnTimeBtn");
            this.AllWarnTimeBtn.Name = "AllWarnTimeBtn";
            this.AllWarnTimeBtn.UseVisualStyleBackColor = false;
            this.AllWarnTimeBtn.Click += new System.EventHandler(this.AllWarnTimeBtn_Click);
            // 
            // AllGetDataBtn
            // 
            this.AllGetDataBtn.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.AllGetDataBtn, "AllGetDataBtn");
            this.AllGetDataBtn.Name = "AllGetDataBtn";
            this.AllGetDataBtn.UseVisualStyleBackColor = false;
            this.AllGetDataBtn.Click += new System.EventHandler(this.AllGetDataBtn_Click);
            // 
            // AllGetDataCancelBtn
            // 
            this.AllGetDataCancelBtn.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.AllGetDataCancelBtn, "AllGetDataCancelBtn");
            this.AllGetDataCancelBtn.Name = "AllGetDataCancelBtn";
            this.AllGetDataCancelBtn.UseVisualStyleBackColor = false;
            this.AllGetDataCancelBtn.Click += new System.EventHandler(this.AllGetDataCancelBtn_Click);
            // 
            // AllGetDataHelp
            // 
            this.AllGetDataHelp.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.AllGetDataHelp, "AllGetDataHelp");
            this.AllGetDataHelp.Name = "AllGetDataHelp";
            this.AllGetDataHelp.UseVisualStyleBackColor = false;
            this.AllGetDataHelp.Click += new System.EventHandler(this.AllGetDataHelp_Click);
            // 
            // AllSetDetailBtn
            // 
            this.AllSetDetailBtn.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.AllSetDetailBtn, "AllSetDetailBtn");
            this.AllSetDetailBtn.Name = "AllSetDetailBtn";
            this.AllSetDetailBtn.UseVisualStyleBackColor = false;
            this.AllSetDetailBtn.Click += new System.EventHandler(this.AllSetDetailBtn_Click);
            // 
            // gDStateGroupBox
            // 
            this.gDStateGroupBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.gDStateGroupBox.Controls.Add(this.TotalPulseGroupBox);
            this.gDStateGroupBox.Controls.Add(this.GetProgress_groupBox);
            this.gDStateGroupBox.Controls.Add(this.GetDataInfo_listView);
            this.gDStateGroupBox.Controls.Add(this.panel1);
            this.gDStateGroupBox.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.gDStateGroupBox, "gDStateGroupBox");
            this.gDStateGroupBox.Name = "gDStateGroupBox";
            this.gDStateGroupBox.TabStop = false;
            // 
            // TotalPulseGroupBox
            // 
            this.TotalPulseGroupBox.Controls.Add(this.TotalPulseTextBox);
            resources.ApplyResources(this.TotalPulseGroupBox, "TotalPulseGroupBox");
            this.TotalPulseGroupBox.Name = "TotalPulseGroupBox";
            this.TotalPulseGroupBox.TabStop = false;
            // 
            // TotalPulseTextBox
            // 
            this.TotalPulseTextBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.TotalPulseTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.TotalPulseTextBox, "TotalPulseTextBox");
            this.TotalPulseTextBox.Name = "TotalPulseTextBox";
            this.TotalPulseTextBox.ReadOnly = true;
            this.TotalPulseTextBox.TabStop = false;
            // 
            // GetProgress_groupBox
            // 
            this.GetProgress_groupBox.Controls.Add(this.Prg100label);
            this.GetProgress_groupBox.Controls.Add(this.Prg50label);
            this.GetProgress_groupBox.Controls.Add(this.DataCountTextBox);
            this.GetProgress_groupBox.Controls.Add(this.Prg0label);
            this.GetProgress_groupBox.Controls.Add(this.gDataprogressBar);
            resources.ApplyResources(this.GetProgress_groupBox, "GetProgress_groupBox");
            this.GetProgress_groupBox.Name = "GetProgress_groupBox";
            this.GetProgress_groupBox.TabStop = false;
            // 
            // Prg100label
            // 
            this.Prg100label.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.Prg100label, "Prg100label");
            this.Prg100label.Name = "Prg100label";
            // 
            // Prg50label
            // 
            this.Prg50label.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.Prg50label, "Prg50label");
            this.Prg50label.Name = "Prg50label";
            // 
            // DataCountTextBox
            // 
            this.DataCountTextBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.DataCountTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.DataCountTextBox, "DataCountTextBox");
            this.DataCountTextBox.Name = "DataCountTextBox";
            this.DataCountTextBox.ReadOnly = true;
            this.DataCountTextBox.TabStop = false;
            // 
            // Prg0label
            // 
            this.Prg0label.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.Prg0label, "Prg0label");
            this.Prg0label.Name = "Prg0label";
            // 
            // gDataprogressBar
            // 
            resources.ApplyResources(this.gDataprogressBar, "gDataprogressBar");
            this.gDataprogressBar.Name = "gDataprogressBar";
            // 
            // GetDataInfo_listView
            // 
            this.GetDataInfo_listView.BackColor = System.Drawing.SystemColors.Info;
            this.GetDataInfo_listView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Column1Name,
            this.ColumnData});
            this.GetDataInfo_listView.FullRowSelect = true;
            this.GetDataInfo_listView.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.Nonclickable;
            resources.ApplyResources(this.GetDataInfo_listView, "GetDataInfo_listView");
            this.GetDataInfo_listView.MultiSelect = false;
            this.GetDataInfo_listView.Name = "GetDataInfo_listView";
            this.GetDataInfo_listView.TabStop = false;
            this.GetDataInfo_listView.UseCompatibleStateImageBehavior = false;
            this.GetDataInfo_listView.View = System.Windows.Forms.View.Details;
            // 
            // Column1Name
            // 
            resources.ApplyResources(this.Column1Name, "Column1Name");
            // 
            // ColumnData
            // 
            resources.ApplyResources(this.ColumnData, "ColumnData");
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.Check_groupBox);
            this.panel1.Controls.Add(this.groupBox1);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // Check_groupBox
            // 
            this.Check_groupBox.Controls.Add(this.SetGetTimeCheckBox);
            resources.ApplyResources(this.Check_groupBox, "Check_groupBox");
            this.Check_groupBox.Name = "Check_groupBox";
            this.Check_groupBox.TabStop = false;
            // 
            // SetGetTimeCheckBox
            // 
            resources.ApplyResources(this.SetGetTimeCheckBox, "SetGetTimeCheckBox");
            this.SetGetTimeCheckBox.ForeColor = System.Drawing.SystemColors.ControlText;
            this.SetGetTimeCheckBox.Name = "SetGetTimeCheckBox";
            this.SetGetTimeCheckBox.CheckedChanged += new System.EventHandler(this.SetGetTimelabel_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.GetTimeTextBox);
            this.groupBox1.Controls.Add(this.GetTimelabalTextBox);
            this.groupBox1.Controls.Add(this.GetAllDataLabel);
            this.groupBox1.Controls.Add(this.RadioButton_Day);
            this.groupBox1.Controls.Add(this.RadioButton_Hour);
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // GetTimeTextBox
            // 
            resources.ApplyResources(this.GetTimeTextBox, "GetTimeTextBox");
            this.GetTimeTextBox.Name = "GetTimeTextBox";
            this.GetTimeTextBox.Validated += new System.EventHandler(this.GetTimeTextBox_Validated);
            this.GetTimeTextBox.Validating += new System.ComponentModel.CancelEventHandler(this.GetTimeTextBox_Validating);
            // 
            // GetTimelabalTextBox
            // 
            this.GetTimelabalTextBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.GetTimelabalTextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.GetTimelabalTextBox, "GetTimelabalTextBox");
            this.GetTimelabalTextBox.Name = "GetTimelabalTextBox";
            this.GetTimelabalTextBox.ReadOnly = true;
            // 
            // GetAllDataLabel
            // 
            this.GetAllDataLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.GetAllDataLabel, "GetAllDataLabel");
            this.GetAllDataLabel.Name = "GetAllDataLabel";
            // 
            // RadioButton_Day
            // 
            resources.ApplyResources(this.RadioButton_Day, "RadioButton_Day");
            this.RadioButton_Day.Name = "RadioButton_Day";
            this.RadioButton_Day.TabStop = true;
            this.RadioButton_Day.UseVisualStyleBackColor = true;
            this.RadioButton_Day.CheckedChanged += new System.EventHandler(this.RadioButton_Day_CheckedChanged);
            // 
            // RadioButton_Hour
            // 
            resources.ApplyResources(this.RadioButton_Hour, "RadioButton_Hour");
            this.RadioButton_Hour.Name = "RadioButton_Hour";
            this.RadioButton_Hour.TabStop = true;
            this.RadioButton_Hour.UseVisualStyleBackColor = true;
            this.RadioButton_Hour.CheckedChanged += new System.EventHandler(this.RadioButton_Hour_CheckedChanged);
            // 
            // GetDataHelpRTR5
            // 
            resources.ApplyResources(this.GetDataHelpRTR5, "GetDataHelpRTR5");
            this.GetDataHelpRTR5.Name = "GetDataHelpRTR5";
            // 
            // MainRecStartTab
            // 
            resources.ApplyResources(this.MainRecStartTab, "MainRecStartTab");
            this.MainRecStartTab.BackColor = System.Drawing.Color.WhiteSmoke;
            this.MainRecStartTab.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.MainRecStartTab.Controls.Add(this.TR5xi_panel);
            this.MainRecStartTab.Controls.Add(this.Base_03_Panel);
            this.MainRecStartTab.Controls.Add(this.panel2);
            this.MainRecStartTab.Controls.Add(this.TR55i_Unit_Panel);
            this.MainRecStartTab.Controls.Add(this.Base_02_Panel);
            this.MainRecStartTab.Controls.Add(this.RVR52_Unit_panel);
            this.MainRecStartTab.Controls.Add(this.TR5S_01_Panel);
            this.MainRecStartTab.Controls.Add(this.RTR51_RegInfo_panel);
            this.MainRecStartTab.Controls.Add(this.Base_01_Panel);
            this.MainRecStartTab.Controls.Add(this.TR5_01_Panel);
            this.MainRecStartTab.Controls.Add(this.RecModeGroupBox);
            this.MainRecStartTab.Controls.Add(this.RecIntvlGroupBox);
            this.MainRecStartTab.Controls.Add(this.RecStartKindGroupBox);
            this.MainRecStartTab.Controls.Add(this.Base_RVR52_Panel);
            this.MainRecStartTab.ForeColor = System.Drawing.SystemColors.WindowText;
            this.MainRecStartTab.Name = "MainRecStartTab";
            // 
            // TR5xi_panel
            // 
            this.TR5xi_panel.Controls.Add(this.groupBox2);
            this.TR5xi_panel.Controls.Add(this.groupBox3);
            resources.ApplyResources(this.TR5xi_panel, "TR5xi_panel");
            this.TR5xi_panel.Name = "TR5xi_panel";
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButton1);
            this.groupBox2.Controls.Add(this.radioButton2);
            this.groupBox2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.groupBox2, "groupBox2");
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.TabStop = false;
            // 
            // radioButton1
            // 
            this.radioButton1.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.radioButton1, "radioButton1");
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.TabStop = true;
            this.radioButton1.UseVisualStyleBackColor = true;
            // 
            // radioButton2
            // 
            this.radioButton2.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.radioButton2, "radioButton2");
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.TabStop = true;
            this.radioButton2.UseVisualStyleBackColor = true;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.IrDAEnable_radioButton);
            this.groupBox3.Controls.Add(this.IrDADisable_radioButton);
            this.groupBox3.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.groupBox3, "groupBox3");
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.TabStop = false;
            // 
            // IrDAEnable_radioButton
            // 
            resources.ApplyResources(this.IrDAEnable_radioButton, "IrDAEnable_radioButton");
            this.IrDAEnable_radioButton.ForeColor = System.Drawing.SystemColors.WindowText;
            this.IrDAEnable_radioButton.Name = "IrDAEnable_radioButton";
            this.IrDAEnable_radioButton.UseVisualStyleBackColor = true;
            // 
            // IrDADisable_radioButton
            // 
            resources.ApplyResources(this.IrDADisable_radioButton, "IrDADisable_radioButton");
            this.IrDADisable_radioButton.Checked = true;
            this.IrDADisable_radioButton.ForeColor = System.Drawing.SystemColors.WindowText;
            this.IrDADisable_radioButton.Name = "IrDADisable_radioButton";
            this.IrDADisable_radioButton.TabStop = true;
            this.IrDADisable_radioButton.UseVisualStyleBackColor = true;
            // 
            // Base_03_Panel
            // 
            resources.ApplyResources(this.Base_03_Panel, "Base_03_Panel");
            this.Base_03_Panel.Name = "Base_03_Panel";
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.AllRecStDetailSettings);
            this.panel2.Controls.Add(this.AllRecStStopBtn);
            this.panel2.Controls.Add(this.AllRecStartBtn);
            this.panel2.Controls.Add(this.AllRecStGetSettingsBtn);
            this.panel2.Controls.Add(this.AllRecStartHelpBtn);
            this.panel2.Controls.Add(this.Base_RecStartBtn_Panel);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // AllRecStDetailSettings
            // 
            this.AllRecStDetailSettings.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.AllRecStDetailSettings, "AllRecStDetailSettings");
            this.AllRecStDetailSettings.Name = "AllRecStDetailSettings";
            this.AllRecStDetailSettings.UseVisualStyleBackColor = false;
            this.AllRecStDetailSettings.Click += new System.EventHandler(this.AllRecStDetailSettings_Click);
            // 
            // AllRecStStopBtn
            // 
            this.AllRecStStopBtn.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.AllRecStStopBtn, "AllRecStStopBtn");
            this.AllRecStStopBtn.Name = "AllRecStStopBtn";
            this.AllRecStStopBtn.UseVisualStyleBackColor = false;
            this.AllRecStStopBtn.Click += new System.EventHandler(this.AllRecStStopBtn_Click);
            // 
            // AllRecStartBtn
            // 
            this.AllRecStartBtn.BackColor = System.Drawing.Color.LightSeaGreen;
            resources.ApplyResources(this.AllRecStartBtn, "AllRecStartBtn");
            this.AllRecStartBtn.Name = "AllRecStartBtn";
            this.AllRecStartBtn.UseVisualStyleBackColor = false;
            this.AllRecStartBtn.Click += new System.EventHandler(this.AllRecStartBtn_Click);
            // 
            // AllRecStGetSettingsBtn
            // 
            this.AllRecStGetSettingsBtn.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.AllRecStGetSettingsBtn, "AllRecStGetSettingsBtn");
            this.AllRecStGetSettingsBtn.Name = "AllRecStGetSettingsBtn";
            this.AllRecStGetSettingsBtn.UseVisualStyleBackColor = false;
            this.AllRecStGetSettingsBtn.Click += new System.EventHandler(this.AllRecStGetSettingsBtn_Click);
            // 
            // AllRecStartHelpBtn
            // 
            this.AllRecStartHelpBtn.BackColor = System.Drawing.Color.LightGray;
            resources.ApplyResources(this.AllRecStartHelpBtn, "AllRecStartHelpBtn");
            this.AllRecStartHelpBtn.Name = "AllRecStartHelpBtn";
            this.AllRecStartHelpBtn.UseVisualStyleBackColor = false;
            this.AllRecStartHelpBtn.Click += new System.EventHandler(this.AllRecStartHelpBtn_Click);
            // 
            // Base_RecStartBtn_Panel
            // 
            resources.ApplyResources(this.Base_RecStartBtn_Panel, "Base_RecStartBtn_Panel");
            this.Base_RecStartBtn_Panel.Name = "Base_RecStartBtn_Panel";
            // 
            // TR55i_Unit_Panel
            // 
            this.TR55i_Unit_Panel.Controls.Add(this.Unit_GroupBox);
            resources.ApplyResources(this.TR55i_Unit_Panel, "TR55i_Unit_Panel");
            this.TR55i_Unit_Panel.Name = "TR55i_Unit_Panel";
            // 
            // Unit_GroupBox
            // 
            this.Unit_GroupBox.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.Unit_GroupBox, "Unit_GroupBox");
            this.Unit_GroupBox.Name = "Unit_GroupBox";
            this.Unit_GroupBox.TabStop = false;
            // 
            // Base_02_Panel
            // 
            resources.ApplyResources(this.Base_02_Panel, "Base_02_Panel");
            this.Base_02_Panel.Name = "Base_02_Panel";
            // 
            // RVR52_Unit_panel
            // 
            this.RVR52_Unit_panel.Controls.Add(this.MeasureGroupBox);
            resources.ApplyResources(this.RVR52_Unit_panel, "RVR52_Unit_panel");
            this.RVR52_Unit_panel.Name = "RVR52_Unit_panel";
            // 
            // MeasureGroupBox
            // 
            this.MeasureGroupBox.Controls.Add(this.label2);
            this.MeasureGroupBox.Controls.Add(this.PLSLabel);
            this.MeasureGroupBox.Controls.Add(this.VLTLabel);
            this.MeasureGroupBox.Controls.Add(this.AvrRadioButton);
            this.MeasureGroupBox.Controls.Add(this.UpPLSRadioButton);
            this.MeasureGroupBox.Controls.Add(this.ImVoltRadioButton);
            this.MeasureGroupBox.Controls.Add(this.RVR52Unit_checkBox);
            this.MeasureGroupBox.Controls.Add(this.DownPLSRadioButton);
            this.MeasureGroupBox.Controls.Add(this.EventRadioButton);
            this.MeasureGroupBox.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.MeasureGroupBox, "MeasureGroupBox");
            this.MeasureGroupBox.Name = "MeasureGroupBox";
            this.MeasureGroupBox.TabStop = false;
            // 
            // label2
            // 
            this.label2.BackColor = System.Drawing.SystemColors.ActiveCaption;
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.label2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.label2, "label2");
            this.label2.Name = "label2";
            // 
            // PLSLabel
            // 
            resources.ApplyResources(this.PLSLabel, "PLSLabel");
            this.PLSLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.PLSLabel.Name = "PLSLabel";
            // 
            // VLTLabel
            // 
            resources.ApplyResources(this.VLTLabel, "VLTLabel");
            this.VLTLabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.VLTLabel.Name = "VLTLabel";
            // 
            // AvrRadioButton
            // 
            this.AvrRadioButton.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.AvrRadioButton, "AvrRadioButton");
            this.AvrRadioButton.Name = "AvrRadioButton";
            this.AvrRadioButton.TabStop = true;
            this.AvrRadioButton.UseVisualStyleBackColor = true;
            this.AvrRadioButton.CheckedChanged += new System.EventHandler(this.AvrRadioButton_CheckedChanged);
            // 
            // UpPLSRadioButton
            // 
            this.UpPLSRadioButton.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.UpPLSRadioButton, "UpPLSRadioButton");
            this.UpPLSRadioButton.Name = "UpPLSRadioButton";
            this.UpPLSRadioButton.TabStop = true;
            this.UpPLSRadioButton.UseVisualStyleBackColor = true;
            this.UpPLSRadioButton.CheckedChanged += new System.EventHandler(this.UpPLSRadioButton_CheckedChanged);
            // 
            // ImVoltRadioButton
            // 
            this.ImVoltRadioButton.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.ImVoltRadioButton, "ImVoltRadioButton");
            this.ImVoltRadioButton.Name = "ImVoltRadioButton";
            this.ImVoltRadioButton.TabStop = true;
            this.ImVoltRadioButton.UseVisualStyleBackColor = true;
            this.ImVoltRadioButton.CheckedChanged += new System.EventHandler(this.ImVoltRadioButton_CheckedChanged);
            // 
            // RVR52Unit_checkBox
            // 
            resources.ApplyResources(this.RVR52Unit_checkBox, "RVR52Unit_checkBox");
            this.RVR52Unit_checkBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.RVR52Unit_checkBox.Name = "RVR52Unit_checkBox";
            this.RVR52Unit_checkBox.UseVisualStyleBackColor = true;
            this.RVR52Unit_checkBox.CheckedChanged += new System.EventHandler(this.RVR52Unit_checkBox_CheckedChanged);
            // 
            // DownPLSRadioButton
            // 
            this.DownPLSRadioButton.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.DownPLSRadioButton, "DownPLSRadioButton");
            this.DownPLSRadioButton.Name = "DownPLSRadioButton";
            this.DownPLSRadioButton.TabStop = true;
            this.DownPLSRadioButton.UseVisualStyleBackColor = true;
            this.DownPLSRadioButton.CheckedChanged += new System.EventHandler(this.DownPLSRadioButton_CheckedChanged);
            // 
            // EventRadioButton
            // 
            this.EventRadioButton.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.EventRadioButton, "EventRadioButton");
            this.EventRadioButton.Name = "EventRadioButton";
            this.EventRadioButton.TabStop = true;
            this.EventRadioButton.UseVisualStyleBackColor = true;
            this.EventRadioButton.CheckedChanged += new System.EventHandler(this.EventRadioButton_CheckedChanged);
            // 
            // TR5S_01_Panel
            // 
            this.TR5S_01_Panel.Controls.Add(this.UnitNamgeGroupBox);
            this.TR5S_01_Panel.Controls.Add(this.ChNameGroupBox);
            resources.ApplyResources(this.TR5S_01_Panel, "TR5S_01_Panel");
            this.TR5S_01_Panel.Name = "TR5S_01_Panel";
            // 
            // UnitNamgeGroupBox
            // 
            this.UnitNamgeGroupBox.Controls.Add(this.FahUnitTR5SRadioBtn);
            this.UnitNamgeGroupBox.Controls.Add(this.CelUnitTR5SRadioBtn);
            this.UnitNamgeGroupBox.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.UnitNamgeGroupBox, "UnitNamgeGroupBox");
            this.UnitNamgeGroupBox.Name = "UnitNamgeGroupBox";
            this.UnitNamgeGroupBox.TabStop = false;
            // 
            // FahUnitTR5SRadioBtn
            // 
            this.FahUnitTR5SRadioBtn.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.FahUnitTR5SRadioBtn, "FahUnitTR5SRadioBtn");
            this.FahUnitTR5SRadioBtn.Name = "FahUnitTR5SRadioBtn";
            this.FahUnitTR5SRadioBtn.TabStop = true;
            this.FahUnitTR5SRadioBtn.UseVisualStyleBackColor = true;
            // 
            // CelUnitTR5SRadioBtn
            // 
            this.CelUnitTR5SRadioBtn.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.CelUnitTR5SRadioBtn, "CelUnitTR5SRadioBtn");
            this.CelUnitTR5SRadioBtn.Name = "CelUnitTR5SRadioBtn";
            this.CelUnitTR5SRadioBtn.TabStop = true;
            this.CelUnitTR5SRadioBtn.UseVisualStyleBackColor = true;
            // 
            // ChNameGroupBox
            // 
            this.ChNameGroupBox.Controls.Add(this.ChNameTextBox);
            this.ChNameGroupBox.Controls.Add(this.ChNameCheckBox);
            this.ChNameGroupBox.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.ChNameGroupBox, "ChNameGroupBox");
            this.ChNameGroupBox.Name = "ChNameGroupBox";
            this.ChNameGroupBox.TabStop = false;
            // 
            // ChNameTextBox
            // 
            resources.ApplyResources(this.ChNameTextBox, "ChNameTextBox");
            this.ChNameTextBox.Name = "ChNameTextBox";
            // 
            // ChNameCheckBox
            // 
            this.ChNameCheckBox.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.ChNameCheckBox, "ChNameCheckBox");
            this.ChNameCheckBox.Name = "ChNameCheckBox";
            this.ChNameCheckBox.CheckedChanged += new System.EventHandler(this.ChNameCheckBox_CheckedChanged);
            // 
            // RTR51_RegInfo_panel
            // 
            this.RTR51_RegInfo_panel.Controls.Add(this.RemoteRegInfoGroupBox);
            resources.ApplyResources(this.RTR51_RegInfo_panel, "RTR51_RegInfo_panel");
            this.RTR51_RegInfo_panel.Name = "RTR51_RegInfo_panel";
            // 
            // RemoteRegInfoGroupBox
            // 
            this.RemoteRegInfoGroupBox.Controls.Add(this.RegInfoMes_textBox);
            this.RemoteRegInfoGroupBox.Controls.Add(this.RemoteNameText);
            this.RemoteRegInfoGroupBox.Controls.Add(this.RemoteNamelabel);
            this.RemoteRegInfoGroupBox.Controls.Add(this.GroupNamelabel);
            this.RemoteRegInfoGroupBox.Controls.Add(this.GroupNameText);
            this.RemoteRegInfoGroupBox.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.RemoteRegInfoGroupBox, "RemoteRegInfoGroupBox");
            this.RemoteRegInfoGroupBox.Name = "RemoteRegInfoGroupBox";
            this.RemoteRegInfoGroupBox.TabStop = false;
            // 
            // RegInfoMes_textBox
            // 
            this.RegInfoMes_textBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.RegInfoMes_textBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.RegInfoMes_textBox, "RegInfoMes_textBox");
            this.RegInfoMes_textBox.Name = "RegInfoMes_textBox";
            this.RegInfoMes_textBox.ReadOnly = true;
            this.RegInfoMes_textBox.TabStop = false;
            // 
            // RemoteNameText
            // 
            this.RemoteNameText.BackColor = System.Drawing.Color.WhiteSmoke;
            this.RemoteNameText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.RemoteNameText, "RemoteNameText");
            this.RemoteNameText.Name = "RemoteNameText";
            this.RemoteNameText.ReadOnly = true;
            this.RemoteNameText.TabStop = false;
            // 
            // RemoteNamelabel
            // 
            resources.ApplyResources(this.RemoteNamelabel, "RemoteNamelabel");
            this.RemoteNamelabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.RemoteNamelabel.Name = "RemoteNamelabel";
            // 
            // GroupNamelabel
            // 
            resources.ApplyResources(this.GroupNamelabel, "GroupNamelabel");
            this.GroupNamelabel.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.GroupNamelabel.Name = "GroupNamelabel";
            // 
            // GroupNameText
            // 
            this.GroupNameText.BackColor = System.Drawing.Color.WhiteSmoke;
            this.GroupNameText.BorderStyle = System.Windows.Forms.BorderStyle.None;
            resources.ApplyResources(this.GroupNameText, "GroupNameText");
            this.GroupNameText.Name = "GroupNameText";
            this.GroupNameText.ReadOnly = true;
            this.GroupNameText.TabStop = false;
            // 
            // Base_01_Panel
            // 
            resources.ApplyResources(this.Base_01_Panel, "Base_01_Panel");
            this.Base_01_Panel.Name = "Base_01_Panel";
            // 
            // TR5_01_Panel
            // 
            this.TR5_01_Panel.Controls.Add(this.UnitGroup);
            this.TR5_01_Panel.Controls.Add(this.MachiNameGroupBox);
            this.TR5_01_Panel.Controls.Add(this.ChNameGroupBox_TR5);
            resources.ApplyResources(this.TR5_01_Panel, "TR5_01_Panel");
            this.TR5_01_Panel.Name = "TR5_01_Panel";
            // 
            // UnitGroup
            // 
            this.UnitGroup.Controls.Add(this.FahUnitRadioBtn);
            this.UnitGroup.Controls.Add(this.CelUnitRadioBtn);
            this.UnitGroup.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.UnitGroup, "UnitGroup");
            this.UnitGroup.Name = "UnitGroup";
            this.UnitGroup.TabStop = false;
            // 
            // FahUnitRadioBtn
            // 
            this.FahUnitRadioBtn.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.FahUnitRadioBtn, "FahUnitRadioBtn");
            this.FahUnitRadioBtn.Name = "FahUnitRadioBtn";
            this.FahUnitRadioBtn.TabStop = true;
            this.FahUnitRadioBtn.UseVisualStyleBackColor = true;
            // 
            // CelUnitRadioBtn
            // 
            this.CelUnitRadioBtn.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.CelUnitRadioBtn, "CelUnitRadioBtn");
            this.CelUnitRadioBtn.Name = "CelUnitRadioBtn";
            this.CelUnitRadioBtn.TabStop = true;
            this.CelUnitRadioBtn.UseVisualStyleBackColor = true;
            // 
            // MachiNameGroupBox
            // 
            this.MachiNameGroupBox.Controls.Add(this.MachineName_ComboBox);
            this.MachiNameGroupBox.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.MachiNameGroupBox, "MachiNameGroupBox");
            this.MachiNameGroupBox.Name = "MachiNameGroupBox";
            this.MachiNameGroupBox.TabStop = false;
            // 
            // MachineName_ComboBox
            // 
            this.MachineName_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.MachineName_ComboBox, "MachineName_ComboBox");
            this.MachineName_ComboBox.FormattingEnabled = true;
            this.MachineName_ComboBox.Name = "MachineName_ComboBox";
            this.MachineName_ComboBox.SelectedIndexChanged += new System.EventHandler(this.TR5xSelectChange);
            // 
            // ChNameGroupBox_TR5
            // 
            this.ChNameGroupBox_TR5.Controls.Add(this.ChNameTextBox_TR5);
            this.ChNameGroupBox_TR5.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.ChNameGroupBox_TR5, "ChNameGroupBox_TR5");
            this.ChNameGroupBox_TR5.Name = "ChNameGroupBox_TR5";
            this.ChNameGroupBox_TR5.TabStop = false;
            // 
            // ChNameTextBox_TR5
            // 
            resources.ApplyResources(this.ChNameTextBox_TR5, "ChNameTextBox_TR5");
            this.ChNameTextBox_TR5.Name = "ChNameTextBox_TR5";
            // 
            // RecModeGroupBox
            // 
            this.RecModeGroupBox.Controls.Add(this.OneTimeRadioBtn);
            this.RecModeGroupBox.Controls.Add(this.EndlessRadioBtn);
            this.RecModeGroupBox.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.RecModeGroupBox, "RecModeGroupBox");
            this.RecModeGroupBox.Name = "RecModeGroupBox";
            this.RecModeGroupBox.TabStop = false;
            // 
            // OneTimeRadioBtn
            // 
            this.OneTimeRadioBtn.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.OneTimeRadioBtn, "OneTimeRadioBtn");
            this.OneTimeRadioBtn.Name = "OneTimeRadioBtn";
            this.OneTimeRadioBtn.TabStop = true;
            // 
            // EndlessRadioBtn
            // 
            this.EndlessRadioBtn.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.EndlessRadioBtn, "EndlessRadioBtn");
            this.EndlessRadioBtn.Name = "EndlessRadioBtn";
            this.EndlessRadioBtn.TabStop = true;
            // 
            // RecIntvlGroupBox
            // 
            this.RecIntvlGroupBox.Controls.Add(this.RecIntvlComboBox);
            this.RecIntvlGroupBox.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.RecIntvlGroupBox, "RecIntvlGroupBox");
            this.RecIntvlGroupBox.Name = "RecIntvlGroupBox";
            this.RecIntvlGroupBox.TabStop = false;
            // 
            // RecIntvlComboBox
            // 
            this.RecIntvlComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            resources.ApplyResources(this.RecIntvlComboBox, "RecIntvlComboBox");
            this.RecIntvlComboBox.Name = "RecIntvlComboBox";
            // 
            // RecStartKindGroupBox
            // 
            this.RecStartKindGroupBox.Controls.Add(this.StTime_Date);
            this.RecStartKindGroupBox.Controls.Add(this.SokujiRadioBtn);
            this.RecStartKindGroupBox.Controls.Add(this.YoyakuRadioBtn);
            this.RecStartKindGroupBox.Controls.Add(this.DispTimeGroupBox);
            this.RecStartKindGroupBox.Controls.Add(this.EndTimegroupBox);
            this.RecStartKindGroupBox.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.RecStartKindGroupBox, "RecStartKindGroupBox");
            this.RecStartKindGroupBox.Name = "RecStartKindGroupBox";
            this.RecStartKindGroupBox.TabStop = false;
            // 
            // StTime_Date
            // 
            this.StTime_Date.CalendarMonthBackground = System.Drawing.SystemColors.Info;
            this.StTime_Date.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            resources.ApplyResources(this.StTime_Date, "StTime_Date");
            this.StTime_Date.Name = "StTime_Date";
            this.StTime_Date.Value = new System.DateTime(2007, 3, 5, 14, 31, 1, 636);
            // 
            // SokujiRadioBtn
            // 
            this.SokujiRadioBtn.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.SokujiRadioBtn, "SokujiRadioBtn");
            this.SokujiRadioBtn.Name = "SokujiRadioBtn";
            this.SokujiRadioBtn.TabStop = true;
            this.SokujiRadioBtn.CheckedChanged += new System.EventHandler(this.SokujiRadioBtn_CheckedChanged);
            // 
            // YoyakuRadioBtn
            // 
            this.YoyakuRadioBtn.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.YoyakuRadioBtn, "YoyakuRadioBtn");
            this.YoyakuRadioBtn.Name = "YoyakuRadioBtn";
            this.YoyakuRadioBtn.CheckedChanged += new System.EventHandler(this.YoyakuRadioBtn_CheckedChanged);
            // 
            // DispTimeGroupBox
            // 
            this.DispTimeGroupBox.Controls.Add(this.NowTime2TextBox);
            this.DispTimeGroupBox.Controls.Add(this.NowTime1TextBox);
            this.DispTimeGroupBox.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.DispTimeGroupBox, "DispTimeGroupBox");
            this.DispTimeGroupBox.Name = "DispTimeGroupBox";
            this.DispTimeGroupBox.TabStop = false;
            // 
            // NowTime2TextBox
            // 
            this.NowTime2TextBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.NowTime2TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NowTime2TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.NowTime2TextBox, "NowTime2TextBox");
            this.NowTime2TextBox.Name = "NowTime2TextBox";
            this.NowTime2TextBox.ReadOnly = true;
            this.NowTime2TextBox.TabStop = false;
            // 
            // NowTime1TextBox
            // 
            this.NowTime1TextBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.NowTime1TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.NowTime1TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.NowTime1TextBox, "NowTime1TextBox");
            this.NowTime1TextBox.Name = "NowTime1TextBox";
            this.NowTime1TextBox.ReadOnly = true;
            this.NowTime1TextBox.TabStop = false;
            // 
            // EndTimegroupBox
            // 
            this.EndTimegroupBox.Controls.Add(this.EndTime1TextBox);
            this.EndTimegroupBox.Controls.Add(this.EndTime2TextBox);
            this.EndTimegroupBox.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.EndTimegroupBox, "EndTimegroupBox");
            this.EndTimegroupBox.Name = "EndTimegroupBox";
            this.EndTimegroupBox.TabStop = false;
            // 
            // EndTime1TextBox
            // 
            this.EndTime1TextBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.EndTime1TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.EndTime1TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.EndTime1TextBox, "EndTime1TextBox");
            this.EndTime1TextBox.Name = "EndTime1TextBox";
            this.EndTime1TextBox.ReadOnly = true;
            this.EndTime1TextBox.TabStop = false;
            // 
            // EndTime2TextBox
            // 
            this.EndTime2TextBox.BackColor = System.Drawing.Color.WhiteSmoke;
            this.EndTime2TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.EndTime2TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.EndTime2TextBox, "EndTime2TextBox");
            this.EndTime2TextBox.Name = "EndTime2TextBox";
            this.EndTime2TextBox.ReadOnly = true;
            this.EndTime2TextBox.TabStop = false;
            // 
            // Base_RVR52_Panel
            // 
            resources.ApplyResources(this.Base_RVR52_Panel, "Base_RVR52_Panel");
            this.Base_RVR52_Panel.Name = "Base_RVR52_Panel";
            // 
            // MainTab1
            // 
            this.MainTab1.Controls.Add(this.MainGetRecDataTab);
            this.MainTab1.Controls.Add(this.MainRecStartTab);
            this.MainTab1.Cursor = System.Windows.Forms.Cursors.Default;
            this.MainTab1.HotTrack = true;
            this.MainTab1.ImageList = this.TabImageList;
            resources.ApplyResources(this.MainTab1, "MainTab1");
            this.MainTab1.Name = "MainTab1";
            this.MainTab1.SelectedIndex = 0;
            this.MainTab1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.OnMouseDown);
            // 
            // TabImageList
            // 
            this.TabImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("TabImageList.ImageStream")));
            this.TabImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.TabImageList.Images.SetKeyName(0, "getdata.bmp");
            this.TabImageList.Images.SetKeyName(1, "tab_RecStart.bmp");
            this.TabImageList.Images.SetKeyName(2, "getdata_FENBENOR.bmp");
            this.TabImageList.Images.SetKeyName(3, "tab_RecStart_FENBENOR.bmp");
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            resources.ApplyResources(this.errorProvider1, "errorProvider1");
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.GraphMenuItem,
            this.ComMenuItem,
            this.SettingMenuItem,
            this.HelpMenuItem});
            resources.ApplyResources(this.menuStrip1, "menuStrip1");
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.RenderMode = System.Windows.Forms.ToolStripRenderMode.Professional;
            // 
            // GraphMenuItem
            // 
            this.GraphMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.OpenGraph_Menu_Strip,
            this.OpenGraphM_Menu_Strip,
            this.OpenGraphE_Menu_Strip,
            this.toolStripSeparator1,
            this.ExitMenu});
            this.GraphMenuItem.Name = "GraphMenuItem";
            resources.ApplyResources(this.GraphMenuItem, "GraphMenuItem");
            // 
            // OpenGraph_Menu_Strip
            // 
            this.OpenGraph_Menu_Strip.Name = "OpenGraph_Menu_Strip";
            resources.ApplyResources(this.OpenGraph_Menu_Strip, "OpenGraph_Menu_Strip");
            this.OpenGraph_Menu_Strip.Click += new System.EventHandler(this.OnOpenGraph_Menu);
            // 
            // OpenGraphM_Menu_Strip
            // 
            this.OpenGraphM_Menu_Strip.Name = "OpenGraphM_Menu_Strip";
            resources.ApplyResources(this.OpenGraphM_Menu_Strip, "OpenGraphM_Menu_Strip");
            this.OpenGraphM_Menu_Strip.Click += new System.EventHandler(this.OnOpenGraphM_Menu);
            // 
            // OpenGraphE_Menu_Strip
            // 
            this.OpenGraphE_Menu_Strip.Name = "OpenGraphE_Menu_Strip";
            resources.ApplyResources(this.OpenGraphE_Menu_Strip, "OpenGraphE_Menu_Strip");
            this.OpenGraphE_Menu_Strip.Click += new System.EventHandler(this.OnOpenGraphE_Menu);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
            // 
            // ExitMenu
            // 
            this.ExitMenu.Name = "ExitMenu";
            resources.ApplyResources(this.ExitMenu, "ExitMenu");
            this.ExitMenu.Click += new System.EventHandler(this.OnExit_Menu);
            // 
            // ComMenuItem
            // 
            this.ComMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.GetRecData_Menu_Strip,
            this.RecStart_Menu_Strip,
            this.RemoteRegist_Menu_Strip,
            this.toolStripSeparator2,
            this.SetPort_Menu_Strip,
            this.toolStripSeparator3,
            this.Adjustment_Menu_Strip,
            this.ArmSet_Menu_Strip,
            this.LCDDisplay_Menu_Strip,
            this.SensorSet_Menu_Strip,
            this.IrdaSet_IToolStripMenuItem,
            this.toolStripSeparator4,
            this.ChgScale_CToolStripMenuItem});
            this.ComMenuItem.Name = "ComMenuItem";
            resources.ApplyResources(this.ComMenuItem, "ComMenuItem");
            // 
            // GetRecData_Menu_Strip
            // 
            this.GetRecData_Menu_Strip.Name = "GetRecData_Menu_Strip";
            resources.ApplyResources(this.GetRecData_Menu_Strip, "GetRecData_Menu_Strip");
            this.GetRecData_Menu_Strip.Click += new System.EventHandler(this.OnGetRecData_Menu);
            // 
            // RecStart_Menu_Strip
            // 
            this.RecStart_Menu_Strip.Name = "RecStart_Menu_Strip";
            resources.ApplyResources(this.RecStart_Menu_Strip, "RecStart_Menu_Strip");
            this.RecStart_Menu_Strip.Click += new System.EventHandler(this.OnRecStart_Menu);
            // 
            // RemoteRegist_Menu_Strip
            // 
            this.RemoteRegist_Menu_Strip.Name = "RemoteRegist_Menu_Strip";
            resources.ApplyResources(this.RemoteRegist_Menu_Strip, "RemoteRegist_Menu_Strip");
            this.RemoteRegist_Menu_Strip.Click += new System.EventHandler(this.OnRegUnit_Menu);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
            // 
            // SetPort_Menu_Strip
            // 
            this.SetPort_Menu_Strip.Name = "SetPort_Menu_Strip";
            resources.ApplyResources(this.SetPort_Menu_Strip, "SetPort_Menu_Strip");
            this.SetPort_Menu_Strip.Click += new System.EventHandler(this.SetPort_Menu_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
            // 
            // Adjustment_Menu_Strip
            // 
            this.Adjustment_Menu_Strip.Name = "Adjustment_Menu_Strip";
            resources.ApplyResources(this.Adjustment_Menu_Strip, "Adjustment_Menu_Strip");
            this.Adjustment_Menu_Strip.Click += new System.EventHandler(this.OnAdjustmentDlg_Menu);
            // 
            // ArmSet_Menu_Strip
            // 
            this.ArmSet_Menu_Strip.Name = "ArmSet_Menu_Strip";
            resources.ApplyResources(this.ArmSet_Menu_Strip, "ArmSet_Menu_Strip");
            this.ArmSet_Menu_Strip.Click += new System.EventHandler(this.OnArmSet_Menu);
            // 
            // LCDDisplay_Menu_Strip
            // 
            this.LCDDisplay_Menu_Strip.Name = "LCDDisplay_Menu_Strip";
            resources.ApplyResources(this.LCDDisplay_Menu_Strip, "LCDDisplay_Menu_Strip");
            this.LCDDisplay_Menu_Strip.Click += new System.EventHandler(this.OnLCDDispClick);
            // 
            // SensorSet_Menu_Strip
            // 
            this.SensorSet_Menu_Strip.Name = "SensorSet_Menu_Strip";
            resources.ApplyResources(this.SensorSet_Menu_Strip, "SensorSet_Menu_Strip");
            this.SensorSet_Menu_Strip.Click += new System.EventHandler(this.OnSensorSetClick);
            // 
            // IrdaSet_IToolStripMenuItem
            // 
            this.IrdaSet_IToolStripMenuItem.Name = "IrdaSet_IToolStripMenuItem";
            resources.ApplyResources(this.IrdaSet_IToolStripMenuItem, "IrdaSet_IToolStripMenuItem");
            this.IrdaSet_IToolStripMenuItem.Click += new System.EventHandler(this.OnIrdaSet_Menu);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
            // 
            // ChgScale_CToolStripMenuItem
            // 
            this.ChgScale_CToolStripMenuItem.Name = "ChgScale_CToolStripMenuItem";
            resources.ApplyResources(this.ChgScale_CToolStripMenuItem, "ChgScale_CToolStripMenuItem");
            this.ChgScale_CToolStripMenuItem.Click += new System.EventHandler(this.ChgScale_CToolStripMenuItem_Click);
            // 
            // SettingMenuItem
            // 
            this.SettingMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AplSettings_Menu_Strip});
            this.SettingMenuItem.Name = "SettingMenuItem";
            resources.ApplyResources(this.SettingMenuItem, "SettingMenuItem");
            // 
            // AplSettings_Menu_Strip
            // 
            this.AplSettings_Menu_Strip.Name = "AplSettings_Menu_Strip";
            resources.ApplyResources(this.AplSettings_Menu_Strip, "AplSettings_Menu_Strip");
            this.AplSettings_Menu_Strip.Click += new System.EventHandler(this.OnAplSettingsDlg_Menu);
            // 
            // HelpMenuItem
            // 
            this.HelpMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.TopicHelp_Menu_Strip,
            this.VerInfo_Menu_Strip});
            this.HelpMenuItem.Name = "HelpMenuItem";
            resources.ApplyResources(this.HelpMenuItem, "HelpMenuItem");
            // 
            // TopicHelp_Menu_Strip
            // 
            this.TopicHelp_Menu_Strip.Name = "TopicHelp_Menu_Strip";
            resources.ApplyResources(this.TopicHelp_Menu_Strip, "TopicHelp_Menu_Strip");
            this.TopicHelp_Menu_Strip.Click += new System.EventHandler(this.OnTopicHelp_Menu);
            // 
            // VerInfo_Menu_Strip
            // 
            this.VerInfo_Menu_Strip.Name = "VerInfo_Menu_Strip";
            resources.ApplyResources(this.VerInfo_Menu_Strip, "VerInfo_Menu_Strip");
            this.VerInfo_Menu_Strip.Click += new System.EventHandler(this.OnVerInfo_Menu);
            // 
            // Form1
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.MainTab1);
            this.Controls.Add(this.menuStrip1);
            this.MaximizeBox = false;
            this.Name = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.SizeChanged += new System.EventHandler(this.Form1_SizeChanged);
            this.MainGetRecDataTab.ResumeLayout(false);
            this.All_GetData_Btn_panel.ResumeLayout(false);
            this.gDStateGroupBox.ResumeLayout(false);
            this.TotalPulseGroupBox.ResumeLayout(false);
            this.TotalPulseGroupBox.PerformLayout();
            this.GetProgress_groupBox.ResumeLayout(false);
            this.GetProgress_groupBox.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.Check_groupBox.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.MainRecStartTab.ResumeLayout(false);
            this.TR5xi_panel.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.TR55i_Unit_Panel.ResumeLayout(false);
            this.RVR52_Unit_panel.ResumeLayout(false);
            this.MeasureGroupBox.ResumeLayout(false);
            this.MeasureGroupBox.PerformLayout();
            this.TR5S_01_Panel.ResumeLayout(false);
            this.UnitNamgeGroupBox.ResumeLayout(false);
            this.ChNameGroupBox.ResumeLayout(false);
            this.ChNameGroupBox.PerformLayout();
            this.RTR51_RegInfo_panel.ResumeLayout(false);
            this.RemoteRegInfoGroupBox.ResumeLayout(false);
            this.RemoteRegInfoGroupBox.PerformLayout();
            this.TR5_01_Panel.ResumeLayout(false);
            this.UnitGroup.ResumeLayout(false);
            this.UnitGroup.PerformLayout();
            this.MachiNameGroupBox.ResumeLayout(false);
            this.ChNameGroupBox_TR5.ResumeLayout(false);
            this.ChNameGroupBox_TR5.PerformLayout();
            this.RecModeGroupBox.ResumeLayout(false);
            this.RecIntvlGroupBox.ResumeLayout(false);
            this.RecStartKindGroupBox.ResumeLayout(false);
            this.DispTimeGroupBox.ResumeLayout(false);
            this.DispTimeGroupBox.PerformLayout();
            this.EndTimegroupBox.ResumeLayout(false);
            this.EndTimegroupBox.PerformLayout();
            this.MainTab1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion

        private void OnOpenGraph_Menu(object sender, EventArgs e)
        {
            // The three graph menu handlers differ only in the GraphState they pass to
            // GraphExe.GraphOpen.
            GraphExe.GraphOpen(GraphState.ThermoGraph);
        }

        private void OnOpenGraphM_Menu(object sender, System.EventArgs e)
        {
            GraphExe.GraphOpen(GraphState.MultiScaleGraph);
        }

        private void OnOpenGraphE_Menu(object sender, System.EventArgs e)
        {
            GraphExe.GraphOpen(GraphState.EventViewer);
        }

        private void OnExit_Menu(object sender, System.EventArgs e)
        {
            // アプリケーションを終了する
            Application.Exit();
        }

        private void OnGetRecData_Menu(object sender, System.EventArgs e)
        {
            // Index 0 is MainGetRecDataTab and index 1 is MainRecStartTab, in the order
            // InitializeComponent adds them to MainTab1.
            MainTab1.SelectedIndex = 0;
        }

        private void OnRecStart_Menu(object sender, System.EventArgs e)
        {
            MainTab1.SelectedIndex = 1;
        }

        private void OnRegUnit_Menu(object sender, System.EventArgs e)
        {
            // Builds the path of a program beside this assembly's first module, using the file
            // name from the MACHINE_REGNAME resource.
            string currentPath = Path.GetDirectoryName(System.Reflection.Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName);
            string execFileName = currentPath + '\\' + MyResources.GetString("MACHINE_REGNAME");

            // Starts it only when PrevInstance reports no running copy under that name, so
            // repeated clicks do not launch duplicates.
            if (!m_prCom.PrevInstance(MyResources.GetString("MACHINE_REGNAME"), null))
            {
                Process.Start(execFileName);
            }
        }

        /* [通信-個別ポート設定]選択時に行われる処理 */
        private void SetPort_Menu_Click(object sender, EventArgs e)
        {
            /* 設定中はポーリングを中断する */
            TR50UPolling tr = TR50UPolling.GetInstance();
            // Polling is paused for the whole modal dialog and resumed after ShowDialog returns.
            // The device dialogs below use the same ResetPolling and SetPolling pair.
            tr.ResetPolling();

            SetComport setLDlg = new SetComport();

            // Hands SetFormDisp to the port dialog as its callback, so the dialog can rebuild the
            // form for a machine kind through the usual thread-safe entry.
            setLDlg.SetDelegate(new SetComport.plFinishDelegate(SetFormDisp));
            setLDlg.ShowDialog();

            // Repaints the form once the modal dialog has closed.
            this.Update();

            tr.SetPolling();
        }

        private void OnAdjustmentDlg_Menu(object sender, EventArgs e)
        {
            TR50UPolling tr = TR50UPolling.GetInstance();
            tr.ResetPolling();

            // CheckArmSettingPosible shows its own error message when it refuses, so the handler
            // just skips the dialog. Polling is resumed either way.
            if (CheckArmSettingPosible() == true)
            {
                AdjustmentDlg adDlg = new AdjustmentDlg();
                adDlg.ShowDialog();

                this.Update();
            }

            tr.SetPolling();
        }

        private void OnArmSet_Menu(object sender, EventArgs e)
        {
            TR50UPolling tr = TR50UPolling.GetInstance();
            tr.ResetPolling();

            if (CheckArmSettingPosible() == true)
            {
                ArmTimeDlg armDlg = new ArmTimeDlg();
                armDlg.ShowDialog();

                this.Update();
            }

            tr.SetPolling();
        }

        private void OnLCDDispClick(object sender, EventArgs e)
        {
            TR50UPolling tr = TR50UPolling.GetInstance();
            tr.ResetPolling();

            // Unlike the neighbouring handlers, no device check runs before this dialog and no
            // repaint follows it.
            LCDDisplayDlg lcdDlg = new LCDDisplayDlg();
            lcdDlg.ShowDialog();

            tr.SetPolling();
        }

        private void OnSensorSetClick(object sender, EventArgs e)
        {
            TR50UPolling tr = TR50UPolling.GetInstance();
            tr.ResetPolling();

            SetSensorDlg setSensorDlg = new SetSensorDlg();
            setSensorDlg.ShowDialog();

            this.Update();

            tr.SetPolling();
        }

        private void OnIrdaSet_Menu(object sender, EventArgs e)
        {
            TR50UPolling tr = TR50UPolling.GetInstance();
            tr.ResetPolling();

            IrdaSettingsDlg irdaSettingsDlg = new IrdaSettingsDlg();
            irdaSettingsDlg.ShowDialog();

            this.Update();

            tr.SetPolling();
        }

        private void ChgScale_CToolStripMenuItem_Click(object sender, EventArgs e)
        {
            TR50UPolling tr = TR50UPolling.GetInstance();
            tr.ResetPolling();

                // If no get-data object exists yet, a TR-55i one is made on demand so
                // CanScaleSettings can be asked even before any machine kind has been applied.
                if (gdClass == null)
                {
                    gdClass = new GetData_TR55i(this);
                }
                if (gdClass.CanScaleSettings() == true)
                {
                    // The same dialog instance is shown each time and is not disposed here.
                    _scaledlg.ShowDialog();
                    this.Update();
                }

                tr.SetPolling();
        }
        
        private void OnAplSettingsDlg_Menu(object sender, System.EventArgs e)
        {
            // Application settings do not talk to the device, so polling is not paused here.
            AplSettingsDlg aplSettingsDlg = new AplSettingsDlg();
            aplSettingsDlg.ShowDialog();
        }

        private void OnTopicHelp_Menu(object sender, System.EventArgs e)
        {
            // A help window for the general topic; AllGetDataHelp_Click passes the GetData.htm
            // topic and true instead.
            MyHelpChm usrMan = new MyHelpChm("", false);
        }

        private void OnVerInfo_Menu(object sender, System.EventArgs e)
        {
            AboutDlg abtDlg = new AboutDlg();
            abtDlg.ShowDialog();
        }

        /* 機器の種類に応じたメニューの使用可否を設定する */
        private void SetControlState_Menu()
        {
            // The checks run from top to bottom and the first match wins. The series test comes
            // from com, while the kind tests read selectMInfo. TR5xS and TR5xi share Menu_TR5xi.
            // With no match the menu state is left as it was.
            MenuBase menu = null;

            MachineKind series = com.GetSeriesCode();
            ComMachineKind comKind = selectMInfo.sComMachineKind_prp;

            if (series == MachineKind.TR5x)                menu = new Menu_TR5xOld(this);
            else if (ComBaseFunc.IsRVR5Kind(comKind))      menu = new Menu_RVR52x(this);
            else if (ComBaseFunc.IsRTR53Kind(comKind))     menu = new Menu_RTR53(this);
            else if (ComBaseFunc.IsRTR51_52Kind(comKind))  menu = new Menu_RTR5x(this);
            else if ((ComBaseFunc.IsTR5xSKind(comKind)) || (ComBaseFunc.IsTR5xiKind(comKind)))
                                                           menu = new Menu_TR5xi(this);
            else if (ComBaseFunc.IsTR55iKind(comKind))     menu = new Menu_TR55i(this);

            if (menu != null)                              menu.SetControlState_Menu();
        }

        /// <summary>
        /// Has the signature of MakeFileInvoke, so a file-writing call can be passed around or
        /// invoked as a delegate.
        /// </summary>
        private delegate bool MakeFileDelegate(MakeFileBase mk, int fNum);

        /// <summary>
        /// Lets SetFormDisp call itself again on the UI thread through Invoke.
        /// </summary>
        private delegate void SetTextCallBack(ComMachineKind comMKind);
        /// <summary>
        /// Lets ShowMyMes call itself again on the UI thread.
        /// </summary>
        private delegate void SetShowCallback();

        /*****************************/
        /* Windows メッセージを拾う  */
        /*****************************/
        protected override void WndProc(ref System.Windows.Forms.Message m)
        {

            if (m.Msg == 0x0112)// WM_SYSCOMMAND: メニューのイベント通知が来たら
            {
                // 送られてきたイベントが【閉じる】かをチェック
                if (m.WParam.ToInt32() == 61536)
                {
                    // コントロールが通信中なら何もしない
                    if (m_comCnt_GetData.ComFlag == true)
                    {
                        // Returning here skips base.WndProc, so the close command is dropped while
                        // either transfer is busy and the window cannot close in the middle of a
                        // transfer.
                        return;
                    }
                    else if (m_comCnt_RecStart.ComFlag == true)
                    {
                        return;
                    }
                }
            }
            else if (m.Msg == 0x0010) // WM_CLOSE
            {
                // The TR50U2 start flag is cleared before the message loop is ended. base.WndProc
                // still runs for this message afterwards.
                if (_tr50U2State != null)
                {
                    _tr50U2State.SetComStartFlag(false);
                }

                System.Windows.Forms.Application.ExitThread();
                System.Windows.Forms.Application.Exit();
            }
            else if (m.Msg == 0x1401)
            {
                // WParam carries a device code. The letters Q, P and R mean TR51A. Each Def_..._HW
                // pair maps to the first kind of its pair, so a TR52S code also gives TR51S. Any
                // other value is cast to ushort and passed to RetComMKindFromDevice.
                ComMachineKind comKind = ComMachineKind.NoCode;

                oemInfo.GetDateFmtID();
                if (m.WParam.ToInt32() == 'Q' || m.WParam.ToInt32() == 'P' || m.WParam.ToInt32() == 'R') comKind = ComMachineKind.TR51A;
                else if (m.WParam.ToInt32() == dDef_Common.Def_TR51S_HW || m.WParam.ToInt32() == dDef_Common.Def_TR52S_HW)  comKind = ComMachineKind.TR51S;
                else if (m.WParam.ToInt32() == dDef_Common.Def_TR51i_HW || m.WParam.ToInt32() == dDef_Common.Def_TR52i_HW)  comKind = ComMachineKind.TR51i;
                else if (m.WParam.ToInt32() == dDef_Common.Def_RTR51_HW || m.WParam.ToInt32() == dDef_Common.Def_RTR52_HW)  comKind = ComMachineKind.RTR51;
                else if (m.WParam.ToInt32() == dDef_Common.Def_RTR53_HW)  comKind = ComMachineKind.RTR53;
                else if (m.WParam.ToInt32() == dDef_Common.Def_RVR52_HW)  comKind = ComMachineKind.RVR52;
                else                                         comKind = ComBaseFunc.RetComMKindFromDevice((ushort)m.WParam.ToInt32());

                // A code that maps to NoCode is ignored, leaving the current kind and display
                // unchanged.
                if (comKind != ComMachineKind.NoCode)
                {
                    selectMInfo.sComMachineKind_prp = comKind;
                    SetFormDisp(comKind);
                }
            }
            else if ((m.Msg == m_prCom.MyRegisterWindowMessage("StartID")) || (m.Msg == m_prCom.MyRegisterWindowMessage("EndID")))
            {
            }
            else if (m.Msg == m_prCom.MyRegisterWindowMessage("PrStartID"))
            {
                /* ポーリング開始 */
                tr50Upl.PrStopFlag_prp = false;

                // Only the resident instance on a TR50U2 port reacts. Once GetPortNum reports a
                // port number above zero, the existing state object clears its start flag and
                // calls OpenOnlySCom.
                if ((IsRegisdentModule() == true) && (selectMInfo.sComPortKind_prp == ComPortKind.TR50U2))
                {
                    MyComBase usb = new MyComBase();
                    // Stores the rate 19200 in the bRate field.
                    bRate = 19200;
                    RegComportInfo portInfo = new RegComportInfo();
                    portnum = portInfo.GetPortNum();

                    if (portnum > 0)
                    {
                        if (_tr50U2State != null)
                        {
                            _tr50U2State.SetComStartFlag(false);
                            _tr50U2State.OpenOnlySCom();
                        }
                    }
                }
            }
            else if (m.Msg == m_prCom.MyRegisterWindowMessage("PrStopID"))
            {
                /* ポーリング停止 */
                tr50Upl.PrStopFlag_prp = true;

                // Mirrors PrStartID: the stop flag on tr50Upl is set for every instance, but only
                // a resident TR50U2 instance with a state object sets its start flag and calls
                // CloseOnlySCom.
                if ((IsRegisdentModule() == true) && (selectMInfo.sComPortKind_prp == ComPortKind.TR50U2) &&
                     (_tr50U2State != null))
                {
                    _tr50U2State.SetComStartFlag(true);
                    _tr50U2State.CloseOnlySCom();
                }
            }
            else if (m.Msg == 0x5401)
            {
                // This message runs the same data fetch as the get-data button.
                GetDataBtnAll_ClickImp();
            }
            else if (m.Msg == WM_DEVICECHANGE)
            {
                // Device changes matter only to the resident instance, the one that registered for
                // notifications in Form1_Load.
                if (IsRegisdentModule() == true)
                {
                    if (m.WParam.ToInt32() == DBT_DEVICEARRIVAL)
                    {
                        // On arrival the USB check runs again, and it creates or reinitialises the
                        // TR50U2 state object.
                        SetConnectUSBInfo();
                    }
                    else if (m.WParam.ToInt32() == DBT_DEVICEQUERYREMOVE || m.WParam.ToInt32() == DBT_DEVICEREMOVECOMPLETE)
                    {
                        if (_tr50U2State != null)
                        {
                            // On removal the state thread is ended and the reference dropped, so
                            // the next arrival builds a fresh TR50U2State.
                            _tr50U2State.EndThread();
                            _tr50U2State = null;
                        }
                    }
                }
            }
            else if (m.Msg == 0x1402)
            {
                oemInfo.GetDateFmtID();
                // Unlike message 0x1401, WParam is cast straight to ComMachineKind without any
                // mapping, and even NoCode is applied.
                selectMInfo.sComMachineKind_prp = (ComMachineKind)(m.WParam.ToInt32());
                SetFormDisp(selectMInfo.sComMachineKind_prp);
            }

            // Every branch except the swallowed close command falls through to the default
            // handler.
            base.WndProc(ref m);
        }

        /* 常駐モジュールとして起動されているか */
        public static bool IsRegisdentModule()
        {
            // Any value other than 1 (Main uses 1000 for argument launches) counts as not
            // resident.
            if (MessageIDCount != 1)
            {
                return false;
            }

            return true;
        }

        /*******************************************/
        /* 自作分のもの                            */
        /*******************************************/
        /* \\CreateClass */
        private void CreateCurltureInfo()
        {
            oemInfo.GetLangString();
            // The CultureInfo constructor throws for a name it does not know, so GetLangString has
            // to return a valid culture name.
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(oemInfo.GetLangString());
        }

        private void CreateGetDataClass()
        {
            ComMachineKind comKind = selectMInfo.sComMachineKind_prp;

            // A base object is made only when the field is empty, but the chain below replaces it
            // in every case, so the result depends only on the kind. For example, an RTR5x-series
            // kind that matches none of the TR5x tests gets GetData_RTR5.
            if (gdClass == null)
            {
                gdClass = new GetDataBase(this);
            }
            if (ComBaseFunc.GetSeriesCode(comKind) == MachineKind.TR5x)
            {
                gdClass = new GetData_TR5xOld(this);
            }
            else if (ComBaseFunc.IsTR5xSKind(comKind))
            {
                gdClass = new GetData_TR5xS(this);
            }
            else if (ComBaseFunc.IsTR5xiKind(comKind))
            {
                gdClass = new GetData_TR5xi(this);
            }else if(ComBaseFunc.IsTR55iKind(comKind))
            {
                gdClass = new GetData_TR55i(this);
            }
            else if (ComBaseFunc.GetSeriesCode(comKind) == MachineKind.RTR5x)
            {
                gdClass = new GetData_RTR5(this);
            }
            else
            {
                gdClass = new GetDataBase(this);
            }
        }

        private void CreateRecStartClass()
        {
            ComMachineKind comKind = selectMInfo.sComMachineKind_prp;

            if (stClass == null)
            {
                stClass = new RecStartBase(this);
            }

            // RVR5 is tested before RTR5, and TR5xS shares the TR5xi detail object. These
            // constructors receive detail objects that SetFormDisp_Thread must create first.
            if (ComBaseFunc.IsTR5xOldKind(comKind))
            {
                stClass = new RecStart_TR5xOld(this);
            }
            else if (ComBaseFunc.IsRVR5Kind(comKind))
            {
                stClass = new RecStart_RVR5(this,_stInfo_RTR5_Detail);
            }
            else if (ComBaseFunc.IsRTR5Kind(comKind))
            {
                stClass = new RecStart_RTR5(this,_stInfo_RTR5_Detail);
            }
            else if (ComBaseFunc.IsTR55iKind(comKind))
            {
                stClass = new RecStart_TR55i(this,null,_stInfo_TR55i_Base);
            }
            else if (ComBaseFunc.IsTR5xiKind(comKind))
            {
                stClass = new RecStart_TR5xi(this,_stInfo_TR5xi_Detail);
            }
            else if (ComBaseFunc.IsTR5xSKind(comKind))
            {
                stClass = new RecStart_TR5xNew(this,_stInfo_TR5xi_Detail);
            }
            else
            {
                stClass = new RecStartBase(this);
            }
        }

        private void CreateRecStopClass()
        {
            ComMachineKind comKind = selectMInfo.sComMachineKind_prp;

            if (stopClass == null)
            {
                stopClass = new RecStopBase();
            }

            // Only the old TR5x kinds get a dedicated stop class; every other kind uses
            // RecStopBase.
            if (ComBaseFunc.IsTR5xOldKind(comKind))
            {
                stopClass = new RecStop_TR5xOld();
            }
            else
            {
                stopClass = new RecStopBase();
            }
        }

        private void CreateRecStartHelpClass()
        {
            ComMachineKind comKind = selectMInfo.sComMachineKind_prp;

            // Every kind gets a new RecStartHelpBase.
            sthelpClass = new RecStartHelpBase();
        }

        private void CreatGetSettingsClass()
        {
            ComMachineKind comKind = selectMInfo.sComMachineKind_prp;

            if (gtstClass == null)
            {
                gtstClass = new GetSettingsBase(this);
            }

            // RTR53 shares the RTR5 settings reader, TR5xi and TR5xS share GetSettings_TR5xNew,
            // and TR55i gets the shared TR55i base info.
            if (ComBaseFunc.IsTR5xOldKind(comKind))
            {
                gtstClass = new GetSettings_TR5xOld(this);
            }
            else if (ComBaseFunc.IsRTR5Kind(comKind)||ComBaseFunc.IsRTR53Kind(comKind))
            {
                gtstClass = new GetSettings_RTR5(this);
            }
            else if (ComBaseFunc.IsRVR5Kind(comKind))
            {
                gtstClass = new GetSettings_RVR5(this);
            }
            else if (ComBaseFunc.IsTR5xiKind(comKind)||ComBaseFunc.IsTR5xSKind(comKind))
            {
                gtstClass = new GetSettings_TR5xNew(this);
            }else if(ComBaseFunc.IsTR55iKind(comKind))
            {
                gtstClass = new GetSettings_TR55i(this,_stInfo_TR55i_Base);
            }
            else
            {
                gtstClass = new GetSettingsBase(this);
            }
        }

        private void CreateDispFormClass(ComMachineKind m)
        {
            ComMachineKind comKind = m;

            // Kinds that come in pairs share one display class. In the default case only kinds
            // that IsTR55iKind accepts get a new object.
            switch (comKind)
            {
                case ComMachineKind.TR51:
                    dispformClass = new DispForm_TR51(this);
                    break;
                case ComMachineKind.TR51A:
                    dispformClass = new DispForm_TR51A(this);
                    break;

                case ComMachineKind.TR52:
                    dispformClass = new DispForm_TR52(this);
                    break;

                case ComMachineKind.TR51S:
                case ComMachineKind.TR52S:
                    dispformClass = new DispForm_TR5xS(this);
                    break;

                case ComMachineKind.RTR51:
                    dispformClass = new DispForm_RTR51(this);
                    break;

                case ComMachineKind.RTR52:
                case ComMachineKind.RTR52PT:
                    dispformClass = new DispForm_RTR52(this);
                    break;

                case ComMachineKind.RTR53:
                case ComMachineKind.RTR53A:
                    dispformClass = new DispForm_RTR53(this);
                    break;
                case ComMachineKind.RVR52:
                case ComMachineKind.RVR52A:
                    dispformClass = new DispForm_RVR52(this);
                    break;

                case ComMachineKind.TR51i:
                case ComMachineKind.TR52i:
                    dispformClass = new DispForm_TR5xi(this);
                    break;
                case ComMachineKind.Dummy:
                    dispformClass = new DispForm_Dummy(this);
                    break;
                default:
                    /* TR-55i系は IsTR55iKind(comKind) で判定する */
                    if(ComBaseFunc.IsTR55iKind(m)){
                        dispformClass = new DispForm_TR55i(this);
                    }
                    break;
            }

            /* Classが作られなかった場合 */
            if (dispformClass == null)
            {
                // dispformClass is not cleared before the switch, so a kind that matches nothing
                // keeps the previous display object. This fallback applies only while no display
                // object has existed yet.
                dispformClass = new DispFormBase(this);
            }

            /* 初期表示する */
            dispformClass.SetFormDisp();
        }

        private void CreateScaleDlg()
        {
            _scaledlg = new SetScaleDlg(_scaleSettings);
        }

        private void CreateStartDetailBaseData()
        {
            // Each detail object is created only while its field is null, so later SetFormDisp
            // calls keep the same objects. AllRecStDetailSettings_Click may swap the TR55i base
            // for the one its dialog returns.
            if (_stInfo_TR55i_Base == null)
            {
                _stInfo_TR55i_Base = new RecStartInfo_TR55i_Base();
                _stInfo_TR55i_Base.TR55i_StDetailData = new RecStartDetail_TR55i_BaseData();

            }
            if (_stInfo_RTR5_Detail == null)
            {
                _stInfo_RTR5_Detail = new RecStartDetail_RTR5(this);
            }
            if (_stInfo_TR5xi_Detail == null)
            {
                _stInfo_TR5xi_Detail = new RecStartDetail_TR5xi(this);
            }
        }

        private void CreateComCntData()
        {
            // Each busy flag gets the callback that switches its own group of controls, and both
            // start as not busy.
            m_comCnt_GetData = new ComControl(new ComControl.SetBtnControlforCom(SetBtnControlforCom_DataGet));
            m_comCnt_GetData.ComFlag = false;

            m_comCnt_RecStart = new ComControl(new ComControl.SetBtnControlforCom(SetBtnControlforCom_RecStart));
            m_comCnt_RecStart.ComFlag = false;
        }

        /* \\ChangePartsState_01 */
        private void ChangeTabBitmap()
        {
            // Picks images 0 and 1 of TabImageList for the two tabs.
            MainGetRecDataTab.ImageIndex = 0;
            MainRecStartTab.ImageIndex = 1;
        }

        private void ChangeRecStartCombTab_TR5()
        {
            MachineName_ComboBox.Items.Clear();
            MachineName_ComboBox.Items.Add(MyResources.GetString("MachineName_TR51"));
            MachineName_ComboBox.Items.Add(MyResources.GetString("MachineName_TR51A"));
            MachineName_ComboBox.Items.Add(MyResources.GetString("MachineName_TR52"));
        }

        /* \\ChangePartsState_02 */
        private void DispLayOut()
        {
            // Shows the button panels of both tabs for the current series and machine kind.
            DispGetDataBtnPanel();
            DispRecStartBtnPanel();
        }

        /* \\InitProg //コマンドラインからcomKindを入れてサーチボタンを表示非表示 */
        private void SetDisp_FromArg()
        {
            // Dummy is used when no argument was given. Otherwise GetMachineKind_FromString parses
            // the first argument.
            ComMachineKind myKind = ComMachineKind.Dummy;

            if (m_cmd_args.Length > 0)
            {
                myKind = com.GetMachineKind_FromString(m_cmd_args[0]);
            }

            selectMInfo.sComMachineKind_prp = myKind;
            // The port information is set up after the kind is stored, then SetFormDisp builds the
            // objects for that kind.
            selectMInfo.InitComPortInfo();

            SetFormDisp(myKind);
        }

        /* 　　/ChkPanel */

        /* 取得状態ボタンの表示非表示判断 */
        private void DispGetDataBtnPanel()
        {
            MachineKind series = com.GetSeriesCode();

            /* 取得状態パネル */
            All_GetData_Btn_panel.Visible = true;		// [全て表示と非表示部分]パネルの表示

            // The warning-time button shows only for the TR5xS series, and the cancel button is
            // hidden only for the old TR5x series.
            AllWarnTimeBtn.Visible = ((series == MachineKind.TR5xS) ? true : false);
            AllGetDataCancelBtn.Visible = (series == MachineKind.TR5x ? false : true);
        }

        /* 　　　　　/State */
        private void SetDispGetDataConditionState(bool dispFlag)
        {
            /* 取得条件相対の使用可能、使用不可設定 */
            GetTimeTextBox.Enabled = dispFlag;
            // Enables or disables the hour or day entry box and its unit label together.
            GetTimelabalTextBox.Enabled = dispFlag;
        }

        /* 　　　　　　　　/Vis */
        private void SetDispGetDataConditionVisibleState(bool dispFlag)
        {
            // The entry fields and the all-data label are shown in turn: true shows the box, its
            // unit and the hour and day radios, while false shows only GetAllDataLabel.
            GetTimeTextBox.Visible = dispFlag;
            GetTimelabalTextBox.Visible = dispFlag;
            GetAllDataLabel.Visible = !dispFlag;
            RadioButton_Hour.Visible = dispFlag;
            RadioButton_Day.Visible = dispFlag;
        }

        /* 記録開始ボタンの表示非表示判断 */
        private void DispRecStartBtnPanel()
        {
            // A display object made only for this call lays out the rec-start buttons. A kind that
            // matches no test leaves the panel as it is.
            DispFormBase dForm = null;
            ComMachineKind comKind = selectMInfo.sComMachineKind_prp;

            if (ComBaseFunc.IsTR5xSKind(comKind))
            {
                dForm = new DispForm_TR5xS(this);
            }
            else if (ComBaseFunc.IsTR5xiKind(comKind))
            {
                dForm = new DispForm_TR5xi(this);
            }
            else if (ComBaseFunc.IsTR55iKind(comKind))
            {
                dForm = new DispForm_TR55i(this);
            }
            else if (ComBaseFunc.IsRTR5Kind(comKind) || ComBaseFunc.IsRTR53Kind(comKind))
            {
                dForm = new DispForm_RTR51(this);
            }
            else if (ComBaseFunc.IsRVR5Kind(comKind))
            {
                dForm = new DispForm_RVR52(this);
            }
            else if (ComBaseFunc.IsTR5xOldKind(comKind))
            {
                dForm = new DispForm_TR5xOld(this);
            }

            if (dForm != null)
            {
                dForm.DispRecStartPanel();
            }

        }

        /* SetForm_Unit */
        private void SetUnitState(bool dispFlag)
        {
            // True selects Celsius in the group for the current series. False only clears Celsius
            // and does not select Fahrenheit.
            if (com.GetSeriesCode() == MachineKind.TR5xS)
            {
                CelUnitTR5SRadioBtn.Checked = dispFlag;
            }
            else
            {
                CelUnitRadioBtn.Checked = dispFlag;
            }
        }

        /* RecStart_Yoyaku_Ctrol */
        private void SetRecStartTimeState(bool dispFlag)
        {
            /* 予約測定開始時間を予約時のみ有効 */
            StTime_Date.Enabled = dispFlag;
        }

        private void SetYoyakuStart_forTR51()
        {
            // Both mode buttons are enabled again first, so leaving reserved start or changing
            // from TR51 restores the choice.
            OneTimeRadioBtn.Enabled = true;
            EndlessRadioBtn.Enabled = true;
            if (selectMInfo.sComMachineKind_prp == ComMachineKind.TR51)
            {
                if (YoyakuRadioBtn.Checked)		/* TR51は予約時のみ、記録モードを選択できない */
                {
                    // One-time is checked before both buttons are disabled, so TR51 with reserved
                    // start stays locked to one-time recording.
                    OneTimeRadioBtn.Checked = true;
                    OneTimeRadioBtn.Enabled = false;
                    EndlessRadioBtn.Enabled = false;
                }
            }
        }

        private void SetBtnControlforCom_RecStart(bool stat)
        {
            ComMenuItem.Enabled = stat;	// [通信]メニューを使用可、または使用不可にする

            // While a rec-start transfer is busy both tabs are disabled, not just the rec-start
            // buttons.
            MainRecStartTab.Enabled = stat;
            MainGetRecDataTab.Enabled = stat;

        }

        private bool MakeFileInvoke(MakeFileBase mk, int fNum)
        {
            // Writes file number fNum from the shared GetDataInfo buffer and returns its success.
            return mk.MakeFileFromBuffer(GetDataInfo.GetInstance(), fNum);
        }

        /* SetForm */
        public void SetFormDisp(ComMachineKind m)
        {
            /* デリゲートスレッドセーフ */
            if (this.InvokeRequired)
            {
                // Invoke is synchronous: the calling thread waits until the UI thread has rebuilt
                // the form, so callers can use the new objects right after SetFormDisp returns.
                Form1.SetTextCallBack d = new SetTextCallBack(SetFormDisp);
                this.Invoke(d, new object[] { m });
            }else{
                // NoCode falls back to the kind given on the command line, or Dummy when there was
                // no argument.
                if (m != ComMachineKind.NoCode) SetFormDisp_Thread(m);
                else SetDisp_FromArg();

                DispLayOut();
                // Refreshes the get-data info list using the get-data object just built for the
                // kind.
                if (gdClass != null) gdClass.InitDataGetInfoList();

                // Menu enabling is updated last, after the strategy objects and layout reflect the
                // new kind.
                SetControlState_Menu();
                this.Update();
            }
        }

        public void SetFormDisp_Thread(ComMachineKind m)
        {
            // The detail objects must exist before the rec-start and settings constructors that
            // receive them. The display object comes last, and after its SetFormDisp the new
            // rec-start object updates the RVR52 unit area.
            CreateStartDetailBaseData();
            CreateGetDataClass();
            CreateRecStartClass();
            CreatGetSettingsClass();
            CreateRecStopClass();
            CreateRecStartHelpClass();
            CreateDispFormClass(m);

            stClass.DispState_RVR52Unit();
        }

        public void ComEnd_MessageImp(bool errFlag, string mesStr)
        {
            // An empty message shows nothing. errFlag is passed to MyMsgBox along with the text.
            if (mesStr.Length > 0)
            {
                MyUty.MyMsgBox(mesStr, this, errFlag);
            }
        }

        /* /FormLoad */
        /* フォームが表示される前に実行 */
        private void Form1_Load(object sender, System.EventArgs e)
        {
            // A resident launch ends the process at once when GetCntTaskFlag_5 returns false.
            // Argument launches always go on, because IsExistRegisdentProgram returns true for
            // them.
            if (IsExistRegisdentProgram() == false)
            {
                Environment.Exit(0);
            }

            selectMInfo.InitComPortInfo();

            if (IsRegisdentModule() == true)
            {
                IntPtr h;
                // Reading Handle makes sure the window handle exists before it is registered for
                // device notifications.
                h = this.Handle;

                RegisterForDeviceChange(h);
                // Only a port kind that is not RS-232C switches the title, checks for the USB
                // device and starts polling, using the communication kind name from com.
                if (ComBaseFunc.IsRS232CCom(selectMInfo.sComPortKind_prp) == false)
                {
                    this.Text = MyResources.GetString("APLNAME_DUMMY");

                    SetConnectUSBInfo();

                    tr50Upl.TR50PollingStart(com.GetComKindName());
                    tr50Upl.SetPolling();
                }
            }
            else
            {
                SetWindowSize();

                // The order matters: SetDisp_FromArg builds gdClass and stClass, and the next
                // three calls use them.
                SetDisp_FromArg();
                InitGetDataTab();
                InitRecStartTab_FromXmlData();
                InitRecStartTab();
            }
        }

        private void SetConnectUSBInfo()
        {
            /* USBが接続されているかどうか確認する */
            Com_Wrapper Comm = new Com_Wrapper(ComPortKind.TR50U2);
            // portnum is filled by reference. Both a found device and a port number above zero are
            // needed before the TR50U2 port kind and its priority are set.
            if (Comm.IsExistUSBDevice_USBCom(ref portnum) == true && portnum > 0)
            {
                selectMInfo.sComPortKind_prp = ComPortKind.TR50U2;

                selectMInfo.sUSB.SetPriority(ComPortKind.TR50U2);

                // An existing state object is reused, but InitTR50U2State runs on every successful
                // check.
                if (_tr50U2State == null) _tr50U2State = new TR50U2State();

                _tr50U2State.InitTR50U2State();
            }
        }

        private bool IsExistRegisdentProgram()
        {
            // Only a resident launch can return false, and only when GetCntTaskFlag_5 returns
            // false.
            if ((proCom.GetCntTaskFlag_5() == false) && (MessageIDCount == 1))
            {
                return false;
            }

            return true;
        }

        private void ShowMyMes()
        {
            /* スレッド処理でのmutex */
            if (this.InvokeRequired)
            {
                // Marshals to the UI thread, then base.Show makes the hidden window visible.
                Form1.SetShowCallback d = new SetShowCallback(ShowMyMes);
                this.Invoke(d);
            }
            else
            {
                base.Show();
                oemInfo.GetDateFmtID();
            }

        }

        private void SetWindowSize()
        {
        }

        private void InitRecStartTab_FromXmlData()
        {
            // Loads the saved rec-start values before the tab is initialised from them.
            stClass.ReadRecStartInfoFromXml();

            InitRecStartTab();
        }

        private void InitRecStartTab()
        {
            // Fills the interval combo box, clears the channel-name group, loads the display data,
            // then applies the data common to all kinds.
            stClass.InitRecIntvlComb();
            stClass.SetChNameGroup(false);
            stClass.InitDispData();

            stClass.SetRecStartTabCommonData();
        }

        private void InitGetDataTab()
        {
            // Defaults to hours. Both entry fields stay disabled and hidden until
            // SetGetTimeCheckBox is ticked.
            GetTimelabalTextBox.Text = MyResources.GetString("GETTIMELABELTEXT_HOUR"); //時間

            RadioButton_Hour.Checked = true;

            gdClass.InitDataGetInfoList();
            SetDispGetDataConditionState(false);
            SetDispGetDataConditionVisibleState(false);
        }

        private void OnMouseDown(object sender, MouseEventArgs e)
        {
            //SHIFT+右クリック
            if ((Control.ModifierKeys & Keys.Shift) == Keys.Shift && e.Button == MouseButtons.Right)
            {
                // Shift plus right-click on the tab strip passes false to RecStartConfirmSetting,
                // the same setter RecStartConfirmDlg uses to save the dialog's choice.
                m_xmlIni.RecStartConfirmSetting(false);

            }
        }

        private void RVR52Unit_checkBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (stClass != null)
            {
                // If none of the five measure-kind radios is checked, ImVolt is selected so a kind
                // is always set before SetRVR52UnitState runs.
                if (!ImVoltRadioButton.Checked && !AvrRadioButton.Checked && !UpPLSRadioButton.Checked
                    && !DownPLSRadioButton.Checked && !EventRadioButton.Checked)
                {
                    ImVoltRadioButton.Checked = true;
                }

                stClass.SetRVR52UnitState();
            }

            // The checkbox state is recorded as the change flag on the RTR5 detail object, outside
            // the stClass test.
            _stInfo_RTR5_Detail.SetChgFlag(((CheckBox)sender).Checked);
        }

        private void ImVoltRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            if (stClass != null)
            {
                // Every measure kind except Event passes true to SetRecIntvlComboBox;
                // EventRadioButton_CheckedChanged passes false.
                stClass.SetRecIntvlComboBox(true);
            }
            if (_stInfo_RTR5_Detail != null)
            {
                // CheckedChanged fires both for the radio being cleared and for the one being set,
                // so SetChgFlag receives both values during one switch.
                _stInfo_RTR5_Detail.SetChgFlag(((RadioButton)sender).Checked);
            }
        }

        private void AvrRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            if (stClass != null)
            {
                stClass.SetRecIntvlComboBox(true);
            }

            if (_stInfo_RTR5_Detail != null)
            {
                _stInfo_RTR5_Detail.SetChgFlag(((RadioButton)sender).Checked);
            }
        }

        private void UpPLSRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            if (stClass != null)
            {
                stClass.SetRecIntvlComboBox(true);
            }
            if (_stInfo_RTR5_Detail != null)
            {
                _stInfo_RTR5_Detail.SetChgFlag(((RadioButton)sender).Checked);
            }
        }

        private void DownPLSRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            if (stClass != null)
            {
                stClass.SetRecIntvlComboBox(true);
            }
            if (_stInfo_RTR5_Detail != null)
            {
                _stInfo_RTR5_Detail.SetChgFlag(((RadioButton)sender).Checked);
            }
        }

        private void EventRadioButton_CheckedChanged(object sender, System.EventArgs e)
        {
            if (stClass != null)
            {
                // Event is the only measure kind that passes false here.
                stClass.SetRecIntvlComboBox(false);
            }
            if (_stInfo_RTR5_Detail != null)
            {
                _stInfo_RTR5_Detail.SetChgFlag(((RadioButton)sender).Checked);
            }
        }

        private void YoyakuRadioBtn_CheckedChanged(object sender, System.EventArgs e)
        {
            // Enables the start-time picker and checks the TR51 mode lock again.
            SetRecStartTimeState(true);
            SetYoyakuStart_forTR51();
        }

        private void SokujiRadioBtn_CheckedChanged(object sender, System.EventArgs e)
        {
            // Disables the start-time picker and checks the TR51 mode lock again.
            SetRecStartTimeState(false);
            SetYoyakuStart_forTR51();
        }

        private void ChNameCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (stClass != null)
            {
                stClass.SetChNameGroup(ChNameCheckBox.Checked);
            }
        }

        private void TR5xSelectChange(object sender, EventArgs e)
        {
            // Forwards the model change to the current rec-start object, which SetFormDisp has set
            // up before the form is shown.
            stClass.TR5xSelectChange();
        }

        public void SetIrDASettings_ToCnt(byte irdaSetting)
        {
            // Only 1 selects enabled; any other byte, such as 0 or 2, selects disabled.
            if (irdaSetting == 1)
            {
                IrDAEnable_radioButton.Checked = true;
            }
            else
            {
                IrDADisable_radioButton.Checked = true;
            }
        }

        /* チャンネル名の文字数チェック（全角は2文字として数える） */
        public bool CheckChNameTextBox()
        {
            bool retFlag = true;
            int zenCount = 0;
            int hanCount = 0;
            int len = 0;

            len = ChNameTextBox.Text.Length;
            for (int i = 0; i < len; i++)
            {
                // Full-width and half-width characters are counted separately. A character that
                // passes neither test adds nothing.
                if (uty.isZenkaku(Convert.ToString(ChNameTextBox.Text[i])))
                {
                    zenCount++;
                }
                if (uty.isHankaku(Convert.ToString(ChNameTextBox.Text[i])))
                {
                    hanCount++;
                }
            }

            // Full-width characters count double. For example, two half-width plus two full-width
            // characters give 2+4=6 and pass, while four full-width plus one half-width give 8+1=9
            // and fail.
            zenCount *= 2;
            len = zenCount + hanCount;

            // More than 8 units shows CHNAME_ERROR and returns false, and the text is left
            // unchanged.
            if (len > 8)
            {
                MyUty.MyMsgBox(TR5xS.Properties.Message.CHNAME_ERROR, this, false);
                retFlag = false;
            }

            return retFlag;
        }

        /* 記録開始確認ダイアログ */
        private bool RecStartConfirmDlg()
        {
            bool confirmFlag = true;

            // The dialog appears only while the stored setting equals the RecStartConfirmStr
            // resource. OK saves the dialog's choice, and Cancel returns false so the start is
            // abandoned before any communication.
            if (m_xmlIni.RecStartConfirm == MyResources.GetString("RecStartConfirmStr"))
            {
                RecStartConfirm confirmDlg = new RecStartConfirm();
                if (confirmDlg.ShowDialog() == DialogResult.OK)
                {
                    confirmFlag = confirmDlg.m_RecStartConfirm;
                    m_xmlIni.RecStartConfirmSetting(confirmFlag);
                }
                else
                {
                    return false;
                }
            }

            return true;
        }

        /* AllRecStStopBtn_Click */
        private void AllRecStStopBtn_Click(object sender, System.EventArgs e)
        {
            bool retFlag = false;
            // COM_ERROR is the default text, used when no branch below replaces it.
            string mes = TR5xS.Properties.Message.COM_ERROR;

            // When ChkCom_Start fails nothing is sent and no message is shown.
            if (m_comCnt_RecStart.ChkCom_Start() == true)
            {
                /* 通信I/Fが確立出来たら，記録動作中かチェック */
                ComCheckState CurCom = new ComCheckState();
                CurCom = com.CheckComStartMachine();

                if (CurCom.mComKind != ComMachineKind.NoCode)
                {
                    // Applying the detected kind rebuilds stopClass for that device before the
                    // stop is sent.
                    SetFormDisp(CurCom.mComKind);

                    retFlag = stopClass.RecStopClick(ref mes);
                    if (retFlag)
                    {
                        // A stop counts as successful only if RecStopClick also leaves mes empty.
                        // Any text it leaves is shown as an error.
                        if (mes.Length == 0)
                        {
                            mes = TR5xS.Properties.Message.COM_END;
                        }
                        else
                        {
                            retFlag = false;
                        }
                    }

                }
                else if (CurCom.pKind == ComPortKind.NoPort)
                {
                    // Reaching here means no machine code was found. NoPort takes precedence, and
                    // any other port gets COM_ERROR_MACHINE.
                    mes = TR5xS.Properties.Message.COM_ERROR_PORT;
                }
                else if (CurCom.mComKind == ComMachineKind.NoCode)
                {
                    mes = TR5xS.Properties.Message.COM_ERROR_MACHINE;
                }
                // The end of communication is marked before the message box, so the controls
                // change back before the user sees the result.
                m_comCnt_RecStart.ChkCom_End();
                ComEnd_MessageImp(retFlag, mes);
            }
        }

       /* AllRecStGetSettingsBtn_Click */
        private void AllRecStGetSettingsBtn_Click(object sender, System.EventArgs e)
        {
            bool retFlag = false;
            string mes = TR5xS.Properties.Message.COM_ERROR;

            if (m_comCnt_RecStart.ChkCom_Start() == true)
            {
                /* 通信I/Fが確立出来たら，通信モードと機器タイプのチェック */
                ComCheckState CurCom = new ComCheckState();
                bool recFlag = true;

                // For TR55i, DetailSettingClear_ConfirmMes runs first, and a false result skips
                // reading the settings altogether.
                if(ComBaseFunc.IsTR55iKind(selectMInfo.sComMachineKind_prp)){
                    recFlag = gtstClass.DetailSettingClear_ConfirmMes(ref mes, _stInfo_TR55i_Base);
                }
                if (recFlag == true)
                {
                    CurCom = com.CheckComStartMachine();
                    if (CurCom.mComKind != ComMachineKind.NoCode)
                    {
                        SetFormDisp(CurCom.mComKind);

                        MachineKind series = ComBaseFunc.GetSeriesCode(CurCom.mComKind);

                        // Records the UTC time just before the settings are read.
                        UTCTime.GetInstance().startTime = DateTime.UtcNow;//設定取得前に時間を記録

                        retFlag = gtstClass.GetRecSettingsClick(ref mes);
                        if (retFlag)
                        {
                            // For TR55i the message is left as GetRecSettingsClick set it. Other
                            // kinds show COM_END.
                            ChNameCheckBox.Checked = false;
                            if (!ComBaseFunc.IsTR55iKind(selectMInfo.sComMachineKind_prp))
                            {
                                mes = TR5xS.Properties.Message.COM_END;
                            }
                        }
                    }
                    else if (CurCom.pKind == ComPortKind.NoPort)
                    {
                        mes=TR5xS.Properties.Message.COM_ERROR_PORT;
                    }
                    else if (CurCom.mComKind == ComMachineKind.NoCode)
                    {
                        mes=TR5xS.Properties.Message.COM_ERROR_MACHINE;
                    }
                }
            }
            // These run whether or not ChkCom_Start succeeded, so a failed start still shows the
            // default COM_ERROR text.
            m_comCnt_RecStart.ChkCom_End();
            ComEnd_MessageImp(retFlag, mes);
        }

        /* AllRecStDetailSettings_Click */
        private void AllRecStDetailSettings_Click(object sender, System.EventArgs e)
        {
            ComMachineKind comKind = selectMInfo.sComMachineKind_prp;

            /* 設定中はポーリングを中断する */
            TR50UPolling tr = TR50UPolling.GetInstance();
            tr.ResetPolling();

            RecStartDetailBase st = null;
            // RxR5x kinds are tested first, then IsTR5xNew, then TR55i. A kind matching none opens
            // no dialog, but the checkbox reset and the polling resume still run.
            if (ComBaseFunc.IsRxR5xkind(comKind))
            {
                if (_stInfo_RTR5_Detail.SetRecStartDetail())
                {
                    // The RTR5 change flag is cleared only when SetRecStartDetail returns true.
                    _stInfo_RTR5_Detail.SetChgFlag(false);
                }
            }
            else if (ComBaseFunc.IsTR5xNew(comKind))
            {
                _stInfo_TR5xi_Detail.SetRecStartDetail();

            }else if(ComBaseFunc.IsTR55iKind(comKind)){
                // TR55i builds a new detail dialog each time and then takes back its base info, so
                // the next SetFormDisp passes that object to new rec-start and settings objects.
                st = new RecStartDetail_TR55i(this, _scaleSettings, _stInfo_TR55i_Base);
                st.SetRecStartDetail();
                _stInfo_TR55i_Base = ((RecStartDetail_TR55i)st).RetRecStartInfoTR55iBase();
            
            }

            ChNameCheckBox.Checked = false;

            tr.SetPolling();
        }        

        /* AllRecStartHelpBtn_Click */
        private void AllRecStartHelpBtn_Click(object sender, System.EventArgs e)
        {
            sthelpClass.DispHelp();
        }

        /* AllRecStartBtn_Click */
        private void AllRecStartBtn_Click(object sender, System.EventArgs e)
        {
            bool retFlag = false;
            string mes = TR5xS.Properties.Message.COM_ERROR;

            // The confirmation comes before any communication, so a cancel leaves the busy flag
            // untouched.
            if (!RecStartConfirmDlg()) return;

            if (m_comCnt_RecStart.ChkCom_Start() == true)
            {
                /* 通信I/Fが確立出来たら，通信モードと機器タイプのチェック */
                ComCheckState CurCom = new ComCheckState();
                CurCom = com.CheckComStartMachine();

                if (CurCom.mComKind != ComMachineKind.NoCode)
                {
                    SetFormDisp(CurCom.mComKind);
                    // If the on-screen values cannot be loaded into the start table, nothing is
                    // sent and INPUT_ERROR is shown.
                    if(stClass.GetControlToRecStartTable())
                    {
                        retFlag = stClass.RecStartClick(ref mes);

                        if (retFlag==true)
                        {
                            mes = TR5xS.Properties.Message.COM_END;
                        }
                        else
                        {
                            // A failed start appends the retry hint on a new line for every kind
                            // except TR51i and TR52i.
                            if (CurCom.mComKind != ComMachineKind.TR52i && CurCom.mComKind != ComMachineKind.TR51i)
                            {
                                mes += '\r' + TR5xS.Properties.Message.RecStartRetry;
                            }
                        }

                    }else{
                        mes=TR5xS.Properties.Message.INPUT_ERROR;
                    }
                }
                else if (CurCom.pKind == ComPortKind.NoPort)
                {
                    mes = TR5xS.Properties.Message.COM_ERROR_PORT;
                }
                else if (CurCom.mComKind == ComMachineKind.NoCode)
                {
                    mes = TR5xS.Properties.Message.COM_ERROR_MACHINE;
                }
                // The channel-name checkbox is cleared after every attempt, successful or not.
                ChNameCheckBox.Checked = false;

                m_comCnt_RecStart.ChkCom_End();
                ComEnd_MessageImp(retFlag, mes);
            }
        }

        /* AllGetDataBtn_Click */
        private void AllGetDataBtn_Click(object sender, System.EventArgs e)
        {
            // The same routine also runs when WndProc receives message 0x5401.
            GetDataBtnAll_ClickImp();
        }

        /* データ取得処理 */
        private void GetDataBtnAll_ClickImp()
        {
            if (m_comCnt_GetData.ChkCom_Start() == true)
            {
                ComCheckState CurCom = new ComCheckState();
                bool retFlag = false;

                CurCom = com.CheckComStartMachine();
                if (CurCom.mComKind != ComMachineKind.NoCode)
                {
                    SetFormDisp(CurCom.mComKind);
                    // The kind is stored again after SetFormDisp, so it matches the device
                    // GetDataClick talks to.
                    selectMInfo.sComMachineKind_prp = CurCom.mComKind;
                    retFlag = gdClass.GetDataClick();
                }

                // Failures are reported through gdClass.ComEndFunc_DataGet rather than
                // ComEnd_MessageImp. If a machine was found, GetDataClick failed and the port is
                // not NoPort, nothing is reported from here.
                if (retFlag == false)
                {
                    if (CurCom.pKind == ComPortKind.NoPort)
                    {
                        gdClass.ComEndFunc_DataGet(false, TR5xS.Properties.Message.COM_ERROR_PORT);
                    }
                    else if (CurCom.mComKind == ComMachineKind.NoCode)
                    {
                        gdClass.ComEndFunc_DataGet(false, TR5xS.Properties.Message.COM_ERROR_MACHINE);
                    }
                }
            }
        }

        /* AllGetDataCancelBtn_Click */
        private void AllGetDataCancelBtn_Click(object sender, System.EventArgs e)
        {
            // Cancel is passed on only when a get-data object exists.
            if(gdClass!=null) gdClass.GetDataCancel();
        }

        /* AllGetDataHelp_Click */
        private void AllGetDataHelp_Click(object sender, System.EventArgs e)
        {
            // Opens help on the GetData.htm topic.
            MyHelpChm usrMan = new MyHelpChm("GetData.htm", true);
        }

        /* AllWarnTimeBtn_Click */
        private void AllWarnTimeBtn_Click(object sender, System.EventArgs e)
        {
            /* 設定中はポーリングを中断する */
            TR50UPolling tr = TR50UPolling.GetInstance();
            tr.ResetPolling();

            // The warning-time dialog opens only after CheckArmSettingPosible accepts the
            // connected device.
            if (CheckArmSettingPosible() == true)
            {
                ArmTimeDlg armDlg = new ArmTimeDlg();
                armDlg.ShowDialog();
                this.Update();
            }

            tr.SetPolling();
        }

        /* AllSetDetailBtn_Click */
        private void AllSetDetailBtn_Click(object sender, System.EventArgs e)
        {
            // This detail dialog is local and needs no device check or polling pause.
            GetDataDetailDlg getDataDetailDlg = new GetDataDetailDlg();
            getDataDetailDlg.ShowDialog();
            this.Update();
        }

        /* ComEnd_GetData_Btns */
        private void SetBtnControlforCom_DataGet(bool stat)
        {
            ComMenuItem.Enabled = stat;
            AllGetDataBtn.Enabled = stat;
            // The cancel button is always the opposite of the others. With stat false, the get,
            // detail and warning buttons and the communication menu are disabled, cancel is
            // enabled and focus moves to cancel.
            AllGetDataCancelBtn.Enabled = !stat;
            AllSetDetailBtn.Enabled = stat;
            AllWarnTimeBtn.Enabled = stat;

            /* 取得条件が指定されている場合のみ，取得条件入力欄の使用可否を切り替える */
            if (SetGetTimeCheckBox.Checked)
            {
                SetDispGetDataConditionState(stat);
            }
            // The condition fields follow stat only while the checkbox is ticked. The checkbox
            // itself is always locked during a transfer.
            SetGetTimeCheckBox.Enabled = stat;

            if (stat == true)
            {
                AllGetDataBtn.Focus();
            }
            else
            {
                AllGetDataCancelBtn.Focus();
            }
        }

        private void SetGetTimelabel_CheckedChanged(object sender, System.EventArgs e)
        {
            bool dispFlag;

            dispFlag = SetGetTimeCheckBox.Checked;

            // Ticking the checkbox both enables and shows the entry fields; unticking both
            // disables them and shows GetAllDataLabel instead.
            SetDispGetDataConditionState(dispFlag);
            SetDispGetDataConditionVisibleState(dispFlag);
        }

        /* 取得状態タブの取得条件入力欄での入力データチェック */
        private void GetTimeTextBox_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // An empty box, text isDecimal rejects, or exactly "0" fails. For example, "" and "0"
            // fail, while "12" passes if isDecimal accepts it.
            if ((((TextBox)sender).Text == "") || (uty.isDecimal(((TextBox)sender).Text) == false) || (((TextBox)sender).Text == "0"))
            {
                errorProvider1.SetError((TextBox)sender, TR5xS.Properties.Message.INPUT_ERROR);
                // Cancelling keeps the focus in the box until a valid value is typed.
                e.Cancel = true;
            }
        }


        /* 取得状態タブの取得条件入力欄での入力データチェック */
        private void GetTimeTextBox_Validated(object sender, System.EventArgs e)
        {
            // Clears the marker once validation has succeeded.
            errorProvider1.SetError((TextBox)sender, null);
        }
        private void RadioButton_Hour_CheckedChanged(object sender, System.EventArgs e)
        {
            GetTimelabalTextBox.Text = MyResources.GetString("GETTIMELABELTEXT_HOUR"); //時間
        }

        private void RadioButton_Day_CheckedChanged(object sender, System.EventArgs e)
        {
            GetTimelabalTextBox.Text = MyResources.GetString("GETTIMELABELTEXT_DAY"); //日
        }

        private bool CheckArmSettingPosible()
        {
            // Returns true only when no get-data transfer is busy, a machine is detected, the
            // series is TR5xS and a port is set.
            bool retFlag = true;
            string mes = TR5xS.Properties.Message.COM_ERROR;
            /* m_comCnt_GetData.ComFlagがtrueになる条件:他の通信操作中 */
            if (m_comCnt_GetData.ComFlag == false)
            {
                /* 通信I/Fが確立出来たら，通信モードと機器タイプのチェック */
                ComCheckState CurCom = new ComCheckState();
                // The detection result also rebuilds the form for the found kind before the series
                // is checked.
                CurCom = com.CheckComStartMachine();
                if (CurCom.mComKind != ComMachineKind.NoCode)
                {
                    SetFormDisp(CurCom.mComKind);

                    MachineKind series = com.GetSeriesCode();
                    if (series == MachineKind.TR5xS)
                    {
                        if (selectMInfo.sComPortKind_prp == ComPortKind.NoPort)
                        {
                            retFlag = false;
                        }
                    }
                    else
                    {
                        // Any series other than TR5xS is refused with DIFCODE_COM_ERROR.
                        retFlag = false;
                    }

                    if (retFlag == false)
                    {
                        mes = TR5xS.Properties.Message.DIFCODE_COM_ERROR;
                    }
                }
                else
                {
                    retFlag = false;
                    if (CurCom.pKind == ComPortKind.NoPort)
                    {
                        mes = TR5xS.Properties.Message.COM_ERROR_PORT;
                    }
                    else if (CurCom.mComKind == ComMachineKind.NoCode)
                    {
                        mes = TR5xS.Properties.Message.COM_ERROR_MACHINE;
                    }
                }
                if (retFlag == false)
                {
                    // A message is shown only when the check fails.
                    ComEnd_MessageImp(retFlag, mes);
                }
            }
            else
            {
                // While a get-data transfer is busy the result is false and no message is shown.
                retFlag = false;
            }

            return retFlag;
        }

        /* TR5xSのヘッダ情報をRTR用のヘッダ情報に詰め替える */
        private Td5xCom.CGetR5Header_Data TR5xSHeaderToRTRHeader(Td5xCom.CGet5sHeader_Data IngData)
        {
            // Clear runs first, so fields not copied below keep their cleared values.
            Td5xCom.CGetR5Header_Data rtrData = new Td5xCom.CGetR5Header_Data();
            rtrData.Clear();

            rtrData.Interval = IngData.Interval;
            rtrData.UserNameStr = IngData.UserNameStr;
            rtrData.RemoteNameStr = IngData.RemoteNameStr;
            rtrData.RecStartTime = IngData.RecStartTime;
            rtrData.chType2 = IngData.chType2;
            rtrData.chType1 = IngData.chType1;
            rtrData.MachineType = IngData.MachineType;
            rtrData.BatteryTime = IngData.BatteryTime;
            rtrData.RecStartMode = IngData.RecStartMode;
            rtrData.RecMode = IngData.RecMode;
            rtrData.FromEndTime2 = IngData.FromEndTime2;
            rtrData.Unit = IngData.Unit;
            rtrData.LTempr = IngData.LTempr;
            rtrData.UTempr = IngData.UTempr;
            rtrData.ByteCount = IngData.ByteCount;
            rtrData.AllByteCount = IngData.AllByteCount;

            return rtrData;
        }

        /* デバイス変更通知を受け取れるように登録する */
        private void RegisterForDeviceChange(IntPtr handle)
        {
            DEV_BROADCAST_HANDLE dbh;
            dbh = new DEV_BROADCAST_HANDLE();
            // Registers by handle type with empty handles and the GUID set below.
            dbh.dbch_devicetype = DBT_DEVTYP_HANDLE;
            dbh.dbch_reserved = 0;
            dbh.dbch_nameoffset = 0;
            dbh.dbch_handle = IntPtr.Zero;
            dbh.dbch_hdevnotify = IntPtr.Zero;

            // dbch_size is set to the managed size that Marshal.SizeOf reports for this struct.
            int size = Marshal.SizeOf(dbh);
            dbh.dbch_eventguid = new Guid("4d36e978-e325-11ce-bfc1-08002be10318");
            dbh.dbch_size = size;

            // The struct is copied into unmanaged memory because RegisterDeviceNotification takes
            // a pointer to the filter.
            IntPtr buffer = Marshal.AllocHGlobal(size);
            Marshal.StructureToPtr(dbh, buffer, true);

            // A flags value of 0 tells Windows that the recipient is a window handle, so the
            // notifications arrive as WM_DEVICECHANGE in WndProc.
            Native.RegisterDeviceNotification(handle, buffer, 0);
        }

        private void Form1_SizeChanged(object sender, EventArgs e)
        {
            // Keeps the tab control filling the window with a fixed margin. For example, a 600x500
            // form with a 24-pixel menu gives 570x421.
            MainTab1.Size = new Size(this.Size.Width - 30, this.Size.Height - menuStrip1.Height - 55);
        }

        /// <summary>
        /// Holds the user32 device-notification entry points and a few Win32 file constants.
        /// </summary>
        private class Native
        {
            private const uint GENERIC_READ = 0x80000000;
            private const uint OPEN_EXISTING = 3;
            private const uint FILE_SHARE_READ = 0x00000001;
            private const uint FILE_SHARE_WRITE = 0x00000002;
            private const uint FILE_ATTRIBUTE_NORMAL = 0x80;
            private const uint FILE_FLAG_BACKUP_SEMANTICS = 0x02000000;
            private static readonly IntPtr INVALID_HANDLE_VALUE = new IntPtr(-1);

            /// <summary>
            /// Returns a notification handle, or zero on failure.
            /// </summary>
            [DllImport("user32.dll", EntryPoint = "RegisterDeviceNotification", CharSet = CharSet.Auto)]
            public static extern IntPtr RegisterDeviceNotification(IntPtr hRecipient, IntPtr NotificationFilter, uint Flags);

            [DllImport("user32.dll", EntryPoint = "UnregisterDeviceNotification", CharSet = CharSet.Auto)]
            public static extern uint UnregisterDeviceNotification(IntPtr hHandle);
        }

        /// <summary>
        /// Managed copy of the handle-type device broadcast header that RegisterForDeviceChange
        /// fills and marshals. A struct keeps its fields in the order they are declared.
        /// </summary>
        public struct DEV_BROADCAST_HANDLE
        {
            public int dbch_size;
            public int dbch_devicetype;
            public int dbch_reserved;
            public IntPtr dbch_handle;
            public IntPtr dbch_hdevnotify;
            public Guid dbch_eventguid;
            public long dbch_nameoffset;
            public byte dbch_data;
            public byte dbch_data1;
        }

        /// <summary>
        /// Volume broadcast header; in Win32, each bit of dbcv_unitmask stands for a drive letter,
        /// starting with bit 0 for A.
        /// </summary>
        public struct DEV_BROADCAST_VOLUME
        {
            public int dbcv_size;
            public int dbcv_devicetype;
            public int dbcv_reserved;
            public int dbcv_unitmask;
        }
    }
}

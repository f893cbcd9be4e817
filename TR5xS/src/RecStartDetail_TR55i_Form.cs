/*
 * A modal settings dialog for one TR55i recording unit, with a tab page for each of five
 * measurement kinds. The constructor builds the controls, keeps the shared settings object and the
 * scale settings, and picks a helper object by the unit's recunit value. The helper gets this form
 * and its error provider, and reads and writes the public controls. On Load the helper fills the
 * controls, and every tab page except the one for recunit is hidden. Apply checks the input
 * through the helper, copies it back, records change flags on the settings object, then closes;
 * Close and the title-bar close copy nothing back.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Elvelio.Windows.Forms;

namespace TR5xS
{
	/// <summary>
	/// RecStartDetail_TR55i_Form の概要の説明です。
    /// TR55i 計測用-詳細設定ダイアログクラス
	/// </summary>
	public class RecStartDetail_TR55i_Form : System.Windows.Forms.Form
	{
        /// <summary>
        /// Owns errorProvider1, because the provider is built with this container. Dispose releases
        /// both through this one field.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The same instance is handed to the helper object, so the error icons the helper raises
        /// appear next to this form's text boxes.
        /// </summary>
        private System.Windows.Forms.ErrorProvider errorProvider1;
        private System.Windows.Forms.Button Close_Button;
        private System.Windows.Forms.Button Help_Button;
        private System.Windows.Forms.Button Apply_Button;
        private System.Windows.Forms.TabControl RecStartDetail_TabControl;
        private System.Windows.Forms.TabPage TemprPage;
        private System.Windows.Forms.GroupBox WarningMonitorTempr_GroupBox;
        /// <summary>
        /// These controls are public because the helper object is given this form and sets them up
        /// from outside the class.
        /// </summary>
        public System.Windows.Forms.GroupBox WTCp_groupBox;
        public System.Windows.Forms.GroupBox WTPt_groupBox;
        public System.Windows.Forms.GroupBox WP_groupBox;
        // 警告基準値
        public Elvelio.Windows.Forms.ValidationTextBox LLimitTempr_TextBox;
        public Elvelio.Windows.Forms.ValidationTextBox HLimitTempr_TextBox;
        public Elvelio.Windows.Forms.ValidationTextBox LLimitTemprPt_TextBox;
        public Elvelio.Windows.Forms.ValidationTextBox HLimitTemprPt_TextBox;
        /// <summary>
        /// No items are added to this box in InitializeComponent, unlike the electric and volt
        /// judge-time boxes (ten each) and the pulse ones (eleven each). Its entries, like
        /// LCD_ComboBox's, must come from code outside the designer section.
        /// </summary>
        public System.Windows.Forms.ComboBox JudgeTimeTempr_ComboBox;
        public System.Windows.Forms.ComboBox JudgeTimeTemprPt_ComboBox;
        public System.Windows.Forms.RadioButton WarningMonitorOFFTempr_RadioButton;
        public System.Windows.Forms.RadioButton WarningMonitorONTempr_RadioButton;
        public System.Windows.Forms.RadioButton WarningMonitorOFFTemprPt_RadioButton;
        public System.Windows.Forms.RadioButton WarningMonitorONTemprPt_RadioButton;
        public System.Windows.Forms.RadioButton WarningMonitorOFFElectric_RadioButton;
        public System.Windows.Forms.RadioButton WarningMonitorONElectric_RadioButton;
        public System.Windows.Forms.RadioButton WarningMonitorOFFVolt_RadioButton;
        public System.Windows.Forms.RadioButton WarningMonitorONVolt_RadioButton;
        public System.Windows.Forms.RadioButton WarningMonitorOFFPulse_RadioButton;
        public System.Windows.Forms.RadioButton WarningMonitorONPulse_RadioButton;
        /// <summary>
        /// Four entries come from resources; SensorPt_ComboBox has two.
        /// </summary>
        public System.Windows.Forms.ComboBox Sensor_ComboBox;
        public System.Windows.Forms.ComboBox SensorPt_ComboBox;
        public System.Windows.Forms.ComboBox LCD_ComboBox;
        public System.Windows.Forms.GroupBox Preheat_GroupBox;
        /// <summary>
        /// Validated as Double with the same message set as the limit boxes, so non-numeric input
        /// is flagged by errorProvider1.
        /// </summary>
        public Elvelio.Windows.Forms.ValidationTextBox PreheatOutTime_TextBox;
        public System.Windows.Forms.GroupBox PreheatOutpuTime_GroupBox;
        public System.Windows.Forms.ComboBox Preheat_ComboBox;
        public System.Windows.Forms.RadioButton AvrgVolt_RadioButton;
        public System.Windows.Forms.RadioButton InstantVolt_RadioButton;
        public System.Windows.Forms.ComboBox PulseLCD_ComboBox;
        public System.Windows.Forms.RadioButton AvrgPulse_RadioButton;
        public System.Windows.Forms.RadioButton InstantPulse_RadioButton;
        /// <summary>
        /// Both sit directly in WP_groupBox beside Pulse_Lmt_tabControl and Event_GroupBox, so they
        /// form one radio group inside that box.
        /// </summary>
        public System.Windows.Forms.RadioButton WarnPulseRadioBtn;
        public System.Windows.Forms.RadioButton WarnEventRadioBtn;
        public System.Windows.Forms.RadioButton PulseWDownRadioButton;
        public System.Windows.Forms.RadioButton PulseWUpRadioButton;
        public System.Windows.Forms.TabPage VoltPage;
        public System.Windows.Forms.RadioButton ChtrOFF_RadioButton;
        public System.Windows.Forms.RadioButton ChtrON_RadioButton;
        public System.Windows.Forms.Label LTemprUnit_Label;
        public System.Windows.Forms.Label HTemprUnit_Label;
        public System.Windows.Forms.Label PtHumiUnit_Label;
        public System.Windows.Forms.Label PtTemprUnit_Label;
        public System.Windows.Forms.GroupBox UnitNamgeGroupBox;
        public System.Windows.Forms.GroupBox RecFormatVolt_GroupBox;
        public System.Windows.Forms.RadioButton AvrgElc_RadioButton;
        public System.Windows.Forms.RadioButton InstantElc_RadioButton;
        public System.Windows.Forms.RadioButton PulseKindDownRadioButton;
        public System.Windows.Forms.RadioButton PulseKindUpRadioButton;
        //
        public System.Windows.Forms.TabControl Volt_Lmt_tabControl;
        public System.Windows.Forms.GroupBox WV_groupBox;
        public Elvelio.Windows.Forms.ValidationTextBox HLimitVolt_TextBox;
        public Elvelio.Windows.Forms.ValidationTextBox LLimitVolt_TextBox;
        public System.Windows.Forms.Label LVoltUnit_Label;
        public System.Windows.Forms.Label HVoltUnit_Label;
        public System.Windows.Forms.ComboBox JudgeTimeVolt_ComboBox;
        //
        public System.Windows.Forms.TabControl Electric_Lmt_tabControl;
        public System.Windows.Forms.GroupBox WA_groupBox;
        public Elvelio.Windows.Forms.ValidationTextBox LLimitElectric_TextBox;
        public Elvelio.Windows.Forms.ValidationTextBox HLimitElectric_TextBox;
        public System.Windows.Forms.ComboBox JudgeTimeElectric_ComboBox;
        //
        public System.Windows.Forms.TabControl Pulse_Lmt_tabControl;
        public Elvelio.Windows.Forms.ValidationTextBox LLimitPulse_TextBox;
        public Elvelio.Windows.Forms.ValidationTextBox HLimitPulse_TextBox;
        public System.Windows.Forms.Label LPulseUnit_Label;
        public System.Windows.Forms.Label HPulseUnit_Label;
        public System.Windows.Forms.ComboBox JudgeTimePulse_ComboBox;
        //
        public System.Windows.Forms.GroupBox WA_After_groupBox;
        public Elvelio.Windows.Forms.ValidationTextBox LLimitElectric_After_TextBox;
        public Elvelio.Windows.Forms.ValidationTextBox HLimitElectric_After_TextBox;
        public System.Windows.Forms.Label LElectricUnit_After_Label;
        public System.Windows.Forms.Label HElectricUnit_After_Label;
        public System.Windows.Forms.ComboBox JudgeTimeElectric_After_ComboBox;
        //
        public System.Windows.Forms.GroupBox WV_After_groupBox;
        public Elvelio.Windows.Forms.ValidationTextBox HLimitVolt_After_TextBox;
        public Elvelio.Windows.Forms.ValidationTextBox LLimitVolt_After_TextBox;
        public System.Windows.Forms.Label LVoltUnit_After_Label;
        public System.Windows.Forms.Label HVoltUnit_After_Label;
        public System.Windows.Forms.ComboBox JudgeTimeVolt_After_ComboBox;
        //
        public Elvelio.Windows.Forms.ValidationTextBox LLimitPulse_After_TextBox;
        public Elvelio.Windows.Forms.ValidationTextBox HLimitPulse_After_TextBox;
        public System.Windows.Forms.Label LPulseUnit_After_Label;
        public System.Windows.Forms.Label HPulseUnit_After_Label;
        public System.Windows.Forms.ComboBox JudgeTimePulse_After_ComboBox;
        //
        public System.Windows.Forms.Label Scale_Pulse_Label;
        public System.Windows.Forms.Label Scale_Volt_Label;
        public System.Windows.Forms.Label Scale_Electric_Label;
        public System.Windows.Forms.RadioButton FahUnit55iThRadioBtn;
        public System.Windows.Forms.RadioButton CelUnit55iThRadioBtn;
        public System.Windows.Forms.RadioButton FahUnit55iPtRadioBtn;
        public System.Windows.Forms.RadioButton CellUnit55iPtRadioBtn;
        public System.Windows.Forms.GroupBox UnitNamePtGroupBox;
        private System.Windows.Forms.Label JudgeTimeTempr_Label;
        private System.Windows.Forms.Label LLimitTempr_Label;
        private System.Windows.Forms.Label HLimitTempr_Label;
        private System.Windows.Forms.GroupBox Senser_GroupBox;
        private System.Windows.Forms.Label PreheatOutputTimeUnit_label;
        private System.Windows.Forms.Label PreheatOutputTime_label;
        private System.Windows.Forms.GroupBox WarningMonitorVolt_GroupBox;
        private System.Windows.Forms.GroupBox LCDVolt_GroupBox;
        private System.Windows.Forms.TabPage ElectricPage;
        private System.Windows.Forms.GroupBox WarningMonitorElectric_GroupBox;
        private System.Windows.Forms.TabPage PulsePage;
        private System.Windows.Forms.GroupBox WarningMonitorPulse_GroupBox;
        private System.Windows.Forms.GroupBox LCDPulse_GroupBox;
        private System.Windows.Forms.GroupBox RecFormatPulse_GroupBox;
        private System.Windows.Forms.TabPage TemprPtPage;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label JudgeTimeTemprPt_Label;
        private System.Windows.Forms.Label LLimitTemprPt_Label;
        private System.Windows.Forms.Label HLimitTemprPt_Label;
        private System.Windows.Forms.GroupBox SenserPt_GroupBox;
        private System.Windows.Forms.GroupBox RecFormatTemprPt_GroupBox;
        private System.Windows.Forms.RadioButton AvrgTemprPt_RadioButton;
        private System.Windows.Forms.RadioButton InstantTemprPt_RadioButton;
        private System.Windows.Forms.GroupBox Event_GroupBox;
        private System.Windows.Forms.GroupBox Chtr_groupBox;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.TabPage Volt_tabPage_before;
        private System.Windows.Forms.TabPage Volt_tabPage_after;
        private System.Windows.Forms.Label JudgeTimeVolt_Label;
        private System.Windows.Forms.Label LLimitVolt_Label;
        private System.Windows.Forms.Label HLimitVolt_Label;
        private System.Windows.Forms.TabPage Electric_tabPage_before;
        private System.Windows.Forms.Label LElectricUnit_Label;
        private System.Windows.Forms.Label HElectricUnit_Label;
        private System.Windows.Forms.Label JudgeTimeElectric_Label;
        private System.Windows.Forms.Label LLimitElectric_Label;
        private System.Windows.Forms.Label HLimitElectric_Label;
        private System.Windows.Forms.TabPage Electric_tabPage_after;
        private System.Windows.Forms.TabPage Pulse_tabPage_before;
        private System.Windows.Forms.GroupBox WP_Lmt_groupBox;
        private System.Windows.Forms.Label JudgeTimePulse_Label;
        private System.Windows.Forms.Label LLimitPulse_Label;
        private System.Windows.Forms.Label HLimitPulse_Label;
        private System.Windows.Forms.TabPage Pulse_tabPage_after;
        private System.Windows.Forms.Label JudgeTimeElectric_After_Label;
        private System.Windows.Forms.Label LLimitElectric_After_Label;
        private System.Windows.Forms.Label HLimitElectric_After_Label;
        private System.Windows.Forms.Label JudgeTimeVolt_After_Label;
        private System.Windows.Forms.Label LLimitVolt_After_Label;
        private System.Windows.Forms.Label HLimitVolt_After_Label;
        private System.Windows.Forms.GroupBox WP_Lmt_After_groupBox;
        private System.Windows.Forms.Label JudgeTimePulse_After_Label;
        private System.Windows.Forms.Label LLimitPulse_After_Label;
        private System.Windows.Forms.Label HLimitPulse_After_Label;

        /// <summary>
        /// Set in the constructor to one of five helper types. It stays null when recunit matches
        /// no case, which Load checks before using it.
        /// </summary>
        private RecStartDetail_TR55i_BaseForm _baseForm;
        /// <summary>
        /// The caller's object. Apply writes the detail-changed and sensor-changed flags into it,
        /// and it is what the caller reads afterwards.
        /// </summary>
        private RecStartInfo_TR55i_Base _stInfo_TR55i_base;
        /// <summary>
        /// Created only in Load, and only when _baseForm is not null.
        /// </summary>
        private TabPageManager _tabPageManager;
        /// <summary>
        /// Not used by this class beyond being passed to the helper's constructor.
        /// </summary>
        private ScaleSettings _scaleSettings;

        /// <summary>
        /// Calls components.Dispose only on an explicit dispose (disposing true), not from a
        /// finalizer, and then lets the base form release its own controls.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。 
		/// このメソッドの内容を 
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(RecStartDetail_TR55i_Form));
            this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
            this.LLimitTempr_TextBox = new Elvelio.Windows.Forms.ValidationTextBox();
            this.HLimitTempr_TextBox = new Elvelio.Windows.Forms.ValidationTextBox();
            this.LLimitTemprPt_TextBox = new Elvelio.Windows.Forms.ValidationTextBox();
            this.HLimitTemprPt_TextBox = new Elvelio.Windows.Forms.ValidationTextBox();
            this.LLimitElectric_TextBox = new Elvelio.Windows.Forms.ValidationTextBox();
            this.HLimitElectric_TextBox = new Elvelio.Windows.Forms.ValidationTextBox();
            this.LLimitElectric_After_TextBox = new Elvelio.Windows.Forms.ValidationTextBox();
            this.HLimitElectric_After_TextBox = new Elvelio.Windows.Forms.ValidationTextBox();
            this.PreheatOutTime_TextBox = new Elvelio.Windows.Forms.ValidationTextBox();
            this.HLimitVolt_TextBox = new Elvelio.Windows.Forms.ValidationTextBox();
            this.LLimitVolt_TextBox = new Elvelio.Windows.Forms.ValidationTextBox();
            this.HLimitVolt_After_TextBox = new Elvelio.Windows.Forms.ValidationTextBox();
            this.LLimitVolt_After_TextBox = new Elvelio.Windows.Forms.ValidationTextBox();
            this.LLimitPulse_TextBox = new Elvelio.Windows.Forms.ValidationTextBox();
            this.HLimitPulse_TextBox = new Elvelio.Windows.Forms.ValidationTextBox();
            this.LLimitPulse_After_TextBox = new Elvelio.Windows.Forms.ValidationTextBox();
            this.HLimitPulse_After_TextBox = new Elvelio.Windows.Forms.ValidationTextBox();
            this.Close_Button = new System.Windows.Forms.Button();
            this.Help_Button = new System.Windows.Forms.Button();
            this.Apply_Button = new System.Windows.Forms.Button();
            this.RecStartDetail_TabControl = new System.Windows.Forms.TabControl();
            this.TemprPage = new System.Windows.Forms.TabPage();
            this.UnitNamgeGroupBox = new System.Windows.Forms.GroupBox();
            this.FahUnit55iThRadioBtn = new System.Windows.Forms.RadioButton();
            this.CelUnit55iThRadioBtn = new System.Windows.Forms.RadioButton();
            this.WarningMonitorTempr_GroupBox = new System.Windows.Forms.GroupBox();
            this.WTCp_groupBox = new System.Windows.Forms.GroupBox();
            this.LTemprUnit_Label = new System.Windows.Forms.Label();
            this.HTemprUnit_Label = new System.Windows.Forms.Label();
            this.JudgeTimeTempr_ComboBox = new System.Windows.Forms.ComboBox();
            this.JudgeTimeTempr_Label = new System.Windows.Forms.Label();
            this.LLimitTempr_Label = new System.Windows.Forms.Label();
            this.HLimitTempr_Label = new System.Windows.Forms.Label();
            this.WarningMonitorOFFTempr_RadioButton = new System.Windows.Forms.RadioButton();
            this.WarningMonitorONTempr_RadioButton = new System.Windows.Forms.RadioButton();
            this.Senser_GroupBox = new System.Windows.Forms.GroupBox();
            this.Sensor_ComboBox = new System.Windows.Forms.ComboBox();
            this.TemprPtPage = new System.Windows.Forms.TabPage();
            this.UnitNamePtGroupBox = new System.Windows.Forms.GroupBox();
            this.FahUnit55iPtRadioBtn = new System.Windows.Forms.RadioButton();
            this.CellUnit55iPtRadioBtn = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.WTPt_groupBox = new System.Windows.Forms.GroupBox();
            this.PtHumiUnit_Label = new System.Windows.Forms.Label();
            this.PtTemprUnit_Label = new System.Windows.Forms.Label();
            this.JudgeTimeTemprPt_ComboBox = new System.Windows.Forms.ComboBox();
            this.JudgeTimeTemprPt_Label = new System.Windows.Forms.Label();
            this.LLimitTemprPt_Label = new System.Windows.Forms.Label();
            this.HLimitTemprPt_Label = new System.Windows.Forms.Label();
            this.WarningMonitorOFFTemprPt_RadioButton = new System.Windows.Forms.RadioButton();
            this.WarningMonitorONTemprPt_RadioButton = new System.Windows.Forms.RadioButton();
            this.SenserPt_GroupBox = new System.Windows.Forms.GroupBox();
            this.SensorPt_ComboBox = new System.Windows.Forms.ComboBox();
            this.RecFormatTemprPt_GroupBox = new System.Windows.Forms.GroupBox();
            this.AvrgTemprPt_RadioButton = new System.Windows.Forms.RadioButton();
            this.InstantTemprPt_RadioButton = new System.Windows.Forms.RadioButton();
            this.ElectricPage = new System.Windows.Forms.TabPage();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.AvrgElc_RadioButton = new System.Windows.Forms.RadioButton();
            this.InstantElc_RadioButton = new System.Windows.Forms.RadioButton();
            this.WarningMonitorElectric_GroupBox = new System.Windows.Forms.GroupBox();
            this.Electric_Lmt_tabControl = new System.Windows.Forms.TabControl();
            this.Electric_tabPage_before = new System.Windows.Forms.TabPage();
            this.WA_groupBox = new System.Windows.Forms.GroupBox();
            this.LElectricUnit_Label = new System.Windows.Forms.Label();
            this.HElectricUnit_Label = new System.Windows.Forms.Label();
            this.JudgeTimeElectric_ComboBox = new System.Windows.Forms.ComboBox();
            this.JudgeTimeElectric_Label = new System.Windows.Forms.Label();
            this.LLimitElectric_Label = new System.Windows.Forms.Label();
            this.HLimitElectric_Label = new System.Windows.Forms.Label();
            this.Electric_tabPage_after = new System.Windows.Forms.TabPage();
            this.WA_After_groupBox = new System.Windows.Forms.GroupBox();
            this.Scale_Electric_Label = new System.Windows.Forms.Label();
            this.LElectricUnit_After_Label = new System.Windows.Forms.Label();
            this.HElectricUnit_After_Label = new System.Windows.Forms.Label();
            this.JudgeTimeElectric_After_ComboBox = new System.Windows.Forms.ComboBox();
            this.JudgeTimeElectric_After_Label = new System.Windows.Forms.Label();
            this.LLimitElectric_After_Label = new System.Windows.Forms.Label();
            this.HLimitElectric_After_Label = new System.Windows.Forms.Label();
            this.WarningMonitorOFFElectric_RadioButton = new System.Windows.Forms.RadioButton();
            this.WarningMonitorONElectric_RadioButton = new System.Windows.Forms.RadioButton();
            this.VoltPage = new System.Windows.Forms.TabPage();
            this.Preheat_GroupBox = new System.Windows.Forms.GroupBox();
            this.PreheatOutpuTime_GroupBox = new System.Windows.Forms.GroupBox();
            this.PreheatOutputTimeUnit_label = new System.Windows.Forms.Label();
            this.PreheatOutputTime_label = new System.Windows.Forms.Label();
            this.Preheat_ComboBox = new System.Windows.Forms.ComboBox();
            this.WarningMonitorVolt_GroupBox = new System.Windows.Forms.GroupBox();
            this.Volt_Lmt_tabControl = new System.Windows.Forms.TabControl();
            this.Volt_tabPage_before = new System.Windows.Forms.TabPage();
            this.WV_groupBox = new System.Windows.Forms.GroupBox();
            this.LVoltUnit_Label = new System.Windows.Forms.Label();
            this.HVoltUnit_Label = new System.Windows.Forms.Label();
            this.JudgeTimeVolt_ComboBox = new System.Windows.Forms.ComboBox();
            this.JudgeTimeVolt_Label = new System.Windows.Forms.Label();
            this.LLimitVolt_Label = new System.Windows.Forms.Label();
            this.HLimitVolt_Label = new System.Windows.Forms.Label();
            this.Volt_tabPage_after = new System.Windows.Forms.TabPage();
            this.WV_After_groupBox = new System.Windows.Forms.GroupBox();
            this.Scale_Volt_Label = new System.Windows.Forms.Label();
            this.LVoltUnit_After_Label = new System.Windows.Forms.Label();
            this.HVoltUnit_After_Label = new System.Windows.Forms.Label();
            this.JudgeTimeVolt_After_ComboBox = new System.Windows.Forms.ComboBox();
            this.JudgeTimeVolt_After_Label = new System.Windows.Forms.Label();
            this.LLimitVolt_After_Label = new System.Windows.Forms.Label();
            this.HLimitVolt_After_Label = new System.Windows.Forms.Label();
            this.WarningMonitorOFFVolt_RadioButton = new System.Windows.Forms.RadioButton();
            this.WarningMonitorONVolt_RadioButton = new System.Windows.Forms.RadioButton();
            this.LCDVolt_GroupBox = new System.Windows.Forms.GroupBox();
            this.LCD_ComboBox = new System.Windows.Forms.ComboBox();
            this.RecFormatVolt_GroupBox = new System.Windows.Forms.GroupBox();
            this.AvrgVolt_RadioButton = new System.Windows.Forms.RadioButton();
            this.InstantVolt_RadioButton = new System.Windows.Forms.RadioButton();
            this.PulsePage = new System.Windows.Forms.TabPage();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.PulseKindDownRadioButton = new System.Windows.Forms.RadioButton();
            this.PulseKindUpRadioButton = new System.Windows.Forms.RadioButton();
            this.Chtr_groupBox = new System.Windows.Forms.GroupBox();
            this.ChtrOFF_RadioButton = new System.Windows.Forms.RadioButton();
            this.ChtrON_RadioButton = new System.Windows.Forms.RadioButton();
            this.WarningMonitorPulse_GroupBox = new System.Windows.Forms.GroupBox();
            this.WP_groupBox = new System.Windows.Forms.GroupBox();
            this.Pulse_Lmt_tabControl = new System.Windows.Forms.TabControl();
            this.Pulse_tabPage_before = new System.Windows.Forms.TabPage();
            this.WP_Lmt_groupBox = new System.Windows.Forms.GroupBox();
            this.LPulseUnit_Label = new System.Windows.Forms.Label();
            this.HPulseUnit_Label = new System.Windows.Forms.Label();
            this.JudgeTimePulse_ComboBox = new System.Windows.Forms.ComboBox();
            this.JudgeTimePulse_Label = new System.Windows.Forms.Label();
            this.LLimitPulse_Label = new System.Windows.Forms.Label();
            this.HLimitPulse_Label = new System.Windows.Forms.Label();
            this.Pulse_tabPage_after = new System.Windows.Forms.TabPage();
            this.WP_Lmt_After_groupBox = new System.Windows.Forms.GroupBox();
            this.Scale_Pulse_Label = new System.Windows.Forms.Label();
            this.LPulseUnit_After_Label = new System.Windows.Forms.Label();
            this.HPulseUnit_After_Label = new System.Windows.Forms.Label();
            this.JudgeTimePulse_After_ComboBox = new System.Windows.Forms.ComboBox();
            this.JudgeTimePulse_After_Label = new System.Windows.Forms.Label();
            this.LLimitPulse_After_Label = new System.Windows.Forms.Label();
            this.HLimitPulse_After_Label = new System.Windows.Forms.Label();
            this.WarnPulseRadioBtn = new System.Windows.Forms.RadioButton();
            this.Event_GroupBox = new System.Windows.Forms.GroupBox();
            this.PulseWDownRadioButton = new System.Windows.Forms.RadioButton();
            this.PulseWUpRadioButton = new System.Windows.Forms.RadioButton();
            this.WarnEventRadioBtn = new System.Windows.Forms.RadioButton();
            this.WarningMonitorOFFPulse_RadioButton = new System.Windows.Forms.RadioButton();
            this.WarningMonitorONPulse_RadioButton = new System.Windows.Forms.RadioButton();
            this.LCDPulse_GroupBox = new System.Windows.Forms.GroupBox();
            this.PulseLCD_ComboBox = new System.Windows.Forms.ComboBox();
            this.RecFormatPulse_GroupBox = new System.Windows.Forms.GroupBox();
            this.AvrgPulse_RadioButton = new System.Windows.Forms.RadioButton();
            this.InstantPulse_RadioButton = new System.Windows.Forms.RadioButton();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).BeginInit();
            this.RecStartDetail_TabControl.SuspendLayout();
            this.TemprPage.SuspendLayout();
            this.UnitNamgeGroupBox.SuspendLayout();
            this.WarningMonitorTempr_GroupBox.SuspendLayout();
            this.WTCp_groupBox.SuspendLayout();
            this.Senser_GroupBox.SuspendLayout();
            this.TemprPtPage.SuspendLayout();
            this.UnitNamePtGroupBox.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.WTPt_groupBox.SuspendLayout();
            this.SenserPt_GroupBox.SuspendLayout();
            this.RecFormatTemprPt_GroupBox.SuspendLayout();
            this.ElectricPage.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.WarningMonitorElectric_GroupBox.SuspendLayout();
            this.Electric_Lmt_tabControl.SuspendLayout();
            this.Electric_tabPage_before.SuspendLayout();
            this.WA_groupBox.SuspendLayout();
            this.Electric_tabPage_after.SuspendLayout();
            this.WA_After_groupBox.SuspendLayout();
            this.VoltPage.SuspendLayout();
            this.Preheat_GroupBox.SuspendLayout();
            this.PreheatOutpuTime_GroupBox.SuspendLayout();
            this.WarningMonitorVolt_GroupBox.SuspendLayout();
            this.Volt_Lmt_tabControl.SuspendLayout();
            this.Volt_tabPage_before.SuspendLayout();
            this.WV_groupBox.SuspendLayout();
            this.Volt_tabPage_after.SuspendLayout();
            this.WV_After_groupBox.SuspendLayout();
            this.LCDVolt_GroupBox.SuspendLayout();
            this.RecFormatVolt_GroupBox.SuspendLayout();
            this.PulsePage.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.Chtr_groupBox.SuspendLayout();
            this.WarningMonitorPulse_GroupBox.SuspendLayout();
            this.WP_groupBox.SuspendLayout();
            this.Pulse_Lmt_tabControl.SuspendLayout();
            this.Pulse_tabPage_before.SuspendLayout();
            this.WP_Lmt_groupBox.SuspendLayout();
            this.Pulse_tabPage_after.SuspendLayout();
            this.WP_Lmt_After_groupBox.SuspendLayout();
            this.Event_GroupBox.SuspendLayout();
            this.LCDPulse_GroupBox.SuspendLayout();
            this.RecFormatPulse_GroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // errorProvider1
            // 
            this.errorProvider1.ContainerControl = this;
            this.errorProvider1.SetIconAlignment(this.LLimitTempr_TextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("LLimitTempr_TextBox.IconAlignment"))));
            resources.ApplyResources(this.LLimitTempr_TextBox, "LLimitTempr_TextBox");
            this.LLimitTempr_TextBox.Name = "LLimitTempr_TextBox";
            this.LLimitTempr_TextBox.Validation = new Elvelio.Windows.Forms.Validation.ValidationProperty(Elvelio.Windows.Forms.Validation.ValidationData.ValidationDataType.Double, false, false, false, false, "", "", "", "", "", "", "", "", "{0}の項目は必須入力です。", "{0}に入力した型が許されている型({1})と違います。", "{0}に入力した値は{1}と一致しません。", "{0}に入力した値は{1}から{2}の範囲ではありません。", "{0}の入力は形式異常です。", null, null, null, null);
            this.errorProvider1.SetIconAlignment(this.HLimitTempr_TextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("HLimitTempr_TextBox.IconAlignment"))));
            resources.ApplyResources(this.HLimitTempr_TextBox, "HLimitTempr_TextBox");
            this.HLimitTempr_TextBox.Name = "HLimitTempr_TextBox";
            this.HLimitTempr_TextBox.Validation = new Elvelio.Windows.Forms.Validation.ValidationProperty(Elvelio.Windows.Forms.Validation.ValidationData.ValidationDataType.Double, false, false, false, false, "", "", "", "", "", "", "", "", "{0}の項目は必須入力です。", "{0}に入力した型が許されている型({1})と違います。", "{0}に入力した値は{1}と一致しません。", "{0}に入力した値は{1}から{2}の範囲ではありません。", "{0}の入力は形式異常です。", null, null, null, null);
            this.errorProvider1.SetIconAlignment(this.LLimitTemprPt_TextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("LLimitTemprPt_TextBox.IconAlignment"))));
            resources.ApplyResources(this.LLimitTemprPt_TextBox, "LLimitTemprPt_TextBox");
            this.LLimitTemprPt_TextBox.Name = "LLimitTemprPt_TextBox";
            this.LLimitTemprPt_TextBox.Validation = new Elvelio.Windows.Forms.Validation.ValidationProperty(Elvelio.Windows.Forms.Validation.ValidationData.ValidationDataType.Double, false, false, false, false, "", "", "", "", "", "", "", "", "{0}の項目は必須入力です。", "{0}に入力した型が許されている型({1})と違います。", "{0}に入力した値は{1}と一致しません。", "{0}に入力した値は{1}から{2}の範囲ではありません。", "{0}の入力は形式異常です。", null, null, null, null);
            this.errorProvider1.SetIconAlignment(this.HLimitTemprPt_TextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("HLimitTemprPt_TextBox.IconAlignment"))));
            resources.ApplyResources(this.HLimitTemprPt_TextBox, "HLimitTemprPt_TextBox");
            this.HLimitTemprPt_TextBox.Name = "HLimitTemprPt_TextBox";
            this.HLimitTemprPt_TextBox.Validation = new Elvelio.Windows.Forms.Validation.ValidationProperty(Elvelio.Windows.Forms.Validation.ValidationData.ValidationDataType.Double, false, false, false, false, "", "", "", "", "", "", "", "", "{0}の項目は必須入力です。", "{0}に入力した型が許されている型({1})と違います。", "{0}に入力した値は{1}と一致しません。", "{0}に入力した値は{1}から{2}の範囲ではありません。", "{0}の入力は形式異常です。", null, null, null, null);
            this.errorProvider1.SetIconAlignment(this.LLimitElectric_TextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("LLimitElectric_TextBox.IconAlignment"))));
            resources.ApplyResources(this.LLimitElectric_TextBox, "LLimitElectric_TextBox");
            this.LLimitElectric_TextBox.Name = "LLimitElectric_TextBox";
            this.LLimitElectric_TextBox.Validation = new Elvelio.Windows.Forms.Validation.ValidationProperty(Elvelio.Windows.Forms.Validation.ValidationData.ValidationDataType.Double, false, false, false, false, "", "", "", "", "", "", "", "", "{0}の項目は必須入力です。", "{0}に入力した型が許されている型({1})と違います。", "{0}に入力した値は{1}と一致しません。", "{0}に入力した値は{1}から{2}の範囲ではありません。", "{0}の入力は形式異常です。", null, null, null, null);
            this.errorProvider1.SetIconAlignment(this.HLimitElectric_TextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("HLimitElectric_TextBox.IconAlignment"))));
            resources.ApplyResources(this.HLimitElectric_TextBox, "HLimitElectric_TextBox");
            this.HLimitElectric_TextBox.Name = "HLimitElectric_TextBox";
            this.HLimitElectric_TextBox.Validation = new Elvelio.Windows.Forms.Validation.ValidationProperty(Elvelio.Windows.Forms.Validation.ValidationData.ValidationDataType.Double, false, false, false, false, "", "", "", "", "", "", "", "", "{0}の項目は必須入力です。", "{0}に入力した型が許されている型({1})と違います。", "{0}に入力した値は{1}と一致しません。", "{0}に入力した値は{1}から{2}の範囲ではありません。", "{0}の入力は形式異常です。", null, null, null, null);
            this.errorProvider1.SetIconAlignment(this.LLimitElectric_After_TextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("LLimitElectric_After_TextBox.IconAlignment"))));
            resources.ApplyResources(this.LLimitElectric_After_TextBox, "LLimitElectric_After_TextBox");
            this.LLimitElectric_After_TextBox.Name = "LLimitElectric_After_TextBox";
            this.LLimitElectric_After_TextBox.Validation = new Elvelio.Windows.Forms.Validation.ValidationProperty(Elvelio.Windows.Forms.Validation.ValidationData.ValidationDataType.Double, false, false, false, false, "", "", "", "", "", "", "", "", "{0}の項目は必須入力です。", "{0}に入力した型が許されている型({1})と違います。", "{0}に入力した値は{1}と一致しません。", "{0}に入力した値は{1}から{2}の範囲ではありません。", "{0}の入力は形式異常です。", null, null, null, null);
            this.errorProvider1.SetIconAlignment(this.HLimitElectric_After_TextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("HLimitElectric_After_TextBox.IconAlignment"))));
            resources.ApplyResources(this.HLimitElectric_After_TextBox, "HLimitElectric_After_TextBox");
            this.HLimitElectric_After_TextBox.Name = "HLimitElectric_After_TextBox";
            this.HLimitElectric_After_TextBox.Validation = new Elvelio.Windows.Forms.Validation.ValidationProperty(Elvelio.Windows.Forms.Validation.ValidationData.ValidationDataType.Double, false, false, false, false, "", "", "", "", "", "", "", "", "{0}の項目は必須入力です。", "{0}に入力した型が許されている型({1})と違います。", "{0}に入力した値は{1}と一致しません。", "{0}に入力した値は{1}から{2}の範囲ではありません。", "{0}の入力は形式異常です。", null, null, null, null);
            this.errorProvider1.SetIconAlignment(this.PreheatOutTime_TextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("PreheatOutTime_TextBox.IconAlignment"))));
            resources.ApplyResources(this.PreheatOutTime_TextBox, "PreheatOutTime_TextBox");
            this.PreheatOutTime_TextBox.Name = "PreheatOutTime_TextBox";
            this.PreheatOutTime_TextBox.Validation = new Elvelio.Windows.Forms.Validation.ValidationProperty(Elvelio.Windows.Forms.Validation.ValidationData.ValidationDataType.Double, false, false, false, false, "", "", "", "", "", "", "", "", "{0}の項目は必須入力です。", "{0}に入力した型が許されている型({1})と違います。", "{0}に入力した値は{1}と一致しません。", "{0}に入力した値は{1}から{2}の範囲ではありません。", "{0}の入力は形式異常です。", null, null, null, null);
            this.errorProvider1.SetIconAlignment(this.HLimitVolt_TextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("HLimitVolt_TextBox.IconAlignment"))));
            resources.ApplyResources(this.HLimitVolt_TextBox, "HLimitVolt_TextBox");
            this.HLimitVolt_TextBox.Name = "HLimitVolt_TextBox";
            this.HLimitVolt_TextBox.Validation = new Elvelio.Windows.Forms.Validation.ValidationProperty(Elvelio.Windows.Forms.Validation.ValidationData.ValidationDataType.Double, false, false, false, false, "", "", "", "", "", "", "", "", "{0}の項目は必須入力です。", "{0}に入力した型が許されている型({1})と違います。", "{0}に入力した値は{1}と一致しません。", "{0}に入力した値は{1}から{2}の範囲ではありません。", "{0}の入力は形式異常です。", null, null, null, null);
            this.errorProvider1.SetIconAlignment(this.LLimitVolt_TextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("LLimitVolt_TextBox.IconAlignment"))));
            resources.ApplyResources(this.LLimitVolt_TextBox, "LLimitVolt_TextBox");
            this.LLimitVolt_TextBox.Name = "LLimitVolt_TextBox";
            this.LLimitVolt_TextBox.Validation = new Elvelio.Windows.Forms.Validation.ValidationProperty(Elvelio.Windows.Forms.Validation.ValidationData.ValidationDataType.Double, false, false, false, false, "", "", "", "", "", "", "", "", "{0}の項目は必須入力です。", "{0}に入力した型が許されている型({1})と違います。", "{0}に入力した値は{1}と一致しません。", "{0}に入力した値は{1}から{2}の範囲ではありません。", "{0}の入力は形式異常です。", null, null, null, null);
            this.errorProvider1.SetIconAlignment(this.HLimitVolt_After_TextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("HLimitVolt_After_TextBox.IconAlignment"))));
            resources.ApplyResources(this.HLimitVolt_After_TextBox, "HLimitVolt_After_TextBox");
            this.HLimitVolt_After_TextBox.Name = "HLimitVolt_After_TextBox";
            this.HLimitVolt_After_TextBox.Validation = new Elvelio.Windows.Forms.Validation.ValidationProperty(Elvelio.Windows.Forms.Validation.ValidationData.ValidationDataType.Double, false, false, false, false, "", "", "", "", "", "", "", "", "{0}の項目は必須入力です。", "{0}に入力した型が許されている型({1})と違います。", "{0}に入力した値は{1}と一致しません。", "{0}に入力した値は{1}から{2}の範囲ではありません。", "{0}の入力は形式異常です。", null, null, null, null);
            this.errorProvider1.SetIconAlignment(this.LLimitVolt_After_TextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("LLimitVolt_After_TextBox.IconAlignment"))));
            resources.ApplyResources(this.LLimitVolt_After_TextBox, "LLimitVolt_After_TextBox");
            this.LLimitVolt_After_TextBox.Name = "LLimitVolt_After_TextBox";
            this.LLimitVolt_After_TextBox.Validation = new Elvelio.Windows.Forms.Validation.ValidationProperty(Elvelio.Windows.Forms.Validation.ValidationData.ValidationDataType.Double, false, false, false, false, "", "", "", "", "", "", "", "", "{0}の項目は必須入力です。", "{0}に入力した型が許されている型({1})と違います。", "{0}に入力した値は{1}と一致しません。", "{0}に入力した値は{1}から{2}の範囲ではありません。", "{0}の入力は形式異常です。", null, null, null, null);
            this.errorProvider1.SetIconAlignment(this.LLimitPulse_TextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("LLimitPulse_TextBox.IconAlignment"))));
            resources.ApplyResources(this.LLimitPulse_TextBox, "LLimitPulse_TextBox");
            this.LLimitPulse_TextBox.Name = "LLimitPulse_TextBox";
            this.LLimitPulse_TextBox.Validation = new Elvelio.Windows.Forms.Validation.ValidationProperty(Elvelio.Windows.Forms.Validation.ValidationData.ValidationDataType.Double, false, false, false, false, "", "", "", "", "", "", "", "", "{0}の項目は必須入力です。", "{0}に入力した型が許されている型({1})と違います。", "{0}に入力した値は{1}と一致しません。", "{0}に入力した値は{1}から{2}の範囲ではありません。", "{0}の入力は形式異常です。", null, null, null, null);
            this.errorProvider1.SetIconAlignment(this.HLimitPulse_TextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("HLimitPulse_TextBox.IconAlignment"))));
            resources.ApplyResources(this.HLimitPulse_TextBox, "HLimitPulse_TextBox");
            this.HLimitPulse_TextBox.Name = "HLimitPulse_TextBox";
            this.HLimitPulse_TextBox.Validation = new Elvelio.Windows.Forms.Validation.ValidationProperty(Elvelio.Windows.Forms.Validation.ValidationData.ValidationDataType.Double, false, false, false, false, "", "", "", "", "", "", "", "", "{0}の項目は必須入力です。", "{0}に入力した型が許されている型({1})と違います。", "{0}に入力した値は{1}と一致しません。", "{0}に入力した値は{1}から{2}の範囲ではありません。", "{0}の入力は形式異常です。", null, null, null, null);
            this.errorProvider1.SetIconAlignment(this.LLimitPulse_After_TextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("LLimitPulse_After_TextBox.IconAlignment"))));
            resources.ApplyResources(this.LLimitPulse_After_TextBox, "LLimitPulse_After_TextBox");
            this.LLimitPulse_After_TextBox.Name = "LLimitPulse_After_TextBox";
            this.LLimitPulse_After_TextBox.Validation = new Elvelio.Windows.Forms.Validation.ValidationProperty(Elvelio.Windows.Forms.Validation.ValidationData.ValidationDataType.Double, false, false, false, false, "", "", "", "", "", "", "", "", "{0}の項目は必須入力です。", "{0}に入力した型が許されている型({1})と違います。", "{0}に入力した値は{1}と一致しません。", "{0}に入力した値は{1}から{2}の範囲ではありません。", "{0}の入力は形式異常です。", null, null, null, null);
            this.errorProvider1.SetIconAlignment(this.HLimitPulse_After_TextBox, ((System.Windows.Forms.ErrorIconAlignment)(resources.GetObject("HLimitPulse_After_TextBox.IconAlignment"))));
            resources.ApplyResources(this.HLimitPulse_After_TextBox, "HLimitPulse_After_TextBox");
            this.HLimitPulse_After_TextBox.Name = "HLimitPulse_After_TextBox";
            this.HLimitPulse_After_TextBox.Validation = new Elvelio.Windows.Forms.Validation.ValidationProperty(Elvelio.Windows.Forms.Validation.ValidationData.ValidationDataType.Double, false, false, false, false, "", "", "", "", "", "", "", "", "{0}の項目は必須入力です。", "{0}に入力した型が許されている型({1})と違います。", "{0}に入力した値は{1}と一致しません。", "{0}に入力した値は{1}から{2}の範囲ではありません。", "{0}の入力は形式異常です。", null, null, null, null);
            // 
            // Close_Button
            // 
            resources.ApplyResources(this.Close_Button, "Close_Button");
            this.Close_Button.Name = "Close_Button";
            this.Close_Button.UseVisualStyleBackColor = true;
            this.Close_Button.Click += new System.EventHandler(this.Close_Button_Click);
            // 
            // Help_Button
            // 
            resources.ApplyResources(this.Help_Button, "Help_Button");
            this.Help_Button.Name = "Help_Button";
            this.Help_Button.UseVisualStyleBackColor = true;
            this.Help_Button.Click += new System.EventHandler(this.Help_Button_Click);
            // 
            // Apply_Button
            // 
            resources.ApplyResources(this.Apply_Button, "Apply_Button");
            this.Apply_Button.Name = "Apply_Button";
            this.Apply_Button.UseVisualStyleBackColor = true;
            this.Apply_Button.Click += new System.EventHandler(this.Apply_Button_Click_1);
            // 
            // RecStartDetail_TabControl
            // 
            this.RecStartDetail_TabControl.Controls.Add(this.TemprPage);
            this.RecStartDetail_TabControl.Controls.Add(this.TemprPtPage);
            this.RecStartDetail_TabControl.Controls.Add(this.ElectricPage);
            this.RecStartDetail_TabControl.Controls.Add(this.VoltPage);
            this.RecStartDetail_TabControl.Controls.Add(this.PulsePage);
            this.RecStartDetail_TabControl.HotTrack = true;
            resources.ApplyResources(this.RecStartDetail_TabControl, "RecStartDetail_TabControl");
            this.RecStartDetail_TabControl.Name = "RecStartDetail_TabControl";
            this.RecStartDetail_TabControl.SelectedIndex = 0;
            // 
            // TemprPage
            // 
            resources.ApplyResources(this.TemprPage, "TemprPage");
            this.TemprPage.BackColor = System.Drawing.Color.WhiteSmoke;
            this.TemprPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TemprPage.Controls.Add(this.UnitNamgeGroupBox);
            this.TemprPage.Controls.Add(this.WarningMonitorTempr_GroupBox);
            this.TemprPage.Controls.Add(this.Senser_GroupBox);
            this.TemprPage.Name = "TemprPage";
            this.TemprPage.UseVisualStyleBackColor = true;
            // 
            // UnitNamgeGroupBox
            // 
            this.UnitNamgeGroupBox.Controls.Add(this.FahUnit55iThRadioBtn);
            this.UnitNamgeGroupBox.Controls.Add(this.CelUnit55iThRadioBtn);
            this.UnitNamgeGroupBox.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.UnitNamgeGroupBox, "UnitNamgeGroupBox");
            this.UnitNamgeGroupBox.Name = "UnitNamgeGroupBox";
            this.UnitNamgeGroupBox.TabStop = false;
            // 
            // FahUnit55iThRadioBtn
            // 
            this.FahUnit55iThRadioBtn.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.FahUnit55iThRadioBtn, "FahUnit55iThRadioBtn");
            this.FahUnit55iThRadioBtn.Name = "FahUnit55iThRadioBtn";
            this.FahUnit55iThRadioBtn.TabStop = true;
            this.FahUnit55iThRadioBtn.UseVisualStyleBackColor = true;
            // 
            // CelUnit55iThRadioBtn
            // 
            this.CelUnit55iThRadioBtn.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.CelUnit55iThRadioBtn, "CelUnit55iThRadioBtn");
            this.CelUnit55iThRadioBtn.Name = "CelUnit55iThRadioBtn";
            this.CelUnit55iThRadioBtn.TabStop = true;
            this.CelUnit55iThRadioBtn.UseVisualStyleBackColor = true;
            // 
            // WarningMonitorTempr_GroupBox
            // 
            this.WarningMonitorTempr_GroupBox.Controls.Add(this.WTCp_groupBox);
            this.WarningMonitorTempr_GroupBox.Controls.Add(this.WarningMonitorOFFTempr_RadioButton);
            this.WarningMonitorTempr_GroupBox.Controls.Add(this.WarningMonitorONTempr_RadioButton);
            this.WarningMonitorTempr_GroupBox.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.WarningMonitorTempr_GroupBox, "WarningMonitorTempr_GroupBox");
            this.WarningMonitorTempr_GroupBox.Name = "WarningMonitorTempr_GroupBox";
            this.WarningMonitorTempr_GroupBox.TabStop = false;
            // 
            // WTCp_groupBox
            // 
            this.WTCp_groupBox.Controls.Add(this.LLimitTempr_TextBox);
            this.WTCp_groupBox.Controls.Add(this.HLimitTempr_TextBox);
            this.WTCp_groupBox.Controls.Add(this.LTemprUnit_Label);
            this.WTCp_groupBox.Controls.Add(this.HTemprUnit_Label);
            this.WTCp_groupBox.Controls.Add(this.JudgeTimeTempr_ComboBox);
            this.WTCp_groupBox.Controls.Add(this.JudgeTimeTempr_Label);
            this.WTCp_groupBox.Controls.Add(this.LLimitTempr_Label);
            this.WTCp_groupBox.Controls.Add(this.HLimitTempr_Label);
            resources.ApplyResources(this.WTCp_groupBox, "WTCp_groupBox");
            this.WTCp_groupBox.Name = "WTCp_groupBox";
            this.WTCp_groupBox.TabStop = false;
            // 
            // LTemprUnit_Label
            // 
            resources.ApplyResources(this.LTemprUnit_Label, "LTemprUnit_Label");
            this.LTemprUnit_Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LTemprUnit_Label.Name = "LTemprUnit_Label";
            // 
            // HTemprUnit_Label
            // 
            resources.ApplyResources(this.HTemprUnit_Label, "HTemprUnit_Label");
            this.HTemprUnit_Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.HTemprUnit_Label.Name = "HTemprUnit_Label";
            // 
            // JudgeTimeTempr_ComboBox
            // 
            this.JudgeTimeTempr_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.JudgeTimeTempr_ComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.JudgeTimeTempr_ComboBox, "JudgeTimeTempr_ComboBox");
            this.JudgeTimeTempr_ComboBox.Name = "JudgeTimeTempr_ComboBox";
            // 
            // JudgeTimeTempr_Label
            // 
            resources.ApplyResources(this.JudgeTimeTempr_Label, "JudgeTimeTempr_Label");
            this.JudgeTimeTempr_Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.JudgeTimeTempr_Label.Name = "JudgeTimeTempr_Label";
            // 
            // LLimitTempr_Label
            // 
            resources.ApplyResources(this.LLimitTempr_Label, "LLimitTempr_Label");
            this.LLimitTempr_Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LLimitTempr_Label.Name = "LLimitTempr_Label";
            // 
            // HLimitTempr_Label
            // 
            resources.ApplyResources(this.HLimitTempr_Label, "HLimitTempr_Label");
            this.HLimitTempr_Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.HLimitTempr_Label.Name = "HLimitTempr_Label";
            // 
            // WarningMonitorOFFTempr_RadioButton
            // 
            resources.ApplyResources(this.WarningMonitorOFFTempr_RadioButton, "WarningMonitorOFFTempr_RadioButton");
            this.WarningMonitorOFFTempr_RadioButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.WarningMonitorOFFTempr_RadioButton.Name = "WarningMonitorOFFTempr_RadioButton";
            this.WarningMonitorOFFTempr_RadioButton.TabStop = true;
            this.WarningMonitorOFFTempr_RadioButton.UseVisualStyleBackColor = true;
            // 
            // WarningMonitorONTempr_RadioButton
            // 
            resources.ApplyResources(this.WarningMonitorONTempr_RadioButton, "WarningMonitorONTempr_RadioButton");
            this.WarningMonitorONTempr_RadioButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.WarningMonitorONTempr_RadioButton.Name = "WarningMonitorONTempr_RadioButton";
            this.WarningMonitorONTempr_RadioButton.TabStop = true;
            this.WarningMonitorONTempr_RadioButton.UseVisualStyleBackColor = true;
            // 
            // Senser_GroupBox
            // 
            this.Senser_GroupBox.Controls.Add(this.Sensor_ComboBox);
            this.Senser_GroupBox.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.Senser_GroupBox, "Senser_GroupBox");
            this.Senser_GroupBox.Name = "Senser_GroupBox";
            this.Senser_GroupBox.TabStop = false;
            // 
            // Sensor_ComboBox
            // 
            this.Sensor_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Sensor_ComboBox.Items.AddRange(new object[] {
            resources.GetString("Sensor_ComboBox.Items"),
            resources.GetString("Sensor_ComboBox.Items1"),
            resources.GetString("Sensor_ComboBox.Items2"),
            resources.GetString("Sensor_ComboBox.Items3")});
            resources.ApplyResources(this.Sensor_ComboBox, "Sensor_ComboBox");
            this.Sensor_ComboBox.Name = "Sensor_ComboBox";
            // 
            // TemprPtPage
            // 
            resources.ApplyResources(this.TemprPtPage, "TemprPtPage");
            this.TemprPtPage.BackColor = System.Drawing.Color.WhiteSmoke;
            this.TemprPtPage.Controls.Add(this.UnitNamePtGroupBox);
            this.TemprPtPage.Controls.Add(this.groupBox1);
            this.TemprPtPage.Controls.Add(this.SenserPt_GroupBox);
            this.TemprPtPage.Controls.Add(this.RecFormatTemprPt_GroupBox);
            this.TemprPtPage.Name = "TemprPtPage";
            this.TemprPtPage.UseVisualStyleBackColor = true;
            // 
            // UnitNamePtGroupBox
            // 
            this.UnitNamePtGroupBox.Controls.Add(this.FahUnit55iPtRadioBtn);
            this.UnitNamePtGroupBox.Controls.Add(this.CellUnit55iPtRadioBtn);
            this.UnitNamePtGroupBox.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.UnitNamePtGroupBox, "UnitNamePtGroupBox");
            this.UnitNamePtGroupBox.Name = "UnitNamePtGroupBox";
            this.UnitNamePtGroupBox.TabStop = false;
            // 
            // FahUnit55iPtRadioBtn
            // 
            this.FahUnit55iPtRadioBtn.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.FahUnit55iPtRadioBtn, "FahUnit55iPtRadioBtn");
            this.FahUnit55iPtRadioBtn.Name = "FahUnit55iPtRadioBtn";
            this.FahUnit55iPtRadioBtn.TabStop = true;
            this.FahUnit55iPtRadioBtn.UseVisualStyleBackColor = true;
            // 
            // CellUnit55iPtRadioBtn
            // 
            this.CellUnit55iPtRadioBtn.ForeColor = System.Drawing.SystemColors.WindowText;
            resources.ApplyResources(this.CellUnit55iPtRadioBtn, "CellUnit55iPtRadioBtn");
            this.CellUnit55iPtRadioBtn.Name = "CellUnit55iPtRadioBtn";
            this.CellUnit55iPtRadioBtn.TabStop = true;
            this.CellUnit55iPtRadioBtn.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.WTPt_groupBox);
            this.groupBox1.Controls.Add(this.WarningMonitorOFFTemprPt_RadioButton);
            this.groupBox1.Controls.Add(this.WarningMonitorONTemprPt_RadioButton);
            this.groupBox1.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.groupBox1, "groupBox1");
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.TabStop = false;
            // 
            // WTPt_groupBox
            // 
            this.WTPt_groupBox.Controls.Add(this.LLimitTemprPt_TextBox);
            this.WTPt_groupBox.Controls.Add(this.HLimitTemprPt_TextBox);
            this.WTPt_groupBox.Controls.Add(this.PtHumiUnit_Label);
            this.WTPt_groupBox.Controls.Add(this.PtTemprUnit_Label);
            this.WTPt_groupBox.Controls.Add(this.JudgeTimeTemprPt_ComboBox);
            this.WTPt_groupBox.Controls.Add(this.JudgeTimeTemprPt_Label);
            this.WTPt_groupBox.Controls.Add(this.LLimitTemprPt_Label);
            this.WTPt_groupBox.Controls.Add(this.HLimitTemprPt_Label);
            resources.ApplyResources(this.WTPt_groupBox, "WTPt_groupBox");
            this.WTPt_groupBox.Name = "WTPt_groupBox";
            this.WTPt_groupBox.TabStop = false;
            // 
            // PtHumiUnit_Label
            // 
            this.PtHumiUnit_Label.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.PtHumiUnit_Label, "PtHumiUnit_Label");
            this.PtHumiUnit_Label.Name = "PtHumiUnit_Label";
            // 
            // PtTemprUnit_Label
            // 
            this.PtTemprUnit_Label.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.PtTemprUnit_Label, "PtTemprUnit_Label");
            this.PtTemprUnit_Label.Name = "PtTemprUnit_Label";
            // 
            // JudgeTimeTemprPt_ComboBox
            // 
            this.JudgeTimeTemprPt_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.JudgeTimeTemprPt_ComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.JudgeTimeTemprPt_ComboBox, "JudgeTimeTemprPt_ComboBox");
            this.JudgeTimeTemprPt_ComboBox.Name = "JudgeTimeTemprPt_ComboBox";
            // 
            // JudgeTimeTemprPt_Label
            // 
            resources.ApplyResources(this.JudgeTimeTemprPt_Label, "JudgeTimeTemprPt_Label");
            this.JudgeTimeTemprPt_Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.JudgeTimeTemprPt_Label.Name = "JudgeTimeTemprPt_Label";
            // 
            // LLimitTemprPt_Label
            // 
            resources.ApplyResources(this.LLimitTemprPt_Label, "LLimitTemprPt_Label");
            this.LLimitTemprPt_Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LLimitTemprPt_Label.Name = "LLimitTemprPt_Label";
            // 
            // HLimitTemprPt_Label
            // 
            resources.ApplyResources(this.HLimitTemprPt_Label, "HLimitTemprPt_Label");
            this.HLimitTemprPt_Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.HLimitTemprPt_Label.Name = "HLimitTemprPt_Label";
            // 
            // WarningMonitorOFFTemprPt_RadioButton
            // 
            resources.ApplyResources(this.WarningMonitorOFFTemprPt_RadioButton, "WarningMonitorOFFTemprPt_RadioButton");
            this.WarningMonitorOFFTemprPt_RadioButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.WarningMonitorOFFTemprPt_RadioButton.Name = "WarningMonitorOFFTemprPt_RadioButton";
            this.WarningMonitorOFFTemprPt_RadioButton.TabStop = true;
            this.WarningMonitorOFFTemprPt_RadioButton.UseVisualStyleBackColor = true;
            // 
            // WarningMonitorONTemprPt_RadioButton
            // 
            resources.ApplyResources(this.WarningMonitorONTemprPt_RadioButton, "WarningMonitorONTemprPt_RadioButton");
            this.WarningMonitorONTemprPt_RadioButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.WarningMonitorONTemprPt_RadioButton.Name = "WarningMonitorONTemprPt_RadioButton";
            this.WarningMonitorONTemprPt_RadioButton.TabStop = true;
            this.WarningMonitorONTemprPt_RadioButton.UseVisualStyleBackColor = true;
            // 
            // SenserPt_GroupBox
            // 
            this.SenserPt_GroupBox.Controls.Add(this.SensorPt_ComboBox);
            this.SenserPt_GroupBox.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.SenserPt_GroupBox, "SenserPt_GroupBox");
            this.SenserPt_GroupBox.Name = "SenserPt_GroupBox";
            this.SenserPt_GroupBox.TabStop = false;
            // 
            // SensorPt_ComboBox
            // 
            this.SensorPt_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.SensorPt_ComboBox.Items.AddRange(new object[] {
            resources.GetString("SensorPt_ComboBox.Items"),
            resources.GetString("SensorPt_ComboBox.Items1")});
            resources.ApplyResources(this.SensorPt_ComboBox, "SensorPt_ComboBox");
            this.SensorPt_ComboBox.Name = "SensorPt_ComboBox";
            // 
            // RecFormatTemprPt_GroupBox
            // 
            this.RecFormatTemprPt_GroupBox.Controls.Add(this.AvrgTemprPt_RadioButton);
            this.RecFormatTemprPt_GroupBox.Controls.Add(this.InstantTemprPt_RadioButton);
            this.RecFormatTemprPt_GroupBox.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.RecFormatTemprPt_GroupBox, "RecFormatTemprPt_GroupBox");
            this.RecFormatTemprPt_GroupBox.Name = "RecFormatTemprPt_GroupBox";
            this.RecFormatTemprPt_GroupBox.TabStop = false;
            // 
            // AvrgTemprPt_RadioButton
            // 
            resources.ApplyResources(this.AvrgTemprPt_RadioButton, "AvrgTemprPt_RadioButton");
            this.AvrgTemprPt_RadioButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.AvrgTemprPt_RadioButton.Name = "AvrgTemprPt_RadioButton";
            this.AvrgTemprPt_RadioButton.TabStop = true;
            this.AvrgTemprPt_RadioButton.UseVisualStyleBackColor = true;
            // 
            // InstantTemprPt_RadioButton
            // 
            resources.ApplyResources(this.InstantTemprPt_RadioButton, "InstantTemprPt_RadioButton");
            this.InstantTemprPt_RadioButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.InstantTemprPt_RadioButton.Name = "InstantTemprPt_RadioButton";
            this.InstantTemprPt_RadioButton.TabStop = true;
            this.InstantTemprPt_RadioButton.UseVisualStyleBackColor = true;
            // 
            // ElectricPage
            // 
            resources.ApplyResources(this.ElectricPage, "ElectricPage");
            this.ElectricPage.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ElectricPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.ElectricPage.Controls.Add(this.groupBox4);
            this.ElectricPage.Controls.Add(this.WarningMonitorElectric_GroupBox);
            this.ElectricPage.Name = "ElectricPage";
            this.ElectricPage.UseVisualStyleBackColor = true;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.AvrgElc_RadioButton);
            this.groupBox4.Controls.Add(this.InstantElc_RadioButton);
            this.groupBox4.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.groupBox4, "groupBox4");
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.TabStop = false;
            // 
            // AvrgElc_RadioButton
            // 
            resources.ApplyResources(this.AvrgElc_RadioButton, "AvrgElc_RadioButton");
            this.AvrgElc_RadioButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.AvrgElc_RadioButton.Name = "AvrgElc_RadioButton";
            this.AvrgElc_RadioButton.TabStop = true;
            this.AvrgElc_RadioButton.UseVisualStyleBackColor = true;
            // 
            // InstantElc_RadioButton
            // 
            resources.ApplyResources(this.InstantElc_RadioButton, "InstantElc_RadioButton");
            this.InstantElc_RadioButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.InstantElc_RadioButton.Name = "InstantElc_RadioButton";
            this.InstantElc_RadioButton.TabStop = true;
            this.InstantElc_RadioButton.UseVisualStyleBackColor = true;
            // 
            // WarningMonitorElectric_GroupBox
            // 
            this.WarningMonitorElectric_GroupBox.Controls.Add(this.Electric_Lmt_tabControl);
            this.WarningMonitorElectric_GroupBox.Controls.Add(this.WarningMonitorOFFElectric_RadioButton);
            this.WarningMonitorElectric_GroupBox.Controls.Add(this.WarningMonitorONElectric_RadioButton);
            this.WarningMonitorElectric_GroupBox.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.WarningMonitorElectric_GroupBox, "WarningMonitorElectric_GroupBox");
            this.WarningMonitorElectric_GroupBox.Name = "WarningMonitorElectric_GroupBox";
            this.WarningMonitorElectric_GroupBox.TabStop = false;
            // 
            // Electric_Lmt_tabControl
            // 
            this.Electric_Lmt_tabControl.Controls.Add(this.Electric_tabPage_before);
            this.Electric_Lmt_tabControl.Controls.Add(this.Electric_tabPage_after);
            resources.ApplyResources(this.Electric_Lmt_tabControl, "Electric_Lmt_tabControl");
            this.Electric_Lmt_tabControl.Name = "Electric_Lmt_tabControl";
            this.Electric_Lmt_tabControl.SelectedIndex = 0;
            // 
            // Electric_tabPage_before
            // 
            this.Electric_tabPage_before.Controls.Add(this.WA_groupBox);
            resources.ApplyResources(this.Electric_tabPage_before, "Electric_tabPage_before");
            this.Electric_tabPage_before.Name = "Electric_tabPage_before";
            this.Electric_tabPage_before.UseVisualStyleBackColor = true;
            // 
            // WA_groupBox
            // 
            this.WA_groupBox.Controls.Add(this.LLimitElectric_TextBox);
            this.WA_groupBox.Controls.Add(this.HLimitElectric_TextBox);
            this.WA_groupBox.Controls.Add(this.LElectricUnit_Label);
            this.WA_groupBox.Controls.Add(this.HElectricUnit_Label);
            this.WA_groupBox.Controls.Add(this.JudgeTimeElectric_ComboBox);
            this.WA_groupBox.Controls.Add(this.JudgeTimeElectric_Label);
            this.WA_groupBox.Controls.Add(this.LLimitElectric_Label);
            this.WA_groupBox.Controls.Add(this.HLimitElectric_Label);
            resources.ApplyResources(this.WA_groupBox, "WA_groupBox");
            this.WA_groupBox.Name = "WA_groupBox";
            this.WA_groupBox.TabStop = false;
            // 
            // LElectricUnit_Label
            // 
            resources.ApplyResources(this.LElectricUnit_Label, "LElectricUnit_Label");
            this.LElectricUnit_Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LElectricUnit_Label.Name = "LElectricUnit_Label";
            // 
            // HElectricUnit_Label
            // 
            resources.ApplyResources(this.HElectricUnit_Label, "HElectricUnit_Label");
            this.HElectricUnit_Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.HElectricUnit_Label.Name = "HElectricUnit_Label";
            // 
            // JudgeTimeElectric_ComboBox
            // 
            this.JudgeTimeElectric_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.JudgeTimeElectric_ComboBox.FormattingEnabled = true;
            this.JudgeTimeElectric_ComboBox.Items.AddRange(new object[] {
            resources.GetString("JudgeTimeElectric_ComboBox.Items"),
            resources.GetString("JudgeTimeElectric_ComboBox.Items1"),
            resources.GetString("JudgeTimeElectric_ComboBox.Items2"),
            resources.GetString("JudgeTimeElectric_ComboBox.Items3"),
            resources.GetString("JudgeTimeElectric_ComboBox.Items4"),
            resources.GetString("JudgeTimeElectric_ComboBox.Items5"),
            resources.GetString("JudgeTimeElectric_ComboBox.Items6"),
            resources.GetString("JudgeTimeElectric_ComboBox.Items7"),
            resources.GetString("JudgeTimeElectric_ComboBox.Items8"),
            resources.GetString("JudgeTimeElectric_ComboBox.Items9")});
            resources.ApplyResources(this.JudgeTimeElectric_ComboBox, "JudgeTimeElectric_ComboBox");
            this.JudgeTimeElectric_ComboBox.Name = "JudgeTimeElectric_ComboBox";
            // 
            // JudgeTimeElectric_Label
            // 
            resources.ApplyResources(this.JudgeTimeElectric_Label, "JudgeTimeElectric_Label");
            this.JudgeTimeElectric_Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.JudgeTimeElectric_Label.Name = "JudgeTimeElectric_Label";
            // 
            // LLimitElectric_Label
            // 
            resources.ApplyResources(this.LLimitElectric_Label, "LLimitElectric_Label");
            this.LLimitElectric_Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LLimitElectric_Label.Name = "LLimitElectric_Label";
            // 
            // HLimitElectric_Label
            // 
            resources.ApplyResources(this.HLimitElectric_Label, "HLimitElectric_Label");
            this.HLimitElectric_Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.HLimitElectric_Label.Name = "HLimitElectric_Label";
            // 
            // Electric_tabPage_after
            // 
            this.Electric_tabPage_after.Controls.Add(this.WA_After_groupBox);
            resources.ApplyResources(this.Electric_tabPage_after, "Electric_tabPage_after");
            this.Electric_tabPage_after.Name = "Electric_tabPage_after";
            this.Electric_tabPage_after.UseVisualStyleBackColor = true;
            // 
            // WA_After_groupBox
            // 
            this.WA_After_groupBox.Controls.Add(this.Scale_Electric_Label);
            this.WA_After_groupBox.Controls.Add(this.LLimitElectric_After_TextBox);
            this.WA_After_groupBox.Controls.Add(this.HLimitElectric_After_TextBox);
            this.WA_After_groupBox.Controls.Add(this.LElectricUnit_After_Label);
            this.WA_After_groupBox.Controls.Add(this.HElectricUnit_After_Label);
            this.WA_After_groupBox.Controls.Add(this.JudgeTimeElectric_After_ComboBox);
            this.WA_After_groupBox.Controls.Add(this.JudgeTimeElectric_After_Label);
            this.WA_After_groupBox.Controls.Add(this.LLimitElectric_After_Label);
            this.WA_After_groupBox.Controls.Add(this.HLimitElectric_After_Label);
            resources.ApplyResources(this.WA_After_groupBox, "WA_After_groupBox");
            this.WA_After_groupBox.Name = "WA_After_groupBox";
            this.WA_After_groupBox.TabStop = false;
            // 
            // Scale_Electric_Label
            // 
            resources.ApplyResources(this.Scale_Electric_Label, "Scale_Electric_Label");
            this.Scale_Electric_Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Scale_Electric_Label.Name = "Scale_Electric_Label";
            // 
            // LElectricUnit_After_Label
            // 
            resources.ApplyResources(this.LElectricUnit_After_Label, "LElectricUnit_After_Label");
            this.LElectricUnit_After_Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LElectricUnit_After_Label.Name = "LElectricUnit_After_Label";
            // 
            // HElectricUnit_After_Label
            // 
            resources.ApplyResources(this.HElectricUnit_After_Label, "HElectricUnit_After_Label");
            this.HElectricUnit_After_Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.HElectricUnit_After_Label.Name = "HElectricUnit_After_Label";
            // 
            // JudgeTimeElectric_After_ComboBox
            // 
            this.JudgeTimeElectric_After_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.JudgeTimeElectric_After_ComboBox.FormattingEnabled = true;
            this.JudgeTimeElectric_After_ComboBox.Items.AddRange(new object[] {
            resources.GetString("JudgeTimeElectric_After_ComboBox.Items"),
            resources.GetString("JudgeTimeElectric_After_ComboBox.Items1"),
            resources.GetString("JudgeTimeElectric_After_ComboBox.Items2"),
            resources.GetString("JudgeTimeElectric_After_ComboBox.Items3"),
            resources.GetString("JudgeTimeElectric_After_ComboBox.Items4"),
            resources.GetString("JudgeTimeElectric_After_ComboBox.Items5"),
            resources.GetString("JudgeTimeElectric_After_ComboBox.Items6"),
            resources.GetString("JudgeTimeElectric_After_ComboBox.Items7"),
            resources.GetString("JudgeTimeElectric_After_ComboBox.Items8"),
            resources.GetString("JudgeTimeElectric_After_ComboBox.Items9")});
            resources.ApplyResources(this.JudgeTimeElectric_After_ComboBox, "JudgeTimeElectric_After_ComboBox");
            this.JudgeTimeElectric_After_ComboBox.Name = "JudgeTimeElectric_After_ComboBox";
            // 
            // JudgeTimeElectric_After_Label
            // 
            resources.ApplyResources(this.JudgeTimeElectric_After_Label, "JudgeTimeElectric_After_Label");
            this.JudgeTimeElectric_After_Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.JudgeTimeElectric_After_Label.Name = "JudgeTimeElectric_After_Label";
            // 
            // LLimitElectric_After_Label
            // 
            resources.ApplyResources(this.LLimitElectric_After_Label, "LLimitElectric_After_Label");
            this.LLimitElectric_After_Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LLimitElectric_After_Label.Name = "LLimitElectric_After_Label";
            // 
            // HLimitElectric_After_Label
            // 
            resources.ApplyResources(this.HLimitElectric_After_Label, "HLimitElectric_After_Label");
            this.HLimitElectric_After_Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.HLimitElectric_After_Label.Name = "HLimitElectric_After_Label";
            // 
            // WarningMonitorOFFElectric_RadioButton
            // 
            resources.ApplyResources(this.WarningMonitorOFFElectric_RadioButton, "WarningMonitorOFFElectric_RadioButton");
            this.WarningMonitorOFFElectric_RadioButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.WarningMonitorOFFElectric_RadioButton.Name = "WarningMonitorOFFElectric_RadioButton";
            this.WarningMonitorOFFElectric_RadioButton.TabStop = true;
            this.WarningMonitorOFFElectric_RadioButton.UseVisualStyleBackColor = true;
            // 
            // WarningMonitorONElectric_RadioButton
            // 
            resources.ApplyResources(this.WarningMonitorONElectric_RadioButton, "WarningMonitorONElectric_RadioButton");
            this.WarningMonitorONElectric_RadioButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.WarningMonitorONElectric_RadioButton.Name = "WarningMonitorONElectric_RadioButton";
            this.WarningMonitorONElectric_RadioButton.TabStop = true;
            this.WarningMonitorONElectric_RadioButton.UseVisualStyleBackColor = true;
            // 
            // VoltPage
            // 
            resources.ApplyResources(this.VoltPage, "VoltPage");
            this.VoltPage.BackColor = System.Drawing.Color.WhiteSmoke;
            this.VoltPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.VoltPage.Controls.Add(this.Preheat_GroupBox);
            this.VoltPage.Controls.Add(this.WarningMonitorVolt_GroupBox);
            this.VoltPage.Controls.Add(this.LCDVolt_GroupBox);
            this.VoltPage.Controls.Add(this.RecFormatVolt_GroupBox);
            this.VoltPage.Name = "VoltPage";
            this.VoltPage.UseVisualStyleBackColor = true;
            // 
            // Preheat_GroupBox
            // 
            this.Preheat_GroupBox.Controls.Add(this.PreheatOutpuTime_GroupBox);
            this.Preheat_GroupBox.Controls.Add(this.Preheat_ComboBox);
            this.Preheat_GroupBox.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.Preheat_GroupBox, "Preheat_GroupBox");
            this.Preheat_GroupBox.Name = "Preheat_GroupBox";
            this.Preheat_GroupBox.TabStop = false;
            // 
            // PreheatOutpuTime_GroupBox
            // 
            this.PreheatOutpuTime_GroupBox.Controls.Add(this.PreheatOutTime_TextBox);
            this.PreheatOutpuTime_GroupBox.Controls.Add(this.PreheatOutputTimeUnit_label);
            this.PreheatOutpuTime_GroupBox.Controls.Add(this.PreheatOutputTime_label);
            resources.ApplyResources(this.PreheatOutpuTime_GroupBox, "PreheatOutpuTime_GroupBox");
            this.PreheatOutpuTime_GroupBox.Name = "PreheatOutpuTime_GroupBox";
            this.PreheatOutpuTime_GroupBox.TabStop = false;
            // 
            // PreheatOutputTimeUnit_label
            // 
            resources.ApplyResources(this.PreheatOutputTimeUnit_label, "PreheatOutputTimeUnit_label");
            this.PreheatOutputTimeUnit_label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.PreheatOutputTimeUnit_label.Name = "PreheatOutputTimeUnit_label";
            // 
            // PreheatOutputTime_label
            // 
            resources.ApplyResources(this.PreheatOutputTime_label, "PreheatOutputTime_label");
            this.PreheatOutputTime_label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.PreheatOutputTime_label.Name = "PreheatOutputTime_label";
            // 
            // Preheat_ComboBox
            // 
            this.Preheat_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.Preheat_ComboBox.FormattingEnabled = true;
            this.Preheat_ComboBox.Items.AddRange(new object[] {
            resources.GetString("Preheat_ComboBox.Items"),
            resources.GetString("Preheat_ComboBox.Items1"),
            resources.GetString("Preheat_ComboBox.Items2")});
            resources.ApplyResources(this.Preheat_ComboBox, "Preheat_ComboBox");
            this.Preheat_ComboBox.Name = "Preheat_ComboBox";
            // 
            // WarningMonitorVolt_GroupBox
            // 
            this.WarningMonitorVolt_GroupBox.Controls.Add(this.Volt_Lmt_tabControl);
            this.WarningMonitorVolt_GroupBox.Controls.Add(this.WarningMonitorOFFVolt_RadioButton);
            this.WarningMonitorVolt_GroupBox.Controls.Add(this.WarningMonitorONVolt_RadioButton);
            this.WarningMonitorVolt_GroupBox.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.WarningMonitorVolt_GroupBox, "WarningMonitorVolt_GroupBox");
            this.WarningMonitorVolt_GroupBox.Name = "WarningMonitorVolt_GroupBox";
            this.WarningMonitorVolt_GroupBox.TabStop = false;
            // 
            // Volt_Lmt_tabControl
            // 
            this.Volt_Lmt_tabControl.Controls.Add(this.Volt_tabPage_before);
            this.Volt_Lmt_tabControl.Controls.Add(this.Volt_tabPage_after);
            resources.ApplyResources(this.Volt_Lmt_tabControl, "Volt_Lmt_tabControl");
            this.Volt_Lmt_tabControl.Name = "Volt_Lmt_tabControl";
            this.Volt_Lmt_tabControl.SelectedIndex = 0;
            // 
            // Volt_tabPage_before
            // 
            this.Volt_tabPage_before.Controls.Add(this.WV_groupBox);
            resources.ApplyResources(this.Volt_tabPage_before, "Volt_tabPage_before");
            this.Volt_tabPage_before.Name = "Volt_tabPage_before";
            this.Volt_tabPage_before.UseVisualStyleBackColor = true;
            // 
            // WV_groupBox
            // 
            this.WV_groupBox.Controls.Add(this.HLimitVolt_TextBox);
            this.WV_groupBox.Controls.Add(this.LLimitVolt_TextBox);
            this.WV_groupBox.Controls.Add(this.LVoltUnit_Label);
            this.WV_groupBox.Controls.Add(this.HVoltUnit_Label);
            this.WV_groupBox.Controls.Add(this.JudgeTimeVolt_ComboBox);
            this.WV_groupBox.Controls.Add(this.JudgeTimeVolt_Label);
            this.WV_groupBox.Controls.Add(this.LLimitVolt_Label);
            this.WV_groupBox.Controls.Add(this.HLimitVolt_Label);
            resources.ApplyResources(this.WV_groupBox, "WV_groupBox");
            this.WV_groupBox.Name = "WV_groupBox";
            this.WV_groupBox.TabStop = false;
            // 
            // LVoltUnit_Label
            // 
            resources.ApplyResources(this.LVoltUnit_Label, "LVoltUnit_Label");
            this.LVoltUnit_Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LVoltUnit_Label.Name = "LVoltUnit_Label";
            // 
            // HVoltUnit_Label
            // 
            resources.ApplyResources(this.HVoltUnit_Label, "HVoltUnit_Label");
            this.HVoltUnit_Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.HVoltUnit_Label.Name = "HVoltUnit_Label";
            // 
            // JudgeTimeVolt_ComboBox
            // 
            this.JudgeTimeVolt_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.JudgeTimeVolt_ComboBox.FormattingEnabled = true;
            this.JudgeTimeVolt_ComboBox.Items.AddRange(new object[] {
            resources.GetString("JudgeTimeVolt_ComboBox.Items"),
            resources.GetString("JudgeTimeVolt_ComboBox.Items1"),
            resources.GetString("JudgeTimeVolt_ComboBox.Items2"),
            resources.GetString("JudgeTimeVolt_ComboBox.Items3"),
            resources.GetString("JudgeTimeVolt_ComboBox.Items4"),
            resources.GetString("JudgeTimeVolt_ComboBox.Items5"),
            resources.GetString("JudgeTimeVolt_ComboBox.Items6"),
            resources.GetString("JudgeTimeVolt_ComboBox.Items7"),
            resources.GetString("JudgeTimeVolt_ComboBox.Items8"),
            resources.GetString("JudgeTimeVolt_ComboBox.Items9")});
            resources.ApplyResources(this.JudgeTimeVolt_ComboBox, "JudgeTimeVolt_ComboBox");
            this.JudgeTimeVolt_ComboBox.Name = "JudgeTimeVolt_ComboBox";
            // 
            // JudgeTimeVolt_Label
            // 
            resources.ApplyResources(this.JudgeTimeVolt_Label, "JudgeTimeVolt_Label");
            this.JudgeTimeVolt_Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.JudgeTimeVolt_Label.Name = "JudgeTimeVolt_Label";
            // 
            // LLimitVolt_Label
            // 
            resources.ApplyResources(this.LLimitVolt_Label, "LLimitVolt_Label");
            this.LLimitVolt_Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LLimitVolt_Label.Name = "LLimitVolt_Label";
            // 
            // HLimitVolt_Label
            // 
            resources.ApplyResources(this.HLimitVolt_Label, "HLimitVolt_Label");
            this.HLimitVolt_Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.HLimitVolt_Label.Name = "HLimitVolt_Label";
            // 
            // Volt_tabPage_after
            // 
            this.Volt_tabPage_after.Controls.Add(this.WV_After_groupBox);
            resources.ApplyResources(this.Volt_tabPage_after, "Volt_tabPage_after");
            this.Volt_tabPage_after.Name = "Volt_tabPage_after";
            this.Volt_tabPage_after.UseVisualStyleBackColor = true;
            // 
            // WV_After_groupBox
            // 
            this.WV_After_groupBox.Controls.Add(this.Scale_Volt_Label);
            this.WV_After_groupBox.Controls.Add(this.HLimitVolt_After_TextBox);
            this.WV_After_groupBox.Controls.Add(this.LLimitVolt_After_TextBox);
            this.WV_After_groupBox.Controls.Add(this.LVoltUnit_After_Label);
            this.WV_After_groupBox.Controls.Add(this.HVoltUnit_After_Label);
            this.WV_After_groupBox.Controls.Add(this.JudgeTimeVolt_After_ComboBox);
            this.WV_After_groupBox.Controls.Add(this.JudgeTimeVolt_After_Label);
            this.WV_After_groupBox.Controls.Add(this.LLimitVolt_After_Label);
            this.WV_After_groupBox.Controls.Add(this.HLimitVolt_After_Label);
            resources.ApplyResources(this.WV_After_groupBox, "WV_After_groupBox");
            this.WV_After_groupBox.Name = "WV_After_groupBox";
            this.WV_After_groupBox.TabStop = false;
            // 
            // Scale_Volt_Label
            // 
            resources.ApplyResources(this.Scale_Volt_Label, "Scale_Volt_Label");
            this.Scale_Volt_Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Scale_Volt_Label.Name = "Scale_Volt_Label";
            // 
            // LVoltUnit_After_Label
            // 
            resources.ApplyResources(this.LVoltUnit_After_Label, "LVoltUnit_After_Label");
            this.LVoltUnit_After_Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LVoltUnit_After_Label.Name = "LVoltUnit_After_Label";
            // 
            // HVoltUnit_After_Label
            // 
            resources.ApplyResources(this.HVoltUnit_After_Label, "HVoltUnit_After_Label");
            this.HVoltUnit_After_Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.HVoltUnit_After_Label.Name = "HVoltUnit_After_Label";
            // 
            // JudgeTimeVolt_After_ComboBox
            // 
            this.JudgeTimeVolt_After_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.JudgeTimeVolt_After_ComboBox.FormattingEnabled = true;
            this.JudgeTimeVolt_After_ComboBox.Items.AddRange(new object[] {
            resources.GetString("JudgeTimeVolt_After_ComboBox.Items"),
            resources.GetString("JudgeTimeVolt_After_ComboBox.Items1"),
            resources.GetString("JudgeTimeVolt_After_ComboBox.Items2"),
            resources.GetString("JudgeTimeVolt_After_ComboBox.Items3"),
            resources.GetString("JudgeTimeVolt_After_ComboBox.Items4"),
            resources.GetString("JudgeTimeVolt_After_ComboBox.Items5"),
            resources.GetString("JudgeTimeVolt_After_ComboBox.Items6"),
            resources.GetString("JudgeTimeVolt_After_ComboBox.Items7"),
            resources.GetString("JudgeTimeVolt_After_ComboBox.Items8"),
            resources.GetString("JudgeTimeVolt_After_ComboBox.Items9")});
            resources.ApplyResources(this.JudgeTimeVolt_After_ComboBox, "JudgeTimeVolt_After_ComboBox");
            this.JudgeTimeVolt_After_ComboBox.Name = "JudgeTimeVolt_After_ComboBox";
            // 
            // JudgeTimeVolt_After_Label
            // 
            resources.ApplyResources(this.JudgeTimeVolt_After_Label, "JudgeTimeVolt_After_Label");
            this.JudgeTimeVolt_After_Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.JudgeTimeVolt_After_Label.Name = "JudgeTimeVolt_After_Label";
            // 
            // LLimitVolt_After_Label
            // 
            resources.ApplyResources(this.LLimitVolt_After_Label, "LLimitVolt_After_Label");
            this.LLimitVolt_After_Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LLimitVolt_After_Label.Name = "LLimitVolt_After_Label";
            // 
            // HLimitVolt_After_Label
            // 
            resources.ApplyResources(this.HLimitVolt_After_Label, "HLimitVolt_After_Label");
            this.HLimitVolt_After_Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.HLimitVolt_After_Label.Name = "HLimitVolt_After_Label";
            // 
            // WarningMonitorOFFVolt_RadioButton
            // 
            resources.ApplyResources(this.WarningMonitorOFFVolt_RadioButton, "WarningMonitorOFFVolt_RadioButton");
            this.WarningMonitorOFFVolt_RadioButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.WarningMonitorOFFVolt_RadioButton.Name = "WarningMonitorOFFVolt_RadioButton";
            this.WarningMonitorOFFVolt_RadioButton.TabStop = true;
            this.WarningMonitorOFFVolt_RadioButton.UseVisualStyleBackColor = true;
            // 
            // WarningMonitorONVolt_RadioButton
            // 
            resources.ApplyResources(this.WarningMonitorONVolt_RadioButton, "WarningMonitorONVolt_RadioButton");
            this.WarningMonitorONVolt_RadioButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.WarningMonitorONVolt_RadioButton.Name = "WarningMonitorONVolt_RadioButton";
            this.WarningMonitorONVolt_RadioButton.TabStop = true;
            this.WarningMonitorONVolt_RadioButton.UseVisualStyleBackColor = true;
            // 
            // LCDVolt_GroupBox
            // 
            this.LCDVolt_GroupBox.Controls.Add(this.LCD_ComboBox);
            this.LCDVolt_GroupBox.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.LCDVolt_GroupBox, "LCDVolt_GroupBox");
            this.LCDVolt_GroupBox.Name = "LCDVolt_GroupBox";
            this.LCDVolt_GroupBox.TabStop = false;
            // 
            // LCD_ComboBox
            // 
            this.LCD_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.LCD_ComboBox.FormattingEnabled = true;
            resources.ApplyResources(this.LCD_ComboBox, "LCD_ComboBox");
            this.LCD_ComboBox.Name = "LCD_ComboBox";
            // 
            // RecFormatVolt_GroupBox
            // 
            this.RecFormatVolt_GroupBox.Controls.Add(this.AvrgVolt_RadioButton);
            this.RecFormatVolt_GroupBox.Controls.Add(this.InstantVolt_RadioButton);
            this.RecFormatVolt_GroupBox.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.RecFormatVolt_GroupBox, "RecFormatVolt_GroupBox");
            this.RecFormatVolt_GroupBox.Name = "RecFormatVolt_GroupBox";
            this.RecFormatVolt_GroupBox.TabStop = false;
            // 
            // AvrgVolt_RadioButton
            // 
            resources.ApplyResources(this.AvrgVolt_RadioButton, "AvrgVolt_RadioButton");
            this.AvrgVolt_RadioButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.AvrgVolt_RadioButton.Name = "AvrgVolt_RadioButton";
            this.AvrgVolt_RadioButton.TabStop = true;
            this.AvrgVolt_RadioButton.UseVisualStyleBackColor = true;
            // 
            // InstantVolt_RadioButton
            // 
            resources.ApplyResources(this.InstantVolt_RadioButton, "InstantVolt_RadioButton");
            this.InstantVolt_RadioButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.InstantVolt_RadioButton.Name = "InstantVolt_RadioButton";
            this.InstantVolt_RadioButton.TabStop = true;
            this.InstantVolt_RadioButton.UseVisualStyleBackColor = true;
            // 
            // PulsePage
            // 
            resources.ApplyResources(this.PulsePage, "PulsePage");
            this.PulsePage.BackColor = System.Drawing.Color.WhiteSmoke;
            this.PulsePage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PulsePage.Controls.Add(this.groupBox5);
            this.PulsePage.Controls.Add(this.Chtr_groupBox);
            this.PulsePage.Controls.Add(this.WarningMonitorPulse_GroupBox);
            this.PulsePage.Controls.Add(this.LCDPulse_GroupBox);
            this.PulsePage.Controls.Add(this.RecFormatPulse_GroupBox);
            this.PulsePage.Name = "PulsePage";
            this.PulsePage.UseVisualStyleBackColor = true;
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.PulseKindDownRadioButton);
            this.groupBox5.Controls.Add(this.PulseKindUpRadioButton);
            this.groupBox5.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.groupBox5, "groupBox5");
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.TabStop = false;
            // 
            // PulseKindDownRadioButton
            // 
            resources.ApplyResources(this.PulseKindDownRadioButton, "PulseKindDownRadioButton");
            this.PulseKindDownRadioButton.ForeColor = System.Drawing.SystemColors.WindowText;
            this.PulseKindDownRadioButton.Name = "PulseKindDownRadioButton";
            this.PulseKindDownRadioButton.TabStop = true;
            this.PulseKindDownRadioButton.UseVisualStyleBackColor = true;
            // 
            // PulseKindUpRadioButton
            // 
            resources.ApplyResources(this.PulseKindUpRadioButton, "PulseKindUpRadioButton");
            this.PulseKindUpRadioButton.ForeColor = System.Drawing.SystemColors.WindowText;
            this.PulseKindUpRadioButton.Name = "PulseKindUpRadioButton";
            this.PulseKindUpRadioButton.TabStop = true;
            this.PulseKindUpRadioButton.UseVisualStyleBackColor = true;
            // 
            // Chtr_groupBox
            // 
            this.Chtr_groupBox.Controls.Add(this.ChtrOFF_RadioButton);
            this.Chtr_groupBox.Controls.Add(this.ChtrON_RadioButton);
            this.Chtr_groupBox.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.Chtr_groupBox, "Chtr_groupBox");
            this.Chtr_groupBox.Name = "Chtr_groupBox";
            this.Chtr_groupBox.TabStop = false;
            // 
            // ChtrOFF_RadioButton
            // 
            resources.ApplyResources(this.ChtrOFF_RadioButton, "ChtrOFF_RadioButton");
            this.ChtrOFF_RadioButton.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ChtrOFF_RadioButton.Name = "ChtrOFF_RadioButton";
            this.ChtrOFF_RadioButton.TabStop = true;
            this.ChtrOFF_RadioButton.UseVisualStyleBackColor = true;
            // 
            // ChtrON_RadioButton
            // 
            resources.ApplyResources(this.ChtrON_RadioButton, "ChtrON_RadioButton");
            this.ChtrON_RadioButton.ForeColor = System.Drawing.SystemColors.WindowText;
            this.ChtrON_RadioButton.Name = "ChtrON_RadioButton";
            this.ChtrON_RadioButton.TabStop = true;
            this.ChtrON_RadioButton.UseVisualStyleBackColor = true;
            // 
            // WarningMonitorPulse_GroupBox
            // 
            this.WarningMonitorPulse_GroupBox.Controls.Add(this.WP_groupBox);
            this.WarningMonitorPulse_GroupBox.Controls.Add(this.WarningMonitorOFFPulse_RadioButton);
            this.WarningMonitorPulse_GroupBox.Controls.Add(this.WarningMonitorONPulse_RadioButton);
            this.WarningMonitorPulse_GroupBox.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.WarningMonitorPulse_GroupBox, "WarningMonitorPulse_GroupBox");
            this.WarningMonitorPulse_GroupBox.Name = "WarningMonitorPulse_GroupBox";
            this.WarningMonitorPulse_GroupBox.TabStop = false;
            // 
            // WP_groupBox
            // 
            this.WP_groupBox.Controls.Add(this.Pulse_Lmt_tabControl);
            this.WP_groupBox.Controls.Add(this.WarnPulseRadioBtn);
            this.WP_groupBox.Controls.Add(this.Event_GroupBox);
            this.WP_groupBox.Controls.Add(this.WarnEventRadioBtn);
            this.WP_groupBox.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.WP_groupBox, "WP_groupBox");
            this.WP_groupBox.Name = "WP_groupBox";
            this.WP_groupBox.TabStop = false;
            // 
            // Pulse_Lmt_tabControl
            // 
            this.Pulse_Lmt_tabControl.Controls.Add(this.Pulse_tabPage_before);
            this.Pulse_Lmt_tabControl.Controls.Add(this.Pulse_tabPage_after);
            resources.ApplyResources(this.Pulse_Lmt_tabControl, "Pulse_Lmt_tabControl");
            this.Pulse_Lmt_tabControl.Name = "Pulse_Lmt_tabControl";
            this.Pulse_Lmt_tabControl.SelectedIndex = 0;
            // 
            // Pulse_tabPage_before
            // 
            this.Pulse_tabPage_before.Controls.Add(this.WP_Lmt_groupBox);
            resources.ApplyResources(this.Pulse_tabPage_before, "Pulse_tabPage_before");
            this.Pulse_tabPage_before.Name = "Pulse_tabPage_before";
            this.Pulse_tabPage_before.UseVisualStyleBackColor = true;
            // 
            // WP_Lmt_groupBox
            // 
            this.WP_Lmt_groupBox.Controls.Add(this.LLimitPulse_TextBox);
            this.WP_Lmt_groupBox.Controls.Add(this.HLimitPulse_TextBox);
            this.WP_Lmt_groupBox.Controls.Add(this.LPulseUnit_Label);
            this.WP_Lmt_groupBox.Controls.Add(this.HPulseUnit_Label);
            this.WP_Lmt_groupBox.Controls.Add(this.JudgeTimePulse_ComboBox);
            this.WP_Lmt_groupBox.Controls.Add(this.JudgeTimePulse_Label);
            this.WP_Lmt_groupBox.Controls.Add(this.LLimitPulse_Label);
            this.WP_Lmt_groupBox.Controls.Add(this.HLimitPulse_Label);
            resources.ApplyResources(this.WP_Lmt_groupBox, "WP_Lmt_groupBox");
            this.WP_Lmt_groupBox.Name = "WP_Lmt_groupBox";
            this.WP_Lmt_groupBox.TabStop = false;
            // 
            // LPulseUnit_Label
            // 
            resources.ApplyResources(this.LPulseUnit_Label, "LPulseUnit_Label");
            this.LPulseUnit_Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LPulseUnit_Label.Name = "LPulseUnit_Label";
            // 
            // HPulseUnit_Label
            // 
            resources.ApplyResources(this.HPulseUnit_Label, "HPulseUnit_Label");
            this.HPulseUnit_Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.HPulseUnit_Label.Name = "HPulseUnit_Label";
            // 
            // JudgeTimePulse_ComboBox
            // 
            this.JudgeTimePulse_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.JudgeTimePulse_ComboBox.FormattingEnabled = true;
            this.JudgeTimePulse_ComboBox.Items.AddRange(new object[] {
            resources.GetString("JudgeTimePulse_ComboBox.Items"),
            resources.GetString("JudgeTimePulse_ComboBox.Items1"),
            resources.GetString("JudgeTimePulse_ComboBox.Items2"),
            resources.GetString("JudgeTimePulse_ComboBox.Items3"),
            resources.GetString("JudgeTimePulse_ComboBox.Items4"),
            resources.GetString("JudgeTimePulse_ComboBox.Items5"),
            resources.GetString("JudgeTimePulse_ComboBox.Items6"),
            resources.GetString("JudgeTimePulse_ComboBox.Items7"),
            resources.GetString("JudgeTimePulse_ComboBox.Items8"),
            resources.GetString("JudgeTimePulse_ComboBox.Items9"),
            resources.GetString("JudgeTimePulse_ComboBox.Items10")});
            resources.ApplyResources(this.JudgeTimePulse_ComboBox, "JudgeTimePulse_ComboBox");
            this.JudgeTimePulse_ComboBox.Name = "JudgeTimePulse_ComboBox";
            // 
            // JudgeTimePulse_Label
            // 
            resources.ApplyResources(this.JudgeTimePulse_Label, "JudgeTimePulse_Label");
            this.JudgeTimePulse_Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.JudgeTimePulse_Label.Name = "JudgeTimePulse_Label";
            // 
            // LLimitPulse_Label
            // 
            resources.ApplyResources(this.LLimitPulse_Label, "LLimitPulse_Label");
            this.LLimitPulse_Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LLimitPulse_Label.Name = "LLimitPulse_Label";
            // 
            // HLimitPulse_Label
            // 
            resources.ApplyResources(this.HLimitPulse_Label, "HLimitPulse_Label");
            this.HLimitPulse_Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.HLimitPulse_Label.Name = "HLimitPulse_Label";
            // 
            // Pulse_tabPage_after
            // 
            this.Pulse_tabPage_after.Controls.Add(this.WP_Lmt_After_groupBox);
            resources.ApplyResources(this.Pulse_tabPage_after, "Pulse_tabPage_after");
            this.Pulse_tabPage_after.Name = "Pulse_tabPage_after";
            this.Pulse_tabPage_after.UseVisualStyleBackColor = true;
            // 
            // WP_Lmt_After_groupBox
            // 
            this.WP_Lmt_After_groupBox.Controls.Add(this.Scale_Pulse_Label);
            this.WP_Lmt_After_groupBox.Controls.Add(this.LLimitPulse_After_TextBox);
            this.WP_Lmt_After_groupBox.Controls.Add(this.HLimitPulse_After_TextBox);
            this.WP_Lmt_After_groupBox.Controls.Add(this.LPulseUnit_After_Label);
            this.WP_Lmt_After_groupBox.Controls.Add(this.HPulseUnit_After_Label);
            this.WP_Lmt_After_groupBox.Controls.Add(this.JudgeTimePulse_After_ComboBox);
            this.WP_Lmt_After_groupBox.Controls.Add(this.JudgeTimePulse_After_Label);
            this.WP_Lmt_After_groupBox.Controls.Add(this.LLimitPulse_After_Label);
            this.WP_Lmt_After_groupBox.Controls.Add(this.HLimitPulse_After_Label);
            resources.ApplyResources(this.WP_Lmt_After_groupBox, "WP_Lmt_After_groupBox");
            this.WP_Lmt_After_groupBox.Name = "WP_Lmt_After_groupBox";
            this.WP_Lmt_After_groupBox.TabStop = false;
            // 
            // Scale_Pulse_Label
            // 
            resources.ApplyResources(this.Scale_Pulse_Label, "Scale_Pulse_Label");
            this.Scale_Pulse_Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.Scale_Pulse_Label.Name = "Scale_Pulse_Label";
            // 
            // LPulseUnit_After_Label
            // 
            resources.ApplyResources(this.LPulseUnit_After_Label, "LPulseUnit_After_Label");
            this.LPulseUnit_After_Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LPulseUnit_After_Label.Name = "LPulseUnit_After_Label";
            // 
            // HPulseUnit_After_Label
            // 
            resources.ApplyResources(this.HPulseUnit_After_Label, "HPulseUnit_After_Label");
            this.HPulseUnit_After_Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.HPulseUnit_After_Label.Name = "HPulseUnit_After_Label";
            // 
            // JudgeTimePulse_After_ComboBox
            // 
            this.JudgeTimePulse_After_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.JudgeTimePulse_After_ComboBox.FormattingEnabled = true;
            this.JudgeTimePulse_After_ComboBox.Items.AddRange(new object[] {
            resources.GetString("JudgeTimePulse_After_ComboBox.Items"),
            resources.GetString("JudgeTimePulse_After_ComboBox.Items1"),
            resources.GetString("JudgeTimePulse_After_ComboBox.Items2"),
            resources.GetString("JudgeTimePulse_After_ComboBox.Items3"),
            resources.GetString("JudgeTimePulse_After_ComboBox.Items4"),
            resources.GetString("JudgeTimePulse_After_ComboBox.Items5"),
            resources.GetString("JudgeTimePulse_After_ComboBox.Items6"),
            resources.GetString("JudgeTimePulse_After_ComboBox.Items7"),
            resources.GetString("JudgeTimePulse_After_ComboBox.Items8"),
            resources.GetString("JudgeTimePulse_After_ComboBox.Items9"),
            resources.GetString("JudgeTimePulse_After_ComboBox.Items10")});
            resources.ApplyResources(this.JudgeTimePulse_After_ComboBox, "JudgeTimePulse_After_ComboBox");
            this.JudgeTimePulse_After_ComboBox.Name = "JudgeTimePulse_After_ComboBox";
            // 
            // JudgeTimePulse_After_Label
            // 
            resources.ApplyResources(this.JudgeTimePulse_After_Label, "JudgeTimePulse_After_Label");
            this.JudgeTimePulse_After_Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.JudgeTimePulse_After_Label.Name = "JudgeTimePulse_After_Label";
            // 
            // LLimitPulse_After_Label
            // 
            resources.ApplyResources(this.LLimitPulse_After_Label, "LLimitPulse_After_Label");
            this.LLimitPulse_After_Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.LLimitPulse_After_Label.Name = "LLimitPulse_After_Label";
            // 
            // HLimitPulse_After_Label
            // 
            resources.ApplyResources(this.HLimitPulse_After_Label, "HLimitPulse_After_Label");
            this.HLimitPulse_After_Label.ForeColor = System.Drawing.SystemColors.ControlText;
            this.HLimitPulse_After_Label.Name = "HLimitPulse_After_Label";
            // 
            // WarnPulseRadioBtn
            // 
            resources.ApplyResources(this.WarnPulseRadioBtn, "WarnPulseRadioBtn");
            this.WarnPulseRadioBtn.ForeColor = System.Drawing.SystemColors.WindowText;
            this.WarnPulseRadioBtn.Name = "WarnPulseRadioBtn";
            this.WarnPulseRadioBtn.TabStop = true;
            this.WarnPulseRadioBtn.UseVisualStyleBackColor = true;
            // 
            // Event_GroupBox
            // 
            this.Event_GroupBox.Controls.Add(this.PulseWDownRadioButton);
            this.Event_GroupBox.Controls.Add(this.PulseWUpRadioButton);
            resources.ApplyResources(this.Event_GroupBox, "Event_GroupBox");
            this.Event_GroupBox.Name = "Event_GroupBox";
            this.Event_GroupBox.TabStop = false;
            // 
            // PulseWDownRadioButton
            // 
            resources.ApplyResources(this.PulseWDownRadioButton, "PulseWDownRadioButton");
            this.PulseWDownRadioButton.ForeColor = System.Drawing.SystemColors.WindowText;
            this.PulseWDownRadioButton.Name = "PulseWDownRadioButton";
            this.PulseWDownRadioButton.TabStop = true;
            this.PulseWDownRadioButton.UseVisualStyleBackColor = true;
            // 
            // PulseWUpRadioButton
            // 
            resources.ApplyResources(this.PulseWUpRadioButton, "PulseWUpRadioButton");
            this.PulseWUpRadioButton.ForeColor = System.Drawing.SystemColors.WindowText;
            this.PulseWUpRadioButton.Name = "PulseWUpRadioButton";
            this.PulseWUpRadioButton.TabStop = true;
            this.PulseWUpRadioButton.UseVisualStyleBackColor = true;
            // 
            // WarnEventRadioBtn
            // 
            resources.ApplyResources(this.WarnEventRadioBtn, "WarnEventRadioBtn");
            this.WarnEventRadioBtn.ForeColor = System.Drawing.SystemColors.WindowText;
            this.WarnEventRadioBtn.Name = "WarnEventRadioBtn";
            this.WarnEventRadioBtn.TabStop = true;
            this.WarnEventRadioBtn.UseVisualStyleBackColor = true;
            // 
            // WarningMonitorOFFPulse_RadioButton
            // 
            resources.ApplyResources(this.WarningMonitorOFFPulse_RadioButton, "WarningMonitorOFFPulse_RadioButton");
            this.WarningMonitorOFFPulse_RadioButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.WarningMonitorOFFPulse_RadioButton.Name = "WarningMonitorOFFPulse_RadioButton";
            this.WarningMonitorOFFPulse_RadioButton.TabStop = true;
            this.WarningMonitorOFFPulse_RadioButton.UseVisualStyleBackColor = true;
            // 
            // WarningMonitorONPulse_RadioButton
            // 
            resources.ApplyResources(this.WarningMonitorONPulse_RadioButton, "WarningMonitorONPulse_RadioButton");
            this.WarningMonitorONPulse_RadioButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.WarningMonitorONPulse_RadioButton.Name = "WarningMonitorONPulse_RadioButton";
            this.WarningMonitorONPulse_RadioButton.TabStop = true;
            this.WarningMonitorONPulse_RadioButton.UseVisualStyleBackColor = true;
            // 
            // LCDPulse_GroupBox
            // 
            this.LCDPulse_GroupBox.Controls.Add(this.PulseLCD_ComboBox);
            this.LCDPulse_GroupBox.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.LCDPulse_GroupBox, "LCDPulse_GroupBox");
            this.LCDPulse_GroupBox.Name = "LCDPulse_GroupBox";
            this.LCDPulse_GroupBox.TabStop = false;
            // 
            // PulseLCD_ComboBox
            // 
            this.PulseLCD_ComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.PulseLCD_ComboBox.FormattingEnabled = true;
            this.PulseLCD_ComboBox.Items.AddRange(new object[] {
            resources.GetString("PulseLCD_ComboBox.Items"),
            resources.GetString("PulseLCD_ComboBox.Items1"),
            resources.GetString("PulseLCD_ComboBox.Items2"),
            resources.GetString("PulseLCD_ComboBox.Items3")});
            resources.ApplyResources(this.PulseLCD_ComboBox, "PulseLCD_ComboBox");
            this.PulseLCD_ComboBox.Name = "PulseLCD_ComboBox";
            // 
            // RecFormatPulse_GroupBox
            // 
            this.RecFormatPulse_GroupBox.Controls.Add(this.AvrgPulse_RadioButton);
            this.RecFormatPulse_GroupBox.Controls.Add(this.InstantPulse_RadioButton);
            this.RecFormatPulse_GroupBox.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            resources.ApplyResources(this.RecFormatPulse_GroupBox, "RecFormatPulse_GroupBox");
            this.RecFormatPulse_GroupBox.Name = "RecFormatPulse_GroupBox";
            this.RecFormatPulse_GroupBox.TabStop = false;
            // 
            // AvrgPulse_RadioButton
            // 
            resources.ApplyResources(this.AvrgPulse_RadioButton, "AvrgPulse_RadioButton");
            this.AvrgPulse_RadioButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.AvrgPulse_RadioButton.Name = "AvrgPulse_RadioButton";
            this.AvrgPulse_RadioButton.TabStop = true;
            this.AvrgPulse_RadioButton.UseVisualStyleBackColor = true;
            // 
            // InstantPulse_RadioButton
            // 
            resources.ApplyResources(this.InstantPulse_RadioButton, "InstantPulse_RadioButton");
            this.InstantPulse_RadioButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.InstantPulse_RadioButton.Name = "InstantPulse_RadioButton";
            this.InstantPulse_RadioButton.TabStop = true;
            this.InstantPulse_RadioButton.UseVisualStyleBackColor = true;
            // 
            // RecStartDetail_TR55i_Form
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.Close_Button);
            this.Controls.Add(this.Help_Button);
            this.Controls.Add(this.Apply_Button);
            this.Controls.Add(this.RecStartDetail_TabControl);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "RecStartDetail_TR55i_Form";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.Load += new System.EventHandler(this.RecStartDetail_TR55i_Load);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider1)).EndInit();
            this.RecStartDetail_TabControl.ResumeLayout(false);
            this.TemprPage.ResumeLayout(false);
            this.UnitNamgeGroupBox.ResumeLayout(false);
            this.WarningMonitorTempr_GroupBox.ResumeLayout(false);
            this.WarningMonitorTempr_GroupBox.PerformLayout();
            this.WTCp_groupBox.ResumeLayout(false);
            this.WTCp_groupBox.PerformLayout();
            this.Senser_GroupBox.ResumeLayout(false);
            this.TemprPtPage.ResumeLayout(false);
            this.UnitNamePtGroupBox.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.WTPt_groupBox.ResumeLayout(false);
            this.WTPt_groupBox.PerformLayout();
            this.SenserPt_GroupBox.ResumeLayout(false);
            this.RecFormatTemprPt_GroupBox.ResumeLayout(false);
            this.RecFormatTemprPt_GroupBox.PerformLayout();
            this.ElectricPage.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.WarningMonitorElectric_GroupBox.ResumeLayout(false);
            this.WarningMonitorElectric_GroupBox.PerformLayout();
            this.Electric_Lmt_tabControl.ResumeLayout(false);
            this.Electric_tabPage_before.ResumeLayout(false);
            this.WA_groupBox.ResumeLayout(false);
            this.WA_groupBox.PerformLayout();
            this.Electric_tabPage_after.ResumeLayout(false);
            this.WA_After_groupBox.ResumeLayout(false);
            this.WA_After_groupBox.PerformLayout();
            this.VoltPage.ResumeLayout(false);
            this.Preheat_GroupBox.ResumeLayout(false);
            this.PreheatOutpuTime_GroupBox.ResumeLayout(false);
            this.PreheatOutpuTime_GroupBox.PerformLayout();
            this.WarningMonitorVolt_GroupBox.ResumeLayout(false);
            this.WarningMonitorVolt_GroupBox.PerformLayout();
            this.Volt_Lmt_tabControl.ResumeLayout(false);
            this.Volt_tabPage_before.ResumeLayout(false);
            this.WV_groupBox.ResumeLayout(false);
            this.WV_groupBox.PerformLayout();
            this.Volt_tabPage_after.ResumeLayout(false);
            this.WV_After_groupBox.ResumeLayout(false);
            this.WV_After_groupBox.PerformLayout();
            this.LCDVolt_GroupBox.ResumeLayout(false);
            this.RecFormatVolt_GroupBox.ResumeLayout(false);
            this.RecFormatVolt_GroupBox.PerformLayout();
            this.PulsePage.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.Chtr_groupBox.ResumeLayout(false);
            this.Chtr_groupBox.PerformLayout();
            this.WarningMonitorPulse_GroupBox.ResumeLayout(false);
            this.WarningMonitorPulse_GroupBox.PerformLayout();
            this.WP_groupBox.ResumeLayout(false);
            this.WP_groupBox.PerformLayout();
            this.Pulse_Lmt_tabControl.ResumeLayout(false);
            this.Pulse_tabPage_before.ResumeLayout(false);
            this.WP_Lmt_groupBox.ResumeLayout(false);
            this.WP_Lmt_groupBox.PerformLayout();
            this.Pulse_tabPage_after.ResumeLayout(false);
            this.WP_Lmt_After_groupBox.ResumeLayout(false);
            this.WP_Lmt_After_groupBox.PerformLayout();
            this.Event_GroupBox.ResumeLayout(false);
            this.Event_GroupBox.PerformLayout();
            this.LCDPulse_GroupBox.ResumeLayout(false);
            this.RecFormatPulse_GroupBox.ResumeLayout(false);
            this.RecFormatPulse_GroupBox.PerformLayout();
            this.ResumeLayout(false);

		}
		#endregion

        /// <summary>
        /// TR556Sからのセパレート情報受け取りとタブジェクト初期化
        /// </summary>
        /// <param name="d">セパレート情報クラスの参照</param>
        /// <param name="sc">スケール設定クラスの参照</param>
        public RecStartDetail_TR55i_Form(RecStartInfo_TR55i_Base d, ScaleSettings sc)
        {
            // Must run first: the helper constructors below receive this form and errorProvider1,
            // and neither exists until the designer code has run.
            InitializeComponent();
            _stInfo_TR55i_base = d;
            _scaleSettings = sc;
            // Maps each measurement kind to its helper class. TemprCp and TemprPt each have their
            // own form, and volt, electric and pulse have one each.
            switch (d.TR55i_StDetailData.recunit)
            {
                case UnitEnum.TemprCpData: // 温度(熱電対)
                    _baseForm = new RecStartDetail_TR55i_TemprCp_C_Form(d, this, _scaleSettings, this.errorProvider1);
                    break;
                case UnitEnum.TemprPtData: // 温度(測温抵抗体)
                    _baseForm = new RecStartDetail_TR55i_TemprPt_C_Form(d, this, _scaleSettings, this.errorProvider1);
                    break;
                case UnitEnum.VoltData: // 電圧
                    _baseForm = new RecStartDetail_TR55i_VoltForm(d, this, _scaleSettings, this.errorProvider1);
                    break;
                case UnitEnum.ElectricData: // 電流
                    _baseForm = new RecStartDetail_TR55i_ElectricForm(d, this, _scaleSettings, this.errorProvider1);
                    break;
                case UnitEnum.PulseData: // パルス
                    _baseForm = new RecStartDetail_TR55i_PulseForm(d, this, _scaleSettings, this.errorProvider1);
                    break;
            }

            // Only a form with a helper gets the limit-box validation rules installed.
            if (_baseForm != null)
            {
                // Lets focus leave a text box that fails validation, so a user can switch tabs
                // with a bad value still entered. The Validating events still fire.
                this.AutoValidate = AutoValidate.EnableAllowFocusChange;
                _baseForm.SetWarningMonitorLimitTextBoxValidation();
            }
        }

        private void RecStartDetail_TR55i_Load(object sender, System.EventArgs e)
        {
            // The designer already sets this to false; here it is set again at load.
            MaximizeBox = false;
            if (_baseForm != null)
            {
                // データタブ表示セット
                _baseForm.SetTabData();

                // 計測種別以外のタブページを非表示にする。
                _tabPageManager = new TabPageManager(RecStartDetail_TabControl);
                // The loop runs once per UnitEnum member and hides page i. The next line casts
                // recunit to int and uses it as a page index, so enum values must match the page
                // order Tempr, TemprPt, Electric, Volt, Pulse. For example, a recunit whose value
                // is 2 leaves ElectricPage as the only visible page.
                for (int i = 0; i < Enum.GetValues(typeof(UnitEnum)).Length; i++)
                {
                    _tabPageManager.ChangeTabPageVisible(i, false);
                }

                _tabPageManager.ChangeTabPageVisible((int)_stInfo_TR55i_base.TR55i_StDetailData.recunit, true);

            }
            else
            {
                // 異常な起動状態のためメッセージを表示
                MyUty.MyMsgBox(Properties.Message.BaseComError, this);
            }
        }

        /// <summary>
        /// The Click handler of Apply_Button.
        /// </summary>
        private void Apply_Button_Click_1(object sender, System.EventArgs e)
        {
            // When validation fails, nothing is copied, no flags change and the dialog stays open.
            if (_baseForm.IsDetailDialogValidation())
            {
                // Copies the control values back first. The change checks on the next lines run
                // after this copy, and their results go into the shared settings object.
                _baseForm.GetTabData();    // 共通データ取得

                _stInfo_TR55i_base.SetDetailSettingFlag(_baseForm.IsDetailChanged());
                _stInfo_TR55i_base.SetChgSensorFlag(_baseForm.IsSensorChanged());

                // Dumps the stored detail data for debugging; it has no effect on the result.
                _stInfo_TR55i_base.Debug_DispDetailCommonData();

                // The message box is modal, so the dialog closes only after the user dismisses it.
                MyUty.MyMsgBox(Properties.Message.RECST_SETTING, this);
                // Close sets no DialogResult of its own, so a caller gets no result code and must
                // rely on the flags stored in _stInfo_TR55i_base.
                base.Close();
            }
        }

        /// <summary>
        /// Closes without calling GetTabData, so edits made in the controls are dropped and the
        /// settings object keeps its earlier values.
        /// </summary>
        private void Close_Button_Click(object sender, System.EventArgs e)
        {
            base.Close();
        }

        private void Help_Button_Click(object sender, System.EventArgs e)
        {
            // Opens the help topic for this dialog; the created object is not stored.
            new MyHelpChm("RecStartDetailSet.htm", true);
        }

    }
}

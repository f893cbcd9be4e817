/*
 * Application settings dialog with two options: whether the resident companion program runs, and
 * whether temperatures show in Celsius or Fahrenheit. The constructor sets the UI culture from the
 * OEM language, builds the controls, then fills them from values read through ProcessCom and
 * ForOEM. OK stores the resident flags and starts or stops the resident process. It then stores
 * the unit (0 Celsius, 1 Fahrenheit) and closes. Cancel closes without writing anything.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Reflection;
using System.Diagnostics;

using Elvelio.Windows.Forms;

using Td5xFibCom_CS.dll.Td5xCom;

namespace TR5xS
{
    /// <summary>
    /// AplSettingsDlg の概要の説明です。
    /// </summary>
    public class AplSettingsDlg : System.Windows.Forms.Form
    {
        private System.Windows.Forms.CheckBox ConnectStart_CheckBox;
        private System.Windows.Forms.Button OK_Btn;
        private System.Windows.Forms.Button Cancel_Btn;
        private System.Windows.Forms.Button Help_Btn;
        private System.ComponentModel.Container components;
        private System.Windows.Forms.GroupBox DiplayUnitGroupBox;
        private System.Windows.Forms.RadioButton FahRadioBtn;
        private System.Windows.Forms.RadioButton CelRadioBtn;
        private System.Windows.Forms.Label ReStart_Mes;

        /// <summary>
        /// Shared by every instance of the dialog; it supplies the language string for the culture
        /// and the OEM unit that can override the stored unit.
        /// </summary>
        static ForOEM oemInfo = ForOEM.GetInstance();

        /// <summary>
        /// All reads and writes of the stored flags, plus the process checks, go through this one
        /// instance.
        /// </summary>
        private ProcessCom proCom = new ProcessCom();

        public AplSettingsDlg()
        {
            //カルチャの設定
            System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(oemInfo.GetLangString());
            // The culture is set before this call because ApplyResources inside it reads the
            // current UI culture to pick the localized text and layout.
            InitializeComponent();
            // Has to follow InitializeComponent, since it writes into the controls created there.
            InitDlgState();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイン サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AplSettingsDlg));
            this.ConnectStart_CheckBox = new System.Windows.Forms.CheckBox();
            this.OK_Btn = new System.Windows.Forms.Button();
            this.Cancel_Btn = new System.Windows.Forms.Button();
            this.Help_Btn = new System.Windows.Forms.Button();
            this.DiplayUnitGroupBox = new System.Windows.Forms.GroupBox();
            this.ReStart_Mes = new System.Windows.Forms.Label();
            this.FahRadioBtn = new System.Windows.Forms.RadioButton();
            this.CelRadioBtn = new System.Windows.Forms.RadioButton();
            this.DiplayUnitGroupBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // ConnectStart_CheckBox
            // 
            resources.ApplyResources(this.ConnectStart_CheckBox, "ConnectStart_CheckBox");
            this.ConnectStart_CheckBox.Name = "ConnectStart_CheckBox";
            // 
            // OK_Btn
            // 
            resources.ApplyResources(this.OK_Btn, "OK_Btn");
            this.OK_Btn.Name = "OK_Btn";
            this.OK_Btn.Click += new System.EventHandler(this.OK_Btn_Click);
            // 
            // Cancel_Btn
            // 
            resources.ApplyResources(this.Cancel_Btn, "Cancel_Btn");
            this.Cancel_Btn.Name = "Cancel_Btn";
            this.Cancel_Btn.Click += new System.EventHandler(this.Cancel_Btn_Click);
            // 
            // Help_Btn
            // 
            resources.ApplyResources(this.Help_Btn, "Help_Btn");
            this.Help_Btn.Name = "Help_Btn";
            this.Help_Btn.Click += new System.EventHandler(this.Help_Btn_Click);
            // 
            // DiplayUnitGroupBox
            // 
            this.DiplayUnitGroupBox.Controls.Add(this.ReStart_Mes);
            this.DiplayUnitGroupBox.Controls.Add(this.FahRadioBtn);
            this.DiplayUnitGroupBox.Controls.Add(this.CelRadioBtn);
            this.DiplayUnitGroupBox.ForeColor = System.Drawing.SystemColors.Window;
            resources.ApplyResources(this.DiplayUnitGroupBox, "DiplayUnitGroupBox");
            this.DiplayUnitGroupBox.Name = "DiplayUnitGroupBox";
            this.DiplayUnitGroupBox.TabStop = false;
            // 
            // ReStart_Mes
            // 
            this.ReStart_Mes.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(this.ReStart_Mes, "ReStart_Mes");
            this.ReStart_Mes.Name = "ReStart_Mes";
            // 
            // FahRadioBtn
            // 
            resources.ApplyResources(this.FahRadioBtn, "FahRadioBtn");
            this.FahRadioBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.FahRadioBtn.Name = "FahRadioBtn";
            // 
            // CelRadioBtn
            // 
            resources.ApplyResources(this.CelRadioBtn, "CelRadioBtn");
            this.CelRadioBtn.ForeColor = System.Drawing.SystemColors.ControlText;
            this.CelRadioBtn.Name = "CelRadioBtn";
            // 
            // AplSettingsDlg
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.LightBlue;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.DiplayUnitGroupBox);
            this.Controls.Add(this.Help_Btn);
            this.Controls.Add(this.Cancel_Btn);
            this.Controls.Add(this.OK_Btn);
            this.Controls.Add(this.ConnectStart_CheckBox);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "AplSettingsDlg";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.DiplayUnitGroupBox.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        #region イベントハンドラ

        private void OK_Btn_Click(object sender, System.EventArgs e)
        {
            // The resident flags are written, and the process started or stopped, before the unit
            // is stored, so both happen even though only OK leads here.
            SetTsrRegKey();
            // 表示単位ボタンの実行状態
            int unitVal = 0;		// celUnit
            // Only two states are possible: Celsius checked gives 0, anything else gives 1.
            if (CelRadioBtn.Checked)
            {
                unitVal = 0;
            }
            else
            {
                unitVal = 1;
            }
            proCom.SetUnitRegKey_5(unitVal);
            // Closing without setting DialogResult leaves callers no way to tell OK from Cancel
            // except by rereading the stored values.
            this.Close();
        }

        private void Cancel_Btn_Click(object sender, System.EventArgs e)
        {
            this.Close();
        }

        private void Help_Btn_Click(object sender, System.EventArgs e)
        {
            // The help page name is fixed to this dialog's page.
            new MyHelpChm("AplSettings.htm",false);
        }

        #endregion イベントハンドラ  

        #region サブルーチン関数
        /// <summary>
        /// ダイアログ表示状態
        /// </summary>
        private void InitDlgState()
        {
            // サービスコンソールのスタートをセットする
            ConnectStart_CheckBox.Checked = proCom.GetCntTaskFlag_5();
            // 温度単位設定状態表示
            DiplayUnitGroupBox.Visible = true;
            // 温度単位
            InitUnitSetting();
            // Checkだけど、純粋にラベル代わり
            ConnectStart_CheckBox.Text = MyResources.GetString("CHECK_RESIDENT_PROGRAM");
        }
        /// <summary>
        /// 表示温度単位設定
        /// </summary>
        private void InitUnitSetting()
        {
            // The stored value is a bool used directly as the Celsius state. For the en-US
            // language the OEM unit then overrides it: 0 forces Celsius, 1 forces Fahrenheit, any
            // other value keeps the stored choice. Both buttons sit in the same group box, so
            // checking one clears the other.
            CelRadioBtn.Checked = proCom.GetUnitRegKey_5();

            if (oemInfo.GetLangString() == "en-US")
            {
                if (oemInfo.GetOemUnit() == 0)
                {
                    CelRadioBtn.Checked = true;
                }
                else if (oemInfo.GetOemUnit() == 1)
                {
                    FahRadioBtn.Checked = true;
                }
            }
        }

        /// <summary>
        /// ターミネイトアンドステイレジデントに登録したTSRを常駐させる/しないを登録
        /// また、ターミネイトアンドステイレジデントに登録した各プラグインを常駐させる/しないを登録
        /// </summary>
        private void SetTsrRegKey()
        {
            // The initial 1 is always replaced below; the check box alone decides between 1 and 0.
            int val = 1;
            if (this.ConnectStart_CheckBox.Checked)
            {
                val = 1;
            }
            else
            {
                val = 0;
            }

            // 登録管理機能　退避場所に TR-5x S　用のフラグを創設

            proCom.SetCntTaskFlag_5(val);	// TR-5x S  用のレジストリのフラグ
            // All three flags get the same value, so turning the option off clears it for each
            // program that reads any of them.
            proCom.SetCntTaskFlag_7(val);	// TR-7x U 用のレジストリのフラグ
            proCom.SetCntTaskFlag_All(val); // TR-7x U & TR-5x Sが起動する (TR-5x Sは共用して起動させるが、フラグ、TR-7x Uの消失回避に使用)

            // シーナ式パスの場合、2つの文字列を連結しないと読み込めない状態になる 2014/07/07
            string tsrpath = Path.GetDirectoryName(Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName) + "\\" + MyResources.GetString("Tr7xUTsrName") + ".exe";

            // A launch happens only when no window of the resident class exists, so pressing OK
            // again with the box checked does not start a second copy. The executable is looked up
            // next to this program's own module.
            if (this.ConnectStart_CheckBox.Checked)
            {
                // プロセス起動
                if (proCom.PrevInstance(null, MyResources.GetString("Trx7UTsrClassName")) == false)
                {
                    Process processA = Process.Start(tsrpath);
                }
            }
            else
            {
                // プロセスクローズ
                CloseCntTask();
            }
        }

        /// <summary>
        /// Closing is attempted only after a window of the resident class is found, so unchecking
        /// the box when nothing is running does nothing.
        /// </summary>
        private void CloseCntTask()
        {
            string windowClassName = MyResources.GetString("Trx7UTsrClassName");

            if (proCom.PrevInstance(null, windowClassName) == true)
            {
                proCom.CloseProcess(windowClassName);
            }
        }
        #endregion サブルーチン関数
    }
}

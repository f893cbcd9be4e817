/*
 * Common base for the handlers behind a settings-read button. It keeps the main form, a
 * DispSettingsBase built from that form for showing results, and the shared GetDataInfo instance,
 * plus a record-start setting when the two-argument constructor is used. Derived classes replace
 * the display helper and override GetRecSettingsClick to read from a device; the base versions
 * only return false and true.
 */
using System.Windows.Forms;


namespace TR5xS {
    /// <summary>
    /// T-RとTR5xS共通の基本クラス
    /// </summary>
    public class GetSettingsBase {

        protected Form1 _form;
        protected DispSettingsBase _dispsettings;
        RecStartInfo_TR5xi_Base _stInfo;

        protected GetDataInfo m_gInfo = GetDataInfo.GetInstance();

        /// <summary>
        /// 初期化
        /// </summary>
        /// <param name="f">フォーム</param>
        /// <param name="s">記録開始設定</param>
        public GetSettingsBase(Form1 f, RecStartInfo_TR5xi_Base s) {
            _form = f;
            _dispsettings = new DispSettingsBase(f);
            _stInfo = s;
        }

        //FORM1にGet設定ボタンを配置しない場合のコンストラクタ
        public GetSettingsBase(Form1 f) {
            _form = f;
            _dispsettings = new DispSettingsBase(f);
        }     

        /// <summary>
        /// Get設定ボタンのクリックイベント処理
        /// </summary>
        /// <param name="mesStr">メッセージの文字列を格納するための文字列型変数</param>
        /// <returns>機器のデータ取得に成功したかどうか。</returns>
        public virtual bool GetRecSettingsClick(ref string mesStr) {

            return false;
        }
        /// <summary>
        /// 記録開始設定画面 clearボタンクリックイベント処理
        /// </summary>
        /// <param name="mesStr">値が異常であったときに出力するメッセージ文字列変数参照</param>
        /// <param name="stInfo">記録開始設定オブジェクト</param>
        public virtual bool DetailSettingClear_ConfirmMes(ref string mesStr, RecStartInfo_TR55i_Base stInfo)
        {
            return true;
        }
    }
}

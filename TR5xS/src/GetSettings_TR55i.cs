/*
 * Retrieval-settings handler for the TR-55i. It reads the unit's stored settings over the selected
 * port into the shared start info, loads them into the main form's tabs, and shows the raw header
 * and EEPROM data. Before a save it also asks the user to confirm overwriting when the detail or
 * sensor settings differ from what was retrieved.
 */
using System.Windows.Forms;
using Elvelio.Windows.Forms;
using Td5xFibCom_CS.dll.Td5xCom;

namespace TR5xS
{
    /// <summary>
    /// 取得設定ダイアログ：TR-55i
    /// </summary>
    /// <remarks>
    /// 詳細設定情報そのもので保存する。
    /// </remarks>
    public class GetSettings_TR55i : GetSettingsBase
    {
        /// <summary>
        /// The start info can be replaced by the read below, because it is passed by ref.
        /// </summary>
        private RecStartInfo_TR55i_Base _stInfo;
        
        public GetSettings_TR55i(Form1 f,RecStartInfo_TR55i_Base s)
              :base(f)
        {
            _stInfo = s;
        }

        /// <summary>
        /// 取得設定ダイアログ：TR-55i 実体
        /// </summary>
        public override bool GetRecSettingsClick(ref string mesStr)
        {
            bool ret = false;       // 2014/07/22 ここの初期値を変更
            // Always true, so the read below always runs.
            bool needDataGetFlag = true;

            if (needDataGetFlag == true)
            {
                // 通信
                MyComBase_TR55i myCom = new MyComBase_TR55i(_form.selectMInfo.sComPortKind_prp);
                CGet5sHeader_Data cget5sheaderdata = new CGet5sHeader_Data();
                CGet55iEEPROM_Data cget55ieepromdata = new CGet55iEEPROM_Data();
                // On success the start info, header and EEPROM data are filled together. On
                // failure nothing else happens, and mesStr is left as the caller passed it.
                if ((ret = myCom.GetSettingTable_TR55i_Base(
                            ref _stInfo,
                            cget5sheaderdata,
                            cget55ieepromdata
                            )) == true)
                {
                    //------取得した情報での各ダイアログ初期化データ作成------
                    _stInfo.SetRecStartToTabData(_form);

                    // メッセージダイアログ
                    SetTableDlg setTableDlgp = new SetTableDlg(
                        cget5sheaderdata,
                        cget55ieepromdata
                        );
                    setTableDlgp.ShowDialog();

                    _form.Update();
                    mesStr = "";
                    // The retrieved values become the new baseline, so the detail-setting flag is
                    // cleared.
                    _stInfo.SetDetailSettingFlag(false);
                }
            }
            return ret;
        }

        /// <summary>
        /// 保存して実行の際に再確認するダイアログ
        /// </summary>
        /// <remarks>
        /// こちらは振り分けが発生するため、他の派生クラスとはbooleanが逆になっています。
        /// </remarks>
        public override bool DetailSettingClear_ConfirmMes(ref string mesStr, RecStartInfo_TR55i_Base stInfo)
        {
            // True lets the save go ahead. It is false only when something changed and the user
            // answers anything other than Yes; mesStr then carries the cancel message.
            bool ret = true;

            /// 詳細データが基礎データと等しくないかセンサーが変わった場合
            if (stInfo.IsChangedDetailSetting() || stInfo.IsChangedSensorSetting())
            {
                // (「保存して実行」の場合の確認メッセージ)取得設定の結果と画面の詳細設定の値（記録形態、ビーコン設定を除く）が異なっています。<br> 保存すると取得設定データに上書きします。
                if (DialogResult.Yes != MyMessageBox.MyConfirmMessage(_form,Properties.Message.RecStartDetailDiff_SettingsTable))
                {
                    ret = false;
                    mesStr = Properties.Message.COM_CANCEL;
                }
            }

            return ret;
        }
    }
}

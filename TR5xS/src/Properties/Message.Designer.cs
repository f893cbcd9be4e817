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
    internal class Message {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Message() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TR5xS.Properties.Message", typeof(Message).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   現在のスレッドの CurrentUICulture プロパティをすべてのリソース参照に対して
        ///   オーバーライドします。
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
        
        /// <summary>
        ///   amp.f.&apos;adjst.offset&apos; を開けませんでした。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ADJSTOFFSET_ERROR {
            get {
                return ResourceManager.GetString("ADJSTOFFSET_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   amp.f.&apos;adjst.slop&apos; を開けませんでした。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ADJSTSLOPE_ERROR {
            get {
                return ResourceManager.GetString("ADJSTSLOPE_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   マルチTR-5xS/TR-57 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string APP_NAME {
            get {
                return ResourceManager.GetString("APP_NAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   機器の並べ替えを解除してもよろしいですか？ に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ARM_CLEAR_MES {
            get {
                return ResourceManager.GetString("ARM_CLEAR_MES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   機器が接続されていないか、通信が有効ではありません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BaseComError {
            get {
                return ResourceManager.GetString("BaseComError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   記録チャンネル名を入力してください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CHNAME_ERROR {
            get {
                return ResourceManager.GetString("CHNAME_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   通信を中止しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string COM_CANCEL {
            get {
                return ResourceManager.GetString("COM_CANCEL", resourceCulture);
            }
        }
        
        /// <summary>
        ///   通信が終了しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string COM_END {
            get {
                return ResourceManager.GetString("COM_END", resourceCulture);
            }
        }
        
        /// <summary>
        ///   通信でエラーが発生しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string COM_ERROR {
            get {
                return ResourceManager.GetString("COM_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   通信に失敗しました。 
        ///機器の電源状態, 機種が間違っていないかなど確認して下さい に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string COM_ERROR_MACHINE {
            get {
                return ResourceManager.GetString("COM_ERROR_MACHINE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   通信に失敗しました。 
        ///通信ｼﾘｱﾙ設定・ケーブル接続状態が適切かを確認して下さい に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string COM_ERROR_PARAM {
            get {
                return ResourceManager.GetString("COM_ERROR_PARAM", resourceCulture);
            }
        }
        
        /// <summary>
        ///   通信に失敗しました。 
        ///ケーブル接続状態, シリアルポートが適切かどうか確認して下さい に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string COM_ERROR_PORT {
            get {
                return ResourceManager.GetString("COM_ERROR_PORT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   機器の接続に失敗しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string COMAUTOFIND_ERR_MES {
            get {
                return ResourceManager.GetString("COMAUTOFIND_ERR_MES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   機器の接続を行っています。しばらくお待ちください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string COMAUTOFIND_MES {
            get {
                return ResourceManager.GetString("COMAUTOFIND_MES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Com ポート設定が失敗しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string COMMANUAL_SET_MES {
            get {
                return ResourceManager.GetString("COMMANUAL_SET_MES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ポートの設定に失敗しました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string COMPORT_ERROR {
            get {
                return ResourceManager.GetString("COMPORT_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   機器の操作を行っています。しばらくお待ち下さい に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CONFIRM_ADJST_MES {
            get {
                return ResourceManager.GetString("CONFIRM_ADJST_MES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   機器の操作を行っています。終了まで約20秒お待ち下さい に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CONFIRM_ADJST_MES_TR55i {
            get {
                return ResourceManager.GetString("CONFIRM_ADJST_MES_TR55i", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ネットワークが正しく設定されていないため通信できません。にネットワーク情報をご確認下さい に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DIFCODE_COM_ERROR {
            get {
                return ResourceManager.GetString("DIFCODE_COM_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   この機器のケーブルを接続した後、再度ソフトを起動しなおして下さい に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string DIFFCOMUNIT_ERR_MES {
            get {
                return ResourceManager.GetString("DIFFCOMUNIT_ERR_MES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   イベントデータがありません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string EVENT_NODATA_ERROR {
            get {
                return ResourceManager.GetString("EVENT_NODATA_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   初期化を実行してもよろしいですか？ 初期化を行わないと、補正値が0になります。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string INIT_ADJST_MES {
            get {
                return ResourceManager.GetString("INIT_ADJST_MES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   初期化を実行してもよろしいですか？ 初期化を行わないと、補正値が0になります。
        ///初期化を行うと接続したセンサの周囲温度による補正を解除します。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string INIT_ADJST_MES_TR55i {
            get {
                return ResourceManager.GetString("INIT_ADJST_MES_TR55i", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入力エラーがあります に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string INPUT_ERROR {
            get {
                return ResourceManager.GetString("INPUT_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Trxファイルが出力できませんでした に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MAKETRXFILE_ERROR {
            get {
                return ResourceManager.GetString("MAKETRXFILE_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   温度データが取得できません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NOGETDATA_ERROR {
            get {
                return ResourceManager.GetString("NOGETDATA_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   補正値を設定してください。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string OffsetError {
            get {
                return ResourceManager.GetString("OffsetError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   他のアプリケーションで通信中です に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string PROCESS_EXCLUSIVE_ERROR {
            get {
                return ResourceManager.GetString("PROCESS_EXCLUSIVE_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   記録指定で入力エラーがあります に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RECST_SETTING {
            get {
                return ResourceManager.GetString("RECST_SETTING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   記録設定を異なる温度センサ(測定チャンネル)へ された記録設定で同一の記録設定を利用することはできません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RecStartDetailDiff_SettingsTable {
            get {
                return ResourceManager.GetString("RecStartDetailDiff_SettingsTable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   適応する温度センサ(測定チャンネル)が異なります に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RecStartDiffSensorErr {
            get {
                return ResourceManager.GetString("RecStartDiffSensorErr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   記録設定を有効にできませんでした。
        ///記録設定の再設定の必要があります。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RecStartNoSensorErr {
            get {
                return ResourceManager.GetString("RecStartNoSensorErr", resourceCulture);
            }
        }
        
        /// <summary>
        ///   通信に失敗しました。記録設定の上限、下限設定を現在の設定値で書き込みを試行しますか？
        ///「状態表示」 を確認の上、リトライしてください の書式と類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RecStartRetry {
            get {
                return ResourceManager.GetString("RecStartRetry", resourceCulture);
            }
        }
        
        /// <summary>
        ///   RTR-500DCは本ソフトウェアでは操作できません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RTR500DC_ERROR {
            get {
                return ResourceManager.GetString("RTR500DC_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   記録設定を終了しますか に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RTR50x_RECSTART_ERROR {
            get {
                return ResourceManager.GetString("RTR50x_RECSTART_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   補正値CH単位が違います に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ScaleUnitError {
            get {
                return ResourceManager.GetString("ScaleUnitError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   別の機器の捜索を続けましょうか？
        ///（別の機器がない場合はいいえを押されると終了です） に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SEARCH_ANOTHER_MACHINE {
            get {
                return ResourceManager.GetString("SEARCH_ANOTHER_MACHINE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   のチャンネル数があります に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SEARCH_MES_1 {
            get {
                return ResourceManager.GetString("SEARCH_MES_1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   接続可能な機器が接続されています に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SEARCH_MES_INITMES {
            get {
                return ResourceManager.GetString("SEARCH_MES_INITMES", resourceCulture);
            }
        }
        
        /// <summary>
        ///   記録データ格納フォルダの指定 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SETFOLDERNAME {
            get {
                return ResourceManager.GetString("SETFOLDERNAME", resourceCulture);
            }
        }
        
        /// <summary>
        ///   amp.f.&apos;adjst.slop&apos; を開けませんでした。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SlopeError {
            get {
                return ResourceManager.GetString("SlopeError", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バージョン情報ダイアログの、左下Robomグレー色ボタンの一部になっているテキスト。
        ///Robomブルー色にすると表示される。 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string VersionDEFText {
            get {
                return ResourceManager.GetString("VersionDEFText", resourceCulture);
            }
        }
    }
}

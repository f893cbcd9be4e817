namespace Elvelio.Windows.Forms.Validation.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型付けされたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Elvelio.Windows.Forms.Validation.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   このリソース クラスを使用して、現在のスレッドの CurrentUICulture プロパティをすべての
        ///   リソース検索に対してオーバーライドします。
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
        ///   {1}{0} と一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string CompareErrorMessage {
            get {
                return ResourceManager.GetString("CompareErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {1}{0} と一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string RangeErrorMessage {
            get {
                return ResourceManager.GetString("RangeErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {1}{0} と一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string RegularExpressionErrorMessage {
            get {
                return ResourceManager.GetString("RegularExpressionErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0} と一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string RequiredFieldErrorMessage {
            get {
                return ResourceManager.GetString("RequiredFieldErrorMessage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {1}{0}は{2}ではありません。 と一致するローカライズされた文字列を検索します。
        /// </summary>
        internal static string TypeMismatchErrorMessage {
            get {
                return ResourceManager.GetString("TypeMismatchErrorMessage", resourceCulture);
            }
        }
    }
}

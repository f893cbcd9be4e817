/*
 * Holds the validation settings for one input control and runs them against its text. A control
 * calls DoValidating with its text. For empty text only the required check applies; otherwise the
 * type, compare, range and regex checks run in that order. The first failure formats its message
 * with String.Format and stores it through SetError, which raises ValidationError and updates any
 * ErrorProvider. Each property setter raises ValidationPropertyChanged.
 * ValidationPropertyConverter lets the Windows Forms designer show the object as a one-line
 * summary and write it into code through the 22-argument constructor.
 */
using System;
using System.Text.RegularExpressions;
using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;
using Elvelio.Windows.Forms.Validation.Properties;

namespace Elvelio.Windows.Forms.Validation
{
    /// <summary>
    /// Proeprtyの属性を整形するTypeConverter
    /// </summary>
    public class ValidationPropertyConverter : ExpandableObjectConverter
    {
        /// <summary>
        /// 指定したタイプに変換できるかを判定する。
        /// </summary>
        /// <param name="context"></param>
        /// <param name="destinationType">変換先への型</param>
        /// <returns>変換できる時<value>true</value></returns>
        public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Type destinationType)
        {
            // Accepting string gives the property grid its summary text. Accepting
            // InstanceDescriptor lets designer serialization emit a constructor call for the whole
            // object.
            if (destinationType == typeof(string))
            {
                return true;
            }
            if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
            {
                return true;
            }
            // Always call the base to see if it can perform the conversion.
            return base.CanConvertTo(context, destinationType);
        }
        /// <summary>
        /// 指定したタイプに変換する。
        /// </summary>
        /// <param name="context"></param>
        /// <param name="culture"></param>
        /// <param name="value"></param>
        /// <param name="destinationType">変換先への型</param>
        /// <returns>変換後の値</returns>
        public override object ConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value, System.Type destinationType)
        {
            // Only ValidationProperty values are summarized or described. Any other value falls
            // through to the base converter at the end.
            if (destinationType == typeof(string) && value is ValidationProperty)
            {
                ValidationProperty validation = (ValidationProperty)value;
                // With the defaults this yields
                // "Type=Integer,Req=False,Comp=False,Range=False,Regex=False". Only the type and
                // the four switches appear, not the texts or controls.
                return "Type=" + validation.ValidationType.ToString()
                    + ",Req=" + validation.EnableRequiredFieldValidator.ToString()
                    + ",Comp=" + validation.EnableCompareValidator.ToString()
                    + ",Range=" + validation.EnableRangeValidator.ToString()
                    + ",Regex=" + validation.EnableRegularExpressionValidator.ToString();
            }
            if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor) && value is ValidationProperty)
            {
                ValidationProperty validation = (ValidationProperty)value;
                // These parameter types and the argument array below must stay in the same order
                // as the full ValidationProperty constructor. If they no longer match,
                // GetConstructor returns null and the conversion falls through to the base
                // converter.
                System.Reflection.ConstructorInfo constructor = typeof(ValidationProperty).GetConstructor(new Type[] {
                    typeof(ValidationData.ValidationDataType)
                    ,typeof(bool)
                    ,typeof(bool)
                    ,typeof(bool)
                    ,typeof(bool)
                    ,typeof(string)
                    ,typeof(string)
                    ,typeof(string)
                    ,typeof(string)
                    ,typeof(string)
                    ,typeof(string)
                    ,typeof(string)
                    ,typeof(string)
                    ,typeof(string)
                    ,typeof(string)
                    ,typeof(string)
                    ,typeof(string)
                    ,typeof(string)
                    ,typeof(System.Windows.Forms.Control)
                    ,typeof(System.Windows.Forms.Control)
                    ,typeof(System.Windows.Forms.Control)
                    ,typeof(System.Windows.Forms.ErrorProvider)
                });
                if (constructor != null)
                {
                    // Values are read through the property getters, so the generated code rebuilds
                    // the object with its current texts, messages, controls and ErrorProvider.
                    return new System.ComponentModel.Design.Serialization.InstanceDescriptor(constructor, new object[] {
                        validation.ValidationType
                        , validation.EnableRequiredFieldValidator
                        , validation.EnableCompareValidator
                        , validation.EnableRangeValidator
                        , validation.EnableRegularExpressionValidator
                        , validation.ItemName
                        , validation.CompareControlItemName
                        , validation.MinimumControlItemName
                        , validation.MaximumControlItemName
                        , validation.ValueToCompare
                        , validation.MinimumValue
                        , validation.MaximumValue
                        , validation.ValidationExpression
                        , validation.RequiredFieldErrorMessage
                        , validation.TypeMismatchErrorMessage
                        , validation.CompareErrorMessage
                        , validation.RangeErrorMessage
                        , validation.RegularExpressionErrorMessage
                        , validation.ControlToCompare
                        , validation.ControlToMinimum
                        , validation.ControlToMaximum
                        , validation.ErrorProvider
                    });
                }
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
    /// <summary>
    /// コントロールの検証オブジェクト。
    /// </summary>
    [TypeConverterAttribute(typeof(ValidationPropertyConverter))]
    [DebuggerNonUserCode()]
    [Serializable()]
    public class ValidationProperty
    {
        /// <summary>
        /// _isValid and _errorMessage hold the latest result written by SetError. Neither is passed
        /// to the full constructor, so a rebuilt object starts as not valid with an empty message.
        /// </summary>
        bool _isValid;
        string _errorMessage;

        #region Header
        string _itemName;
        ErrorProvider _errorprovider;
        #endregion Header
        #region 必須入力検証
        bool _enableRequiredFieldValidator;
        string _requiredFieldErrorMessage;
        #endregion
        #region データの型検証
        /// <summary>
        /// The type governs parsing in DoValidating and also the checks done by the ValueToCompare,
        /// MinimumValue and MaximumValue setters.
        /// </summary>
        ValidationData.ValidationDataType _validationType;
        string _typeMismatchErrorMessage;
        #endregion
        #region 一致検証
        bool _enableCompareValidator;
        /// <summary>
        /// When set, the compare check uses this control's text and ignores _valueToCompare.
        /// </summary>
        System.Windows.Forms.Control _controlToCompare;
        string _compareControlItemName;
        string _valueToCompare;
        string _compareErrorMessage;
        #endregion
        #region 範囲
        bool _enableRangeValidator;
        /// <summary>
        /// A minimum or maximum control overrides the matching fixed value in the range check, even
        /// when the control's text is empty.
        /// </summary>
        System.Windows.Forms.Control _controlToMinimum;
        string _minimumControlItemName;
        string _minimumValue;
        System.Windows.Forms.Control _controlToMaximum;
        string _maximumControlItemName;
        string _maximumValue;
        string _rangeErrorMessage;
        #endregion
        #region 正規表現
        bool _enableRegularExpressionValidator;
        string _validationExpression;
        string _regularExpressionErrorMessage;
        #endregion

        /// <summary>
        /// エラー発生時の通知
        /// </summary>
        [Description("エラーを検出したときに発生します。"), Category("Validation")]
        public event System.EventHandler ValidationError;

        public ValidationProperty()
        {
            // A new object reports IsValid false until DoValidating or SetError runs once.
            _isValid = false;
            _errorMessage = "";

            // Integer is the default type, so ValueToCompare, MinimumValue and MaximumValue set
            // right after construction must parse as int until ValidationType is changed.
            _validationType = ValidationData.ValidationDataType.Integer;

            _enableRequiredFieldValidator
                = _enableCompareValidator
                = _enableRangeValidator
                = _enableRegularExpressionValidator
                 = false;

            _itemName
                = _compareControlItemName
                = _minimumControlItemName
                = _maximumControlItemName
                = _valueToCompare
                = _minimumValue
                = _maximumValue
                = _validationExpression
                = "";

            // Messages are copied from the resources at construction, using Resources.Culture or
            // else the current UI culture. Later culture changes do not affect an existing object.
            _requiredFieldErrorMessage = Resources.RequiredFieldErrorMessage;

            _typeMismatchErrorMessage = Resources.TypeMismatchErrorMessage;

            _compareErrorMessage = Resources.CompareErrorMessage;

            _rangeErrorMessage = Resources.RangeErrorMessage;

            _regularExpressionErrorMessage = Resources.RegularExpressionErrorMessage;

            _controlToCompare
                = _controlToMinimum
                = _controlToMaximum
                = null;

            _errorprovider = null;
        }
        /// <summary>
        /// Used by designer-generated code. It assigns every field directly, so unlike the setters
        /// it neither checks ValueToCompare, MinimumValue, MaximumValue or ValidationExpression nor
        /// raises ValidationPropertyChanged.
        /// </summary>
        public ValidationProperty(
            ValidationData.ValidationDataType validationType,
            bool enableRequiredFieldValidator,
            bool enableCompareValidator,
            bool enableRangeValidator,
            bool enableRegularExpressionValidator,

            string itemName ,
            string compareControlItemName ,
            string minimumControlItemName ,
            string maximumControlItemName ,
            string valueToCompare ,
            string minimumValue ,
            string maximumValue ,
            string validationExpression , 
            string requiredFieldErrorMessage,
            string typeMissmatchErrorMessage,
            string compareErrorMessage,
            string rangeErrorMessage,
            string regularExpressionErrorMessage,

            System.Windows.Forms.Control controlToCompare,
            System.Windows.Forms.Control controlToMinimum,
            System.Windows.Forms.Control controlToMaximum,
            System.Windows.Forms.ErrorProvider errorprovider
        )
        {
            _isValid = false;
            _errorMessage = "";

            _validationType = validationType;

            _enableRequiredFieldValidator = enableRequiredFieldValidator;
            _enableCompareValidator = enableCompareValidator;
            _enableRangeValidator = enableRangeValidator;
            _enableRegularExpressionValidator = enableRegularExpressionValidator;

            _itemName = itemName;
            _compareControlItemName = compareControlItemName;
            _minimumControlItemName = minimumControlItemName;
            _maximumControlItemName = maximumControlItemName;
            _valueToCompare = valueToCompare;
            _minimumValue = minimumValue;
            _maximumValue = maximumValue;
            _validationExpression = validationExpression;

            _requiredFieldErrorMessage = requiredFieldErrorMessage;
            _typeMismatchErrorMessage = typeMissmatchErrorMessage;
            _compareErrorMessage = compareErrorMessage;
            _rangeErrorMessage = rangeErrorMessage;
            _regularExpressionErrorMessage = regularExpressionErrorMessage;

            _controlToCompare = controlToCompare;
            _controlToMinimum = controlToMinimum;
            _controlToMaximum = controlToMaximum;

            _errorprovider = errorprovider;
        }
        #region Object APIs
        /// <summary>
        /// 入力値が有効かどうかを取得または設定します。
        /// </summary>
        [Description("指定した値オブジェクトが型に対して有効かどうかを示す値を返します。")]
        [Category("Validation")]
        [DefaultValue(false)]
        [Browsable(false)]
        public bool IsValid { get { return _isValid; } set { _isValid = value; } }
        /// <summary>
        /// エラーメッセージのテキストを取得または設定します。
        /// </summary>
        [Description("エラーメッセージに使用するテキストを取得または設定します。既定値は Empty です。")]
        [Category("Validation")]
        [DefaultValue(null)]
        [Browsable(false)]
        public string ErrorMessage { get { return _errorMessage; } set { _errorMessage = value; } }

        #endregion Object APIs
        #region Header
        /// <summary>
        /// エラーメッセージに使用する項目名テキストを取得または設定します。
        /// </summary>
        [Description("エラーメッセージの{0}に使用する項目名テキストを取得または設定します。既定値は Empty です。")]
        [Category("Validation")]
        [DefaultValue(null)]
        public string ItemName { get { return _itemName; } set { _itemName = value; RaisePropertyChanged("ItemName"); } }
        /// <summary>
        /// エラーメッセージを表示するユーザーインターフェイス要素を取得または設定します。
        /// </summary>
        [Description("エラーメッセージを表示するエラープロバイダーコントロールを取得または設定します。。")]
        [Category("Validation")]
        [ImmutableObject(true)]
        [DefaultValue(null)]
        public ErrorProvider ErrorProvider { get { return _errorprovider; } set { _errorprovider = value; RaisePropertyChanged("ErrorProvider"); } }

        #endregion Header
        #region 入力必須の検証
        /// <summary>
        /// コントロールに値を入力しなければならないかどうかを示す値を返します。
        /// </summary>
        [Description("入力必須の検証が有効かどうかを示す値を返します。")]
        [Category("Validation")]
        [DefaultValue(false)]
        public bool EnableRequiredFieldValidator { get { return _enableRequiredFieldValidator; } set { _enableRequiredFieldValidator = value; RaisePropertyChanged("EnableRequiredFieldValidator"); } }
        /// <summary>
        /// エラー メッセージのテキストを取得または設定します。
        /// </summary>
        [Description("入力必須エラーメッセージに使用するテキストを取得または設定します。")]
        [Category("Validation")]
        [DefaultValue(null)]
        public string RequiredFieldErrorMessage { get { return _requiredFieldErrorMessage; } set { _requiredFieldErrorMessage = value; RaisePropertyChanged("RequiredFieldErrorMessage"); } }
        #endregion
        #region データの型検証
        /// <summary>
        /// コントロールに入力する値の型を取得または設定します。
        /// </summary>
        [Description("コントロールに入力する値の型を取得または設定します。")]
        [Category("Validation")]
        [DefaultValue(null)]
        virtual public ValidationData.ValidationDataType ValidationType { get { return _validationType; } set { _validationType = value; RaisePropertyChanged("ValidationType"); } }
        /// <summary>
        /// 入力形式異常エラー メッセージのテキストを取得または設定します。
        /// </summary>
        [Description("入力形式異常エラーメッセージに使用するテキストを取得または設定します。")]
        [Category("Validation")]
        [DefaultValue(null)]
        public string TypeMismatchErrorMessage { get { return _typeMismatchErrorMessage; } set { _typeMismatchErrorMessage = value; RaisePropertyChanged("TypeMismatchErrorMessage"); } }
        #endregion
        #region 一致の検証
        /// <summary>
        /// コントロールに値を入力値が指定したコントロールの値と同じでなければならないかどうかを示す値を返します。
        /// </summary>
        [Description("一致の検証が有効かどうかを示す値を返します。")]
        [Category("Validation")]
        [DefaultValue(false)]
        public bool EnableCompareValidator { get { return _enableCompareValidator; } set { _enableCompareValidator = value; RaisePropertyChanged("EnableCompareValidator"); } }
        /// <summary>
        /// 比較対象のコントロールを取得または設定します。
        /// </summary>
        [Description("一致検証コントロールを取得または設定します。")]
        [Category("Validation")]
        [DefaultValue(null)]
        public System.Windows.Forms.Control ControlToCompare { get { return _controlToCompare; } set { _controlToCompare = value; RaisePropertyChanged("ControlToCompare"); } }
        /// <summary>
        /// 比較対象のコントロールのエラーメッセージに使用する項目名テキストを取得または設定します。
        /// </summary>
        [Category("Validation")]
        [DefaultValue(null)]
        [Description("一致検証コントロールのエラーメッセージの{1}に使用する項目名テキストを取得または設定します。")]
        public string CompareControlItemName { get { return _compareControlItemName; } set { _compareControlItemName = value; RaisePropertyChanged("CompareControlItemName"); } }
        /// <summary>
        /// 比較の対象となる値を取得または設定します。
        /// <para>コントロールに入力された値は、このプロパティで設定した値と一致する必要があります。</para>
        /// <para>ここに指定する値の型もValidationDataTypeに一致している必要があります。</para>
        /// </summary>
        [Category("Validation")]
        [DefaultValue(null)]
        [Description("一致検証テキストを取得または設定します。エラーメッセージの{1}にも使用します。")]
        public string ValueToCompare
        {
            get { return _valueToCompare; }
            set
            {
                // A value that does not parse as the current ValidationType, such as "abc" while
                // the type is Integer, is dropped without error or change event, and the old value
                // stays. Null or empty always passes and switches off the fixed-value comparison.
                if (string.IsNullOrEmpty(value) || ValidationData.CheckType(_validationType, value))
                {
                    _valueToCompare = value;
                    RaisePropertyChanged("ValueToCompare");
                }
            }
        }
        /// <summary>
        /// エラー メッセージのテキストを取得または設定します。
        /// </summary>
        [Description("一致検証エラーメッセージに使用するテキストを取得または設定します。")]
        [Category("Validation")]
        [DefaultValue(null)]
        public string CompareErrorMessage { get { return _compareErrorMessage; } set { _compareErrorMessage = value; RaisePropertyChanged("CompareErrorMessage"); } }
        #endregion
        #region 範囲の検証
        /// <summary>
        /// コントロールの値が指定した値の範囲に含まれなければならないか
        /// </summary>
        [Description("範囲の検証が有効かどうかを示す値を返します。")]
        [Category("Validation")]
        [DefaultValue(false)]
        public bool EnableRangeValidator { get { return _enableRangeValidator; } set { _enableRangeValidator = value; RaisePropertyChanged("EnableRangeValidator"); } }
        /// <summary>
        /// 最小値で比較を行います。指定した値と同値を含む。
        /// <para>ここに指定する値の型もValidationDataTypeに一致している必要があります。</para>
        /// </summary>
        [Description("最小値検証コントロールを取得または設定します。")]
        [Category("Validation")]
        [DefaultValue(null)]
        public System.Windows.Forms.Control  ControlToMinimum { get { return _controlToMinimum; } set { _controlToMinimum = value; RaisePropertyChanged("ControlToMinimum"); } }
        /// <summary>
        /// 指定した値の範囲を語るコントロールのエラーメッセージに使用する項目名テキストを取得または設定します。
        /// </summary>
        [Description("最小値検証コントロールのエラーメッセージの{1}に使用する項目名テキストを取得または設定します。")]
        [Category("Validation")]
        [DefaultValue(null)]
        public string MinimumControlItemName { get { return _minimumControlItemName; } set { _minimumControlItemName = value; RaisePropertyChanged("MinimumControlItemName"); } }
        /// <summary>
        /// 入力可能な最小値を取得または設定します。
        /// <para>ここに指定する値の型もValidationDataTypeに一致している必要があります。</para>
        /// </summary>
        [Description("最小値テキストを取得または設定します。エラーメッセージの{1}にも使用します。")]
        [Category("Validation")]
        [DefaultValue(null)]
        public string MinimumValue {
            get { return _minimumValue; }
            set {
                // Same rule as ValueToCompare: text that does not parse is ignored. The type is
                // read when the value is assigned, so values already stored are not rechecked when
                // ValidationType changes later.
                if (string.IsNullOrEmpty(value) || ValidationData.CheckType(_validationType, value))
                {
                    _minimumValue = value;
                    RaisePropertyChanged("MinimumValue");
                }
            }
        }
        /// <summary>
        /// The maximum control overrides MaximumValue in the range check, and
        /// MaximumControlItemName then becomes the third argument of the range message.
        /// </summary>
        [Description("最大値検証コントロールを取得または設定します。")]
        [Category("Validation")]
        [DefaultValue(null)]
        public System.Windows.Forms.Control ControlToMaximum { get { return _controlToMaximum; } set { _controlToMaximum = value; RaisePropertyChanged("ControlToMaximum"); } }
        /// <summary>
        /// 指定した値の範囲を語るコントロールのエラーメッセージに使用する項目名テキストを取得または設定します。
        /// </summary>
        [Description("最大値検証コントロールのエラーメッセージの{2}に使用する項目名テキストを取得または設定します。")]
        [Category("Validation")]
        [DefaultValue(null)]
        public string MaximumControlItemName { get { return _maximumControlItemName; } set { _maximumControlItemName = value; RaisePropertyChanged("MaximumControlItemName"); } }
        /// <summary>
        /// 入力可能な最大値を取得または設定します。
        /// </summary>
        [Description("最大値テキストを取得または設定します。エラーメッセージの{2}にも使用します。")]
        [Category("Validation")]
        [DefaultValue(null)]
        public string MaximumValue
        {
            get { return _maximumValue; }
            set
            {
                // Ignored like MinimumValue when it does not parse. An empty maximum leaves the
                // upper side of the range open as long as a minimum is given.
                if (string.IsNullOrEmpty(value) || ValidationData.CheckType(_validationType, value))
                {
                    _maximumValue = value;
                    RaisePropertyChanged("MaximumValue");
                }
            }
        }
        /// <summary>
        /// ユーザーが入力値が範囲外にあると判定されたときにエラー メッセージのテキストを取得または設定します。
        /// </summary>
        [Description("範囲検証エラーメッセージに使用するテキストを取得または設定します。")]
        [Category("Validation")]
        [DefaultValue(null)]
        public string RangeErrorMessage { get { return _rangeErrorMessage; } set { _rangeErrorMessage = value; RaisePropertyChanged("RangeErrorMessage"); } }
        #endregion
        #region Regex
        /// <summary>
        /// 正規表現の検証が有効かどうかを示す値を返します。
        /// </summary>
        [Description("正規表現の検証が有効かどうかを示す値を返します。")]
        [Category("Validation")]
        [DefaultValue(false)]
        public bool EnableRegularExpressionValidator { get { return _enableRegularExpressionValidator; } set { _enableRegularExpressionValidator = value; RaisePropertyChanged("EnableRegularExpressionValidator"); } }
        /// <summary>
        /// コントロールに允許される入力パターンを取得または設定します。
        /// </summary>
        [Description("正規表現検証テキストを取得または設定します。")]
        [Category("Validation")]
        [DefaultValue(null)]
        public string ValidationExpression {
            get { return _validationExpression; } 
            set {
                // Building a Regex throws ArgumentException for a malformed pattern and
                // ArgumentNullException for null. The exception is rethrown to the caller, and the
                // stored pattern stays as it was. An empty pattern is accepted and disables the
                // regex check.
                try
                {
                    // 正規表現パターンが有効か？
                    new Regex(value);
                    // Stored only after the pattern compiled, so a rejected value never reaches
                    // the field or the change event.
                    _validationExpression = value;
                    RaisePropertyChanged("ValidationExpression");
                }
                catch (System.Exception)
                {
                    throw;
                }
            }
        }
        /// <summary>
        /// ユーザーが値が ValidationExpression プロパティで指定された正規表現と一致しないと判定したときに表示されるエラー メッセージのテキストを取得または設定します。
        /// </summary>
        [Description("正規表現検証エラーメッセージに使用するテキストを取得または設定します。")]
        [Category("Validation")]
        [DefaultValue(null)]
        public string RegularExpressionErrorMessage { get { return _regularExpressionErrorMessage; } set { _regularExpressionErrorMessage = value; RaisePropertyChanged("RegularExpressionErrorMessage"); } }
        #endregion Regex

        /// <summary>
        /// エラー発生時の通知を起こす。
        /// </summary>
        /// <param name="e">通知詳細</param>
        protected virtual void OnValidationError(System.EventArgs e)
        {
            // Raised from SetError each time a non-empty message is stored, including repeats of
            // the same error. The sender is this ValidationProperty, which ValidationTextBox
            // replaces with itself.
            if (ValidationError != null)
            {
                ValidationError(this, e);
            }
        }
        /// <summary>
        /// プロパティの変更通知を受けるイベント
        /// </summary>
        [Description("パラメータが変更されたときに発生します。"), Category("Validation")]
        public event PropertyChangedEventHandler ValidationPropertyChanged;
        /// <summary>
        /// プロパティ変更通知を起こす。
        /// </summary>
        /// <param name="e">通知詳細</param>
        protected virtual void OnValidationPropertyChanged(System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Every public setter except IsValid and ErrorMessage reaches here through
            // RaisePropertyChanged with its own name. Value setters reach it only when the new
            // value is accepted.
            if (ValidationPropertyChanged != null)
            {
                ValidationPropertyChanged(this, e);
            }
        }
        /// <summary>
        /// 検証結果を設定する。
        /// </summary>
        /// <param name="control">エラー表示対象のコントロールへのReference</param>
        /// <param name="value">エラー内容へのText</param>
        public void SetError(System.Windows.Forms.Control control, string value)
        {
            // Null or empty marks the input valid and clears the message. Any other text marks it
            // invalid and raises ValidationError.
            if (string.IsNullOrEmpty(value))
            {
                _isValid = true;
                _errorMessage = "";
            }
            else
            {
                // The message is stored before the event fires, so handlers can read ErrorMessage
                // from the sender.
                _isValid = false;
                _errorMessage = value;
                OnValidationError(new System.EventArgs());
            }
            // The provider receives _errorMessage, which is empty on success, and ErrorProvider
            // clears a control's icon when given an empty string. Without a provider, only the
            // event and IsValid report the result.
            if (_errorprovider != null)
            {
                _errorprovider.SetError(control, _errorMessage);
            }
        }
        /// <summary>
        /// プロパティ変更通知を起こす
        /// </summary>
        /// <param name="propertyName"></param>
        public void RaisePropertyChanged(string propertyName)
        {
            // Each call creates a new PropertyChangedEventArgs with the given name. The name is
            // not checked against the real properties.
            OnValidationPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }
        /// <summary>
        /// 入力値正当性判定
        /// </summary>
        /// <param name="control"></param>
        /// <param name="text"></param>
        /// <returns></returns>
        public bool DoValidating(System.Windows.Forms.Control control, string text)
        {
            // Returns true when a check failed and an error was set, and false when the text
            // passed. ValidationTextBox cancels Validating on true. Only the first failing check
            // reports.
            if (!string.IsNullOrEmpty(text))
            {   // 何かが入力された
                // Enabling the regex check alone does not trigger the type check. With only the
                // regex check enabled, any text reaches it regardless of ValidationType.
                if (_enableRequiredFieldValidator || _enableCompareValidator || _enableRangeValidator)
                {   // いずれかの機能で値が必要？
                    // 値の型チェック
                    if (ValidationData.CheckType(_validationType, text) == false)
                    {
                        // 型の変換失敗
                        if (string.IsNullOrEmpty(_typeMismatchErrorMessage))
                        {
                            // A missing message throws instead of reporting an error. The same
                            // rule holds for every message below.
                            throw new System.ArgumentNullException("TypeMismatchErrorMessage", "エラーメッセージが設定されていません。");
                        }
                        // The format arguments are ItemName and then the ValidationType name, for
                        // example Integer.
                        SetError(control, string.Format(_typeMismatchErrorMessage, _itemName, _validationType));
                        return true;
                    }
                }
                // Compare runs only after the type check passed, so the text here parses as
                // ValidationType.
                if (_enableCompareValidator)
                {   // 値の存在チェック
                    // 比較に文字列
                    if (_controlToCompare != null)
                    {   // 比較コントロール
                        // Against a control the comparison is plain text equality without parsing,
                        // so as Integer "01" and "1" differ.
                        if (text != _controlToCompare.Text)
                        {
                            if (string.IsNullOrEmpty(_compareErrorMessage))
                            {
                                throw new System.ArgumentNullException("CompareErrorMessage", "エラーメッセージが設定されていません。");
                            }
                            // The message receives ItemName and CompareControlItemName.
                            SetError(control, string.Format(_compareErrorMessage, _itemName, _compareControlItemName));
                            return true;
                        }
                    }
                    else if(!string.IsNullOrEmpty(_valueToCompare))  // 比較プロパティあり
                    {   // 比較文字列
                        // Against the fixed value both sides are parsed, so as Integer "01" and
                        // "1" both become 1 and match.
                        if(ValidationData.Compare(_validationType, text, _valueToCompare) != 0)
                        {
                            // 不一致
                            if (string.IsNullOrEmpty(_compareErrorMessage))
                            {
                                throw new System.ArgumentNullException("CompareErrorMessage", "エラーメッセージが設定されていません。");
                            }
                            // Here the fixed value itself takes the second slot of the message.
                            SetError(control, string.Format(_compareErrorMessage, _itemName, _valueToCompare));
                            return true;
                        }
                    }
                }
                // The type check above already ensured the text parses, so a range failure comes
                // from a bound or from where the value falls.
                if (_enableRangeValidator)
                {   // 値の存在チェック
                    // 最小値とオブジェクト指定があるか
                    string min = _minimumValue;
                    string max = _maximumValue;
                    // 最小値とオブジェクト指定でセットを選択
                    string minname = _minimumValue;
                    // The message names default to the bound texts, so a fixed range shows its own
                    // numbers in the message.
                    string maxname = _maximumValue;
                    // A control, when set, replaces the fixed bound with its current text and the
                    // message name with the control's item name.
                    if (_controlToMinimum != null)
                    {
                        min = _controlToMinimum.Text;
                        minname = _minimumControlItemName;
                    }
                    if (_controlToMaximum != null)
                    {
                        max = _controlToMaximum.Text;
                        maxname = _maximumControlItemName;
                    }
                    // With both bounds empty the range check is skipped, and with one empty that
                    // side is open. For example, as Integer, MinimumValue "1", MaximumValue "10"
                    // and text "0" fail because 0 is below 1, and the message receives ItemName,
                    // "1" and "10".
                    if (!string.IsNullOrEmpty(min) || !string.IsNullOrEmpty(max))
                    {   // どれか入力されていたら判定
                        // A bound that does not parse, such as a minimum control holding "x", also
                        // fails here and shows the range message.
                        if (ValidationData.RangeCheck(_validationType, text, min, max) == false)
                        {
                            if (string.IsNullOrEmpty(_rangeErrorMessage))
                            {
                                throw new System.ArgumentNullException("RangeErrorMessage", "エラーメッセージが設定されていません。");
                            }
                            // The message arguments are ItemName, the minimum name and the maximum
                            // name, in that order.
                            SetError(control, string.Format(_rangeErrorMessage, _itemName, minname, maxname));
                            return true;
                        }
                    }
                }
                // An empty pattern skips the check.
                if (_enableRegularExpressionValidator && !string.IsNullOrEmpty(_validationExpression))
                {
                    // The Regex is rebuilt on every call. IsMatch succeeds if the pattern matches
                    // anywhere in the text, so patterns that must match the whole input need ^ and
                    // $.
                    Regex regex = new Regex(_validationExpression);
                    if (!regex.IsMatch(text))
                    {
                        if (string.IsNullOrEmpty(_regularExpressionErrorMessage))
                        {
                            throw new System.ArgumentNullException("RegularExpressionErrorMessage", "エラーメッセージが設定されていません。");
                        }
                        // The message receives only ItemName.
                        SetError(control, string.Format(_regularExpressionErrorMessage, _itemName));
                        return true;
                    }
                }
            }
            else
            {   // 何も入力されていない
                // Empty text skips every other check, so a field may stay blank even with the
                // type, compare, range or regex checks enabled.
                if (_enableRequiredFieldValidator)
                {   // 入力必須チェック
                    // Value not found.
                    if (string.IsNullOrEmpty(_requiredFieldErrorMessage))
                    {
                        throw new System.ArgumentNullException("RequiredFieldErrorMessage", "エラーメッセージが設定されていません。");
                    }
                    // The message receives only ItemName.
                    SetError(control, string.Format(_requiredFieldErrorMessage, _itemName));
                    return true;
                }
            }
            // Reached when no check failed. It clears the message, sets IsValid and clears any
            // ErrorProvider icon.
            SetError(control, null);
            return false;
        }
    }
}

/*
 * Extends TextBox so that leaving the box runs its ValidationProperty against the current text.
 * OnValidating calls DoValidating and cancels the event when a check fails; otherwise the base
 * raises Validating. Errors raised by the ValidationProperty are forwarded as this control's
 * ValidationError, with the text box as sender.
 */
using System.Windows.Forms;
using System.ComponentModel;
using System.Diagnostics;
using Elvelio.Windows.Forms.Validation;

namespace Elvelio.Windows.Forms
{
    /// <summary>
    /// 検証をおこなうTextBox。
    /// </summary>
    [DebuggerNonUserCode()]
    [ToolboxItemFilter("ValidationControls")]
    public class ValidationTextBox : System.Windows.Forms.TextBox
    {
        /// <summary>
        /// 検証プロパティの内部記憶領域を取得／設定する。
        /// </summary>
        ValidationProperty _validation;

        /// <summary>
        /// 必要なデザイナ変数。
        /// </summary>
        private System.ComponentModel.IContainer components;

        /// <summary>
        /// 検証プロパティを取得／設定する。
        /// </summary>
        [Description("検証プロパティを取得または設定します。"), Category("Validation")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
        public ValidationProperty Validation
        {
            get { return _validation; }
            set
            {
                // The assigned object must not be null, because its event is subscribed at once.
                // The new object is hooked so its errors are re-raised from this control.
                _validation = value;
                _validation.ValidationError += new System.EventHandler(OnValidationError);
            }
        }

        /// <summary>
        /// エラーを検出したときに発生する
        /// </summary>
        [Description("エラーを検出したときに発生します。"), Category("Validation")]
        public event System.EventHandler ValidationError;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public ValidationTextBox()
            : base()
        {
            InitializeComponent();

            // Each text box starts with its own ValidationProperty holding the defaults: Integer
            // type and every check off. Any text therefore passes until checks are enabled.
            _validation = new ValidationProperty();
            _validation.ValidationError += new System.EventHandler(OnValidationError);
        }
        /// <summary>
        /// 検証プロパティからのエラー通知
        /// </summary>
        /// <param name="e"></param>
        protected virtual void OnValidationError(System.EventArgs e)
        {
            if (ValidationError != null)
            {
                ValidationError(this, e);
            }
        }
        /// <summary>
        /// 検証プロパティからのエラー通知
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnValidationError(object sender, System.EventArgs e)
        {
            // Swaps the sender, so subscribers receive this text box instead of the
            // ValidationProperty.
            OnValidationError(e);
        }
        protected override void OnValidating(CancelEventArgs e)
        {
            // On failure the event is cancelled and base.OnValidating is not called, so Validating
            // handlers attached to this box run only when the built-in checks pass. Cancelling by
            // default keeps focus in the box.
            if (_validation.DoValidating(this, this.Text))
            {
                // cancel the event.
                e.Cancel = true;
            }
            else
            {
                // Return to default behavior.
                e.Cancel = false;
                base.OnValidating(e);
            }
        }
        /// <summary>
        /// 使用中のリソースを解放する。
        /// </summary>
        /// <param name="disposing">マネージリソースを解放する場合は true</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// デザイナ サポートに必要なメソッド。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}

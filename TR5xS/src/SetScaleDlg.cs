/*
 * A dialog for editing a linear scale, y = slope·x + offset, that it reads from and writes back to
 * a device through ScaleSettings. On Load it reads the current scale, configures the validators,
 * clears the inputs and then fills them from the loaded settings. Editing any input, switching
 * mode or changing the digit box recomputes the preview. The user works in one of two modes:
 * typing slope and offset directly, or giving two before/after point pairs from which slope and
 * offset are derived. Every preview path writes the rounded results into Preview_slope and
 * Preview_offset, and OK validates and sends exactly those two fields with the unit text.
 */
using Elvelio.Windows.Forms;
using Elvelio.Windows.Forms.Validation;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;
using TR5xS.Properties;

namespace TR5xS
{
	public class SetScaleDlg : System.Windows.Forms.Form
	{
		/// <summary>
		/// Supplies the values shown on load and carries out the read, the check and the write to
		/// the device.
		/// </summary>
		private ScaleSettings _scSettings;
		/// <summary>
		/// Only its ScaleUnitList is used, to fill the unit combo box.
		/// </summary>
		private dDefSt.ScaleUnit _scUnit = new dDefSt.ScaleUnit();
		private SelectMachineKind selectMInfo = SelectMachineKind.GetInstance();
		private IContainer components;
		private System.Windows.Forms.Label ScaleName_Label;
		private System.Windows.Forms.Label Unit_Label;
		private System.Windows.Forms.TextBox ScaleName_TextBox;
		private System.Windows.Forms.ComboBox Unit_ComboBox;
		private System.Windows.Forms.RadioButton ScaleKind1_RadioButton;
		private System.Windows.Forms.Label Intercept_Label;
		private System.Windows.Forms.Label Slope_Label;
		private System.Windows.Forms.RadioButton ScaleKind2_RadioButton;
		private System.Windows.Forms.Label Point2_Label;
		private System.Windows.Forms.Label Point1_Label;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.CheckBox Exp_CheckBox;
		private System.Windows.Forms.Label Valid_Number_Label;
		private System.Windows.Forms.NumericUpDown Digit_NumericUpDown;
		private System.Windows.Forms.Label Digit_Label;
		private System.Windows.Forms.GroupBox Preview_GroupBox;
		private System.Windows.Forms.TextBox Preview_TextBox;
		private System.Windows.Forms.Button OKbutton;
		private System.Windows.Forms.Button Cancelbutton;
		private ValidationTextBox Slope_TextBox;
		private ValidationTextBox Offset_TextBox;
		private ValidationTextBox Before_Point1_TextBox;
		private ValidationTextBox After_Point1_TextBox;
		private ValidationTextBox Before_Point2_TextBox;
		private ValidationTextBox After_Point2_TextBox;
		/// <summary>
		/// Shared by every validator configured below, so all input errors show through this one
		/// provider.
		/// </summary>
		private System.Windows.Forms.ErrorProvider errorProvider1;
		/// <summary>
		/// Holds the rounded slope from the last preview, and OK sends this value rather than the
		/// box text. The two-point preview resets it to 0, so the 1.0 start value only lasts until
		/// a preview runs.
		/// </summary>
		public double Preview_slope = 1.0;

		public double Preview_offset;

		public SetScaleDlg(ScaleSettings sc)
		{
			this.InitializeComponent();
			this._scSettings = sc;
		}

		/// <summary>
		/// The read must succeed before any control is filled. On failure res carries the message
		/// shown to the user and the dialog closes without initialising its inputs.
		/// </summary>
		private void SetScaleDlg_Load(object sender, System.EventArgs e)
		{
			string res = "";
			if (this._scSettings.ReadComScaleFromTR55i(ref res))
			{
				// InitControl runs first so that the validators exist and the boxes are empty
				// before SetControlData writes text that raises TextChanged.
				this.InitControl();
				this.SetControlData(this._scSettings.SlopeData, this._scSettings.OffsetData, this._scSettings.UnitData);
				return;
			}
			System.Windows.Forms.MessageBox.Show(res, MyResources.GetString("APLNAME_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			base.Close();
		}

		private void OKbutton_Click(object sender, System.EventArgs e)
		{
			// Starts as the generic input error because ValidateChildren and the length check
			// cannot set res. Only CheckScaleData can replace it through the ref.
			string res = TR5xS.Properties.Message.INPUT_ERROR;
			// Both buttons stay disabled while the check and the device write run, and they are
			// re-enabled on every path below.
			this.SetDispButtonState(false);
			if (this.CanSendToHW(ref res))
			{
				if (this._scSettings.WriteComScaleToTR55i(this.Preview_slope, this.Preview_offset, this.Unit_ComboBox.Text))
				{
					System.Windows.Forms.MessageBox.Show(TR5xS.Properties.Message.COM_END, MyResources.GetString("APLNAME_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
					base.Close();
				}
				else
				{
					System.Windows.Forms.MessageBox.Show(TR5xS.Properties.Message.COM_ERROR, MyResources.GetString("APLNAME_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
				}
			}
			else
			{
				System.Windows.Forms.MessageBox.Show(res, MyResources.GetString("APLNAME_CAPTION"), System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Exclamation);
			}
			this.SetDispButtonState(true);
		}

		private void Cancelbutton_Click(object sender, System.EventArgs e)
		{
			base.Close();
		}

		/// <summary>
		/// Each keystroke rebuilds the preview, which keeps Preview_slope and Preview_offset in
		/// step with the text.
		/// </summary>
		private void Slope_TextBox_TextChanged(object sender, System.EventArgs e)
		{
			this.Change_SlopeTextBox();
		}

		private void Offset_TextBox_TextChanged(object sender, System.EventArgs e)
		{
			this.Change_OffsetTextBox();
		}

		/// <summary>
		/// Recomputes the preview for whichever mode is active. The formatting below always uses
		/// four digits and does not read this control's value.
		/// </summary>
		private void Digit_NumericUpDown_ValueChanged(object sender, System.EventArgs e)
		{
			if (this.ScaleKind1_RadioButton.Checked)
			{
				this.Change_SlopeTextBox();
				this.Change_OffsetTextBox();
				return;
			}
			this.Change_Select2Point_All();
		}

		private void ScaleKind1_RadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			this.SetScale1kindGroup(true);
			this.SetScale2kindGroup(false);
			// Both radio handlers fire on a switch, one for the button being cleared and one for
			// the button being set. Only the newly checked one recomputes the preview.
			if (((System.Windows.Forms.RadioButton)sender).Checked)
			{
				this.Change_SlopeTextBox();
				this.Change_OffsetTextBox();
			}
		}

		private void ScaleKind2_RadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			this.SetScale1kindGroup(false);
			this.SetScale2kindGroup(true);
			if (((System.Windows.Forms.RadioButton)sender).Checked)
			{
				this.Change_Select2Point_All();
			}
		}

		private void Before_Point1_TextBox_TextChanged(object sender, System.EventArgs e)
		{
			this.Change_Select2Point(sender);
		}

		private void After_Point1_TextBox_TextChanged(object sender, System.EventArgs e)
		{
			this.Change_Select2Point(sender);
		}

		private void Before_Point2_TextBox_TextChanged(object sender, System.EventArgs e)
		{
			this.Change_Select2Point(sender);
		}

		private void After_Point2_TextBox_TextChanged(object sender, System.EventArgs e)
		{
			this.Change_Select2Point(sender);
		}

		/// <summary>
		/// Validators are configured before the boxes are cleared, because Clear raises TextChanged
		/// and the handlers call DoValidating on each box.
		/// </summary>
		private void InitControl()
		{
			this.SetSlopeTextBoxValidation();
			this.SetOffsetTextBoxValidation();
			this.SetBeforePoint1TextBoxValidation();
			this.SetAfterPoint1TextBoxValidation();
			this.SetBeforePoint2TextBoxValidation();
			this.SetAfterPoint2TextBoxValidation();
			// Items are emptied here because SetControlData appends the unit list on every load.
			this.Unit_ComboBox.Items.Clear();
			// Selecting the first mode enables the slope/offset boxes and disables the point boxes
			// through the CheckedChanged handler.
			this.ScaleKind1_RadioButton.Checked = true;
			this.Preview_TextBox.Clear();
			this.Slope_TextBox.Clear();
			this.Offset_TextBox.Clear();
			this.Before_Point1_TextBox.Clear();
			this.After_Point1_TextBox.Clear();
			this.Before_Point2_TextBox.Clear();
			this.After_Point2_TextBox.Clear();
		}

		/// <summary>
		/// Assigning each box's Text raises TextChanged, so the preview for the loaded scale is
		/// built here.
		/// </summary>
		private void SetControlData(double slope, double offset, string unit)
		{
			this.Slope_TextBox.Text = this._scSettings.SlopeData.ToString();
			this.Offset_TextBox.Text = this._scSettings.OffsetData.ToString();
			this.Unit_ComboBox.Text = this._scSettings.UnitData;
			// NumericUpDown throws if the value is outside its 1 to 9 range set in
			// InitializeComponent.
			this.Digit_NumericUpDown.Value = (decimal)this._scSettings.DigitNum;
			foreach (string current in this._scUnit.ScaleUnitList)
			{
				this.Unit_ComboBox.Items.Add(current);
			}
		}

		private void SetDispButtonState(bool stat)
		{
			this.OKbutton.Enabled = stat;
			this.Cancelbutton.Enabled = stat;
		}

		private void SetScale1kindGroup(bool flag)
		{
			this.Slope_TextBox.Enabled = flag;
			this.Offset_TextBox.Enabled = flag;
		}

		private void SetScale2kindGroup(bool flag)
		{
			this.Before_Point1_TextBox.Enabled = flag;
			this.Before_Point2_TextBox.Enabled = flag;
			this.After_Point1_TextBox.Enabled = flag;
			this.After_Point2_TextBox.Enabled = flag;
		}

		private void SetSlopeTextBoxValidation()
		{
			// Overrides the EnableAllowFocusChange set in InitializeComponent, so leaving a box no
			// longer validates it; the explicit DoValidating calls and ValidateChildren on OK
			// remain.
			this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
			this.Slope_TextBox.Validation.EnableRangeValidator = true;
			this.Slope_TextBox.Validation.ValidationType = ValidationData.ValidationDataType.Double;
			// Slope and offset must parse as Double between -9999 and 9999. The point boxes below
			// check only the type, with no range.
			this.Slope_TextBox.Validation.MinimumValue = System.Convert.ToString(-9999);
			this.Slope_TextBox.Validation.MaximumValue = System.Convert.ToString(9999);
			this.Slope_TextBox.Validation.RangeErrorMessage = TR5xS.Properties.Message.INPUT_ERROR;
			this.Slope_TextBox.Validation.TypeMismatchErrorMessage = TR5xS.Properties.Message.INPUT_ERROR;
			this.Slope_TextBox.Validation.ErrorProvider = this.errorProvider1;
		}

		private void SetOffsetTextBoxValidation()
		{
			this.AutoValidate = System.Windows.Forms.AutoValidate.Disable;
			this.Offset_TextBox.Validation.EnableRangeValidator = true;
			this.Offset_TextBox.Validation.ValidationType = ValidationData.ValidationDataType.Double;
			this.Offset_TextBox.Validation.MinimumValue = System.Convert.ToString(-9999);
			this.Offset_TextBox.Validation.MaximumValue = System.Convert.ToString(9999);
			this.Offset_TextBox.Validation.RangeErrorMessage = TR5xS.Properties.Message.INPUT_ERROR;
			this.Offset_TextBox.Validation.TypeMismatchErrorMessage = TR5xS.Properties.Message.INPUT_ERROR;
			this.Offset_TextBox.Validation.ErrorProvider = this.errorProvider1;
		}

		private void SetBeforePoint1TextBoxValidation()
		{
			this.Before_Point1_TextBox.Validation.EnableRangeValidator = true;
			this.Before_Point1_TextBox.Validation.ValidationType = ValidationData.ValidationDataType.Double;
			this.Before_Point1_TextBox.Validation.RangeErrorMessage = TR5xS.Properties.Message.INPUT_ERROR;
			this.Before_Point1_TextBox.Validation.TypeMismatchErrorMessage = TR5xS.Properties.Message.INPUT_ERROR;
			this.Before_Point1_TextBox.Validation.ErrorProvider = this.errorProvider1;
		}

		private void SetAfterPoint1TextBoxValidation()
		{
			this.After_Point1_TextBox.Validation.EnableRangeValidator = true;
			this.After_Point1_TextBox.Validation.ValidationType = ValidationData.ValidationDataType.Double;
			this.After_Point1_TextBox.Validation.RangeErrorMessage = TR5xS.Properties.Message.INPUT_ERROR;
			this.After_Point1_TextBox.Validation.TypeMismatchErrorMessage = TR5xS.Properties.Message.INPUT_ERROR;
			this.After_Point1_TextBox.Validation.ErrorProvider = this.errorProvider1;
		}

		private void SetBeforePoint2TextBoxValidation()
		{
			this.Before_Point2_TextBox.Validation.EnableRangeValidator = true;
			this.Before_Point2_TextBox.Validation.ValidationType = ValidationData.ValidationDataType.Double;
			this.Before_Point2_TextBox.Validation.RangeErrorMessage = TR5xS.Properties.Message.INPUT_ERROR;
			this.Before_Point2_TextBox.Validation.TypeMismatchErrorMessage = TR5xS.Properties.Message.INPUT_ERROR;
			this.Before_Point2_TextBox.Validation.ErrorProvider = this.errorProvider1;
		}

		private void SetAfterPoint2TextBoxValidation()
		{
			this.After_Point2_TextBox.Validation.EnableRangeValidator = true;
			this.After_Point2_TextBox.Validation.ValidationType = ValidationData.ValidationDataType.Double;
			this.After_Point2_TextBox.Validation.RangeErrorMessage = TR5xS.Properties.Message.INPUT_ERROR;
			this.After_Point2_TextBox.Validation.TypeMismatchErrorMessage = TR5xS.Properties.Message.INPUT_ERROR;
			this.After_Point2_TextBox.Validation.ErrorProvider = this.errorProvider1;
		}

		private void SetPreviewTextBox(string slopeText, string offsetText)
		{
			double iNputSlope = 0.0;
			double iNputOffset = 0.0;
			if (offsetText.Length > 0)
			{
				iNputOffset = System.Convert.ToDouble(offsetText);
			}
			if (slopeText.Length > 0)
			{
				iNputSlope = System.Convert.ToDouble(slopeText);
			}
			// Each setter stores a value rounded through RetValidText, so the preview and the
			// value sent to the device agree.
			this.SetPreviewOffset(iNputOffset, ref offsetText);
			this.SetPreviewSlope(iNputSlope, ref slopeText);
			this.DispPreviewText();
		}

		/// <summary>
		/// Derives the line through (before1, after1) and (before2, after2). For example, (0, 32)
		/// and (100, 212) give slope 180/100 = 1.8 and offset 32 − 1.8·0 = 32.
		/// </summary>
		private void SetPreviewTextBox(string beforePos1Text, string AfterPos1Text, string beforePos2Text, string AfterPos2Text)
		{
			double iNputSlope = 0.0;
			double iNputOffset = 0.0;
			string slopeText = "";
			string offsetText = "";
			// Zeroing both fields first means any incomplete point set leaves an empty preview and
			// nothing to send.
			this.Preview_slope = 0.0;
			this.Preview_offset = 0.0;
			if (beforePos1Text.Length > 0 && AfterPos1Text.Length > 0 && beforePos2Text.Length > 0 && AfterPos2Text.Length > 0)
			{
				double before_Pos = System.Convert.ToDouble(beforePos1Text);
				double after_Pos = System.Convert.ToDouble(AfterPos1Text);
				double before_Pos2 = System.Convert.ToDouble(beforePos2Text);
				double after_Pos2 = System.Convert.ToDouble(AfterPos2Text);
				// Inputs are rounded the same way as the outputs before the slope is computed.
				before_Pos = System.Convert.ToDouble(this.RetValidText(before_Pos, 4));
				after_Pos = System.Convert.ToDouble(this.RetValidText(after_Pos, 4));
				before_Pos2 = System.Convert.ToDouble(this.RetValidText(before_Pos2, 4));
				after_Pos2 = System.Convert.ToDouble(this.RetValidText(after_Pos2, 4));
				// Equal before values would divide by zero. The slope then stays 0 and the offset
				// becomes after1, so the preview is the constant y=after1.
				if (before_Pos2 != before_Pos)
				{
					iNputSlope = (after_Pos2 - after_Pos) / (before_Pos2 - before_Pos);
				}
				iNputOffset = after_Pos - iNputSlope * before_Pos;
				this.SetPreviewOffset(iNputOffset, ref offsetText);
				this.SetPreviewSlope(iNputSlope, ref slopeText);
			}
			this.DispPreviewText();
		}

		/// <summary>
		/// Possible outputs are y=&lt;slope&gt;x+&lt;offset&gt;, y=&lt;slope&gt;x when the offset
		/// is 0, y=&lt;offset&gt; when the slope is 0, or empty when both are 0.
		/// </summary>
		private void DispPreviewText()
		{
			int newDigitCount = 4;
			// A "+" is added only for a positive offset, because a negative one already carries
			// its own minus sign.
			string PreOffsetSymbol = (this.Preview_offset > 0.0) ? "+" : "";
			if (this.Preview_slope == 0.0 && this.Preview_offset == 0.0)
			{
				this.Preview_TextBox.Text = "";
				return;
			}
			if (this.Preview_slope != 0.0)
			{
				string strYOffset = "";
				if (this.Preview_offset != 0.0)
				{
					strYOffset = string.Format(this.RetValidText(this.Preview_offset, newDigitCount), new object[0]);
				}
				this.Preview_TextBox.Text = string.Concat(new string[]
				{
					"y=",
					string.Format(this.RetValidText(this.Preview_slope, newDigitCount), new object[0]),
					"x",
					PreOffsetSymbol,
					strYOffset
				});
				return;
			}
			this.Preview_TextBox.Text = "y=" + string.Format(this.RetValidText(this.Preview_offset, newDigitCount), new object[0]);
		}

		private void SetPreviewSlope(double slope, ref string slopeText)
		{
			slopeText = this.RetValidText(slope, 4);
			this.Preview_slope = ((slopeText.Length > 0) ? System.Convert.ToDouble(slopeText) : 0.0);
		}

		private void SetPreviewOffset(double offset, ref string offsetText)
		{
			// All three branches store the rounded text's value or 0, so Preview_offset always
			// matches the text the preview will print.
			offsetText = this.RetValidText(offset, 4);
			if (offset > 0.0)
			{
				this.Preview_offset = System.Convert.ToDouble(offsetText);
				return;
			}
			if (offset < 0.0)
			{
				this.Preview_offset = System.Convert.ToDouble(offsetText);
				return;
			}
			if (offset == 0.0)
			{
				this.Preview_offset = 0.0;
			}
		}

		/// <summary>
		/// Multiplies by 10 while the magnitude stays below 32767 and at most digitCount times, and
		/// that count becomes the decimal places. For 1.5 it scales four times to 15000, giving
		/// four places. For 1234.5678 it stops after one step, because 123456.78 would pass the
		/// limit, giving one place. Values of 3276.7 or more get none.
		/// </summary>
		private string RetValidText(double indata, int digitCount)
		{
			int digit;
			for (digit = 0; System.Math.Abs(indata) * 10.0 < 32767.0 && digit + 1 <= digitCount; digit++)
			{
				indata *= 10.0;
			}
			indata = ComBaseFunc.RoundOffCorrect(indata);
			string format = "{0:f" + digit.ToString() + "}";
			// Formats the scaled value to digit places, parses it back, divides by 10^digit and
			// formats again with the same place count.
			return string.Format(format, System.Convert.ToDouble(string.Format(format, indata)) / System.Math.Pow(10.0, (double)digit));
		}

		private void Change_SlopeTextBox()
		{
			ValidationTextBox slopeTextBox = this.Slope_TextBox;
			ValidationTextBox offsetTextBox = this.Offset_TextBox;
			// With ||, if the slope check returns true the offset box is not checked, and in
			// either case the preview is left unchanged.
			if (slopeTextBox.Validation.DoValidating(this.Slope_TextBox, slopeTextBox.Text) || offsetTextBox.Validation.DoValidating(this.Offset_TextBox, offsetTextBox.Text))
			{
				return;
			}
			this.SetPreviewTextBox(this.Slope_TextBox.Text, this.Offset_TextBox.Text);
		}

		private void Change_OffsetTextBox()
		{
			ValidationTextBox slopeTextBox = this.Slope_TextBox;
			ValidationTextBox offsetTextBox = this.Offset_TextBox;
			// Same as the slope handler but checks the offset box first, so the box being edited
			// is always validated.
			if (offsetTextBox.Validation.DoValidating(this.Offset_TextBox, offsetTextBox.Text) || slopeTextBox.Validation.DoValidating(this.Slope_TextBox, slopeTextBox.Text))
			{
				return;
			}
			this.SetPreviewTextBox(this.Slope_TextBox.Text, this.Offset_TextBox.Text);
		}

		/// <summary>
		/// Only the changed box is validated; the preview is built only when the other point boxes
		/// are empty or hold numbers.
		/// </summary>
		private void Change_Select2Point(object chgTextBox)
		{
			// The sender must be a ValidationTextBox or this cast throws.
			ValidationTextBox valTextBox = (ValidationTextBox)chgTextBox;
			if (valTextBox.Validation.DoValidating((ValidationTextBox)chgTextBox, valTextBox.Text) || !this.IsPointTextNumeric(this.Before_Point1_TextBox.Text) || !this.IsPointTextNumeric(this.After_Point1_TextBox.Text) || !this.IsPointTextNumeric(this.Before_Point2_TextBox.Text) || !this.IsPointTextNumeric(this.After_Point2_TextBox.Text))
			{
				return;
			}
			this.SetPreviewTextBox(this.Before_Point1_TextBox.Text, this.After_Point1_TextBox.Text, this.Before_Point2_TextBox.Text, this.After_Point2_TextBox.Text);
		}

		private bool IsPointTextNumeric(string text)
		{
			double value;
			// Empty counts as acceptable here, and the preview method itself treats an incomplete
			// set as no equation.
			return text.Length == 0 || double.TryParse(text, out value);
		}

		/// <summary>
		/// Runs the check for each of the four boxes so each one gets its own validation pass. Any
		/// call that passes rebuilds the same preview from all four texts.
		/// </summary>
		private void Change_Select2Point_All()
		{
			this.Change_Select2Point(this.Before_Point1_TextBox);
			this.Change_Select2Point(this.Before_Point2_TextBox);
			this.Change_Select2Point(this.After_Point1_TextBox);
			this.Change_Select2Point(this.After_Point2_TextBox);
		}

		private bool IsTextBoxLengthValidation()
		{
			// Requires every box of the active mode to be non-empty, because the preview code
			// turns an empty slope or offset into 0 and an incomplete point set into a zero
			// equation.
			return (this.ScaleKind1_RadioButton.Checked && this.Slope_TextBox.Text.Length > 0 && this.Offset_TextBox.Text.Length > 0) || (!this.ScaleKind1_RadioButton.Checked && this.ScaleKind2_RadioButton.Checked && this.Before_Point1_TextBox.Text.Length > 0 && this.After_Point1_TextBox.Text.Length > 0 && this.Before_Point2_TextBox.Text.Length > 0 && this.After_Point2_TextBox.Text.Length > 0);
		}

		private bool CanSendToHW(ref string res)
		{
			// The checks run in order and stop at the first failure, so CheckScaleData only sees
			// the preview values once the child validation and the length checks have passed.
			return this.ValidateChildren() && this.IsTextBoxLengthValidation() && this._scSettings.CheckScaleData(this.Preview_slope, this.Preview_offset, this.Unit_ComboBox.Text, ref res);
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls and wires every event handler used above. Here the digit box gets
		/// its 1 to 9 range with a start value of 4, and each ValidationTextBox gets a String-typed
		/// Validation that the SetXxxTextBoxValidation methods later reconfigure.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TR5xS.SetScaleDlg));
			this.ScaleName_Label = new System.Windows.Forms.Label();
			this.Unit_Label = new System.Windows.Forms.Label();
			this.ScaleName_TextBox = new System.Windows.Forms.TextBox();
			this.Unit_ComboBox = new System.Windows.Forms.ComboBox();
			this.ScaleKind1_RadioButton = new System.Windows.Forms.RadioButton();
			this.Intercept_Label = new System.Windows.Forms.Label();
			this.Slope_Label = new System.Windows.Forms.Label();
			this.ScaleKind2_RadioButton = new System.Windows.Forms.RadioButton();
			this.Point2_Label = new System.Windows.Forms.Label();
			this.Point1_Label = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.Exp_CheckBox = new System.Windows.Forms.CheckBox();
			this.Valid_Number_Label = new System.Windows.Forms.Label();
			this.Digit_NumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.Digit_Label = new System.Windows.Forms.Label();
			this.Preview_GroupBox = new System.Windows.Forms.GroupBox();
			this.Preview_TextBox = new System.Windows.Forms.TextBox();
			this.OKbutton = new System.Windows.Forms.Button();
			this.Cancelbutton = new System.Windows.Forms.Button();
			this.errorProvider1 = new System.Windows.Forms.ErrorProvider(this.components);
			this.After_Point2_TextBox = new ValidationTextBox();
			this.Before_Point2_TextBox = new ValidationTextBox();
			this.After_Point1_TextBox = new ValidationTextBox();
			this.Before_Point1_TextBox = new ValidationTextBox();
			this.Offset_TextBox = new ValidationTextBox();
			this.Slope_TextBox = new ValidationTextBox();
			((System.ComponentModel.ISupportInitialize)this.Digit_NumericUpDown).BeginInit();
			this.Preview_GroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.errorProvider1).BeginInit();
			base.SuspendLayout();
			this.ScaleName_Label.AccessibleDescription = null;
			this.ScaleName_Label.AccessibleName = null;
			resources.ApplyResources(this.ScaleName_Label, "ScaleName_Label");
			this.errorProvider1.SetError(this.ScaleName_Label, resources.GetString("ScaleName_Label.Error"));
			this.ScaleName_Label.Font = null;
			this.errorProvider1.SetIconAlignment(this.ScaleName_Label, (System.Windows.Forms.ErrorIconAlignment)resources.GetObject("ScaleName_Label.IconAlignment"));
			this.errorProvider1.SetIconPadding(this.ScaleName_Label, (int)resources.GetObject("ScaleName_Label.IconPadding"));
			this.ScaleName_Label.Name = "ScaleName_Label";
			this.Unit_Label.AccessibleDescription = null;
			this.Unit_Label.AccessibleName = null;
			resources.ApplyResources(this.Unit_Label, "Unit_Label");
			this.errorProvider1.SetError(this.Unit_Label, resources.GetString("Unit_Label.Error"));
			this.Unit_Label.Font = null;
			this.errorProvider1.SetIconAlignment(this.Unit_Label, (System.Windows.Forms.ErrorIconAlignment)resources.GetObject("Unit_Label.IconAlignment"));
			this.errorProvider1.SetIconPadding(this.Unit_Label, (int)resources.GetObject("Unit_Label.IconPadding"));
			this.Unit_Label.Name = "Unit_Label";
			this.ScaleName_TextBox.AccessibleDescription = null;
			this.ScaleName_TextBox.AccessibleName = null;
			resources.ApplyResources(this.ScaleName_TextBox, "ScaleName_TextBox");
			this.ScaleName_TextBox.BackgroundImage = null;
			this.errorProvider1.SetError(this.ScaleName_TextBox, resources.GetString("ScaleName_TextBox.Error"));
			this.ScaleName_TextBox.Font = null;
			this.errorProvider1.SetIconAlignment(this.ScaleName_TextBox, (System.Windows.Forms.ErrorIconAlignment)resources.GetObject("ScaleName_TextBox.IconAlignment"));
			this.errorProvider1.SetIconPadding(this.ScaleName_TextBox, (int)resources.GetObject("ScaleName_TextBox.IconPadding"));
			this.ScaleName_TextBox.Name = "ScaleName_TextBox";
			this.Unit_ComboBox.AccessibleDescription = null;
			this.Unit_ComboBox.AccessibleName = null;
			resources.ApplyResources(this.Unit_ComboBox, "Unit_ComboBox");
			this.Unit_ComboBox.BackgroundImage = null;
			this.errorProvider1.SetError(this.Unit_ComboBox, resources.GetString("Unit_ComboBox.Error"));
			this.Unit_ComboBox.Font = null;
			this.Unit_ComboBox.FormattingEnabled = true;
			this.errorProvider1.SetIconAlignment(this.Unit_ComboBox, (System.Windows.Forms.ErrorIconAlignment)resources.GetObject("Unit_ComboBox.IconAlignment"));
			this.errorProvider1.SetIconPadding(this.Unit_ComboBox, (int)resources.GetObject("Unit_ComboBox.IconPadding"));
			this.Unit_ComboBox.Name = "Unit_ComboBox";
			this.ScaleKind1_RadioButton.AccessibleDescription = null;
			this.ScaleKind1_RadioButton.AccessibleName = null;
			resources.ApplyResources(this.ScaleKind1_RadioButton, "ScaleKind1_RadioButton");
			this.ScaleKind1_RadioButton.BackgroundImage = null;
			this.errorProvider1.SetError(this.ScaleKind1_RadioButton, resources.GetString("ScaleKind1_RadioButton.Error"));
			this.ScaleKind1_RadioButton.Font = null;
			this.errorProvider1.SetIconAlignment(this.ScaleKind1_RadioButton, (System.Windows.Forms.ErrorIconAlignment)resources.GetObject("ScaleKind1_RadioButton.IconAlignment"));
			this.errorProvider1.SetIconPadding(this.ScaleKind1_RadioButton, (int)resources.GetObject("ScaleKind1_RadioButton.IconPadding"));
			this.ScaleKind1_RadioButton.Name = "ScaleKind1_RadioButton";
			this.ScaleKind1_RadioButton.TabStop = true;
			this.ScaleKind1_RadioButton.UseVisualStyleBackColor = true;
			this.ScaleKind1_RadioButton.CheckedChanged += new System.EventHandler(this.ScaleKind1_RadioButton_CheckedChanged);
			this.Intercept_Label.AccessibleDescription = null;
			this.Intercept_Label.AccessibleName = null;
			resources.ApplyResources(this.Intercept_Label, "Intercept_Label");
			this.errorProvider1.SetError(this.Intercept_Label, resources.GetString("Intercept_Label.Error"));
			this.Intercept_Label.Font = null;
			this.errorProvider1.SetIconAlignment(this.Intercept_Label, (System.Windows.Forms.ErrorIconAlignment)resources.GetObject("Intercept_Label.IconAlignment"));
			this.errorProvider1.SetIconPadding(this.Intercept_Label, (int)resources.GetObject("Intercept_Label.IconPadding"));
			this.Intercept_Label.Name = "Intercept_Label";
			this.Slope_Label.AccessibleDescription = null;
			this.Slope_Label.AccessibleName = null;
			resources.ApplyResources(this.Slope_Label, "Slope_Label");
			this.errorProvider1.SetError(this.Slope_Label, resources.GetString("Slope_Label.Error"));
			this.Slope_Label.Font = null;
			this.errorProvider1.SetIconAlignment(this.Slope_Label, (System.Windows.Forms.ErrorIconAlignment)resources.GetObject("Slope_Label.IconAlignment"));
			this.errorProvider1.SetIconPadding(this.Slope_Label, (int)resources.GetObject("Slope_Label.IconPadding"));
			this.Slope_Label.Name = "Slope_Label";
			this.ScaleKind2_RadioButton.AccessibleDescription = null;
			this.ScaleKind2_RadioButton.AccessibleName = null;
			resources.ApplyResources(this.ScaleKind2_RadioButton, "ScaleKind2_RadioButton");
			this.ScaleKind2_RadioButton.BackgroundImage = null;
			this.errorProvider1.SetError(this.ScaleKind2_RadioButton, resources.GetString("ScaleKind2_RadioButton.Error"));
			this.ScaleKind2_RadioButton.Font = null;
			this.errorProvider1.SetIconAlignment(this.ScaleKind2_RadioButton, (System.Windows.Forms.ErrorIconAlignment)resources.GetObject("ScaleKind2_RadioButton.IconAlignment"));
			this.errorProvider1.SetIconPadding(this.ScaleKind2_RadioButton, (int)resources.GetObject("ScaleKind2_RadioButton.IconPadding"));
			this.ScaleKind2_RadioButton.Name = "ScaleKind2_RadioButton";
			this.ScaleKind2_RadioButton.TabStop = true;
			this.ScaleKind2_RadioButton.UseVisualStyleBackColor = true;
			this.ScaleKind2_RadioButton.CheckedChanged += new System.EventHandler(this.ScaleKind2_RadioButton_CheckedChanged);
			this.Point2_Label.AccessibleDescription = null;
			this.Point2_Label.AccessibleName = null;
			resources.ApplyResources(this.Point2_Label, "Point2_Label");
			this.errorProvider1.SetError(this.Point2_Label, resources.GetString("Point2_Label.Error"));
			this.Point2_Label.Font = null;
			this.errorProvider1.SetIconAlignment(this.Point2_Label, (System.Windows.Forms.ErrorIconAlignment)resources.GetObject("Point2_Label.IconAlignment"));
			this.errorProvider1.SetIconPadding(this.Point2_Label, (int)resources.GetObject("Point2_Label.IconPadding"));
			this.Point2_Label.Name = "Point2_Label";
			this.Point1_Label.AccessibleDescription = null;
			this.Point1_Label.AccessibleName = null;
			resources.ApplyResources(this.Point1_Label, "Point1_Label");
			this.errorProvider1.SetError(this.Point1_Label, resources.GetString("Point1_Label.Error"));
			this.Point1_Label.Font = null;
			this.errorProvider1.SetIconAlignment(this.Point1_Label, (System.Windows.Forms.ErrorIconAlignment)resources.GetObject("Point1_Label.IconAlignment"));
			this.errorProvider1.SetIconPadding(this.Point1_Label, (int)resources.GetObject("Point1_Label.IconPadding"));
			this.Point1_Label.Name = "Point1_Label";
			this.label3.AccessibleDescription = null;
			this.label3.AccessibleName = null;
			resources.ApplyResources(this.label3, "label3");
			this.errorProvider1.SetError(this.label3, resources.GetString("label3.Error"));
			this.label3.Font = null;
			this.errorProvider1.SetIconAlignment(this.label3, (System.Windows.Forms.ErrorIconAlignment)resources.GetObject("label3.IconAlignment"));
			this.errorProvider1.SetIconPadding(this.label3, (int)resources.GetObject("label3.IconPadding"));
			this.label3.Name = "label3";
			this.label4.AccessibleDescription = null;
			this.label4.AccessibleName = null;
			resources.ApplyResources(this.label4, "label4");
			this.errorProvider1.SetError(this.label4, resources.GetString("label4.Error"));
			this.label4.Font = null;
			this.errorProvider1.SetIconAlignment(this.label4, (System.Windows.Forms.ErrorIconAlignment)resources.GetObject("label4.IconAlignment"));
			this.errorProvider1.SetIconPadding(this.label4, (int)resources.GetObject("label4.IconPadding"));
			this.label4.Name = "label4";
			this.Exp_CheckBox.AccessibleDescription = null;
			this.Exp_CheckBox.AccessibleName = null;
			resources.ApplyResources(this.Exp_CheckBox, "Exp_CheckBox");
			this.Exp_CheckBox.BackgroundImage = null;
			this.errorProvider1.SetError(this.Exp_CheckBox, resources.GetString("Exp_CheckBox.Error"));
			this.Exp_CheckBox.Font = null;
			this.errorProvider1.SetIconAlignment(this.Exp_CheckBox, (System.Windows.Forms.ErrorIconAlignment)resources.GetObject("Exp_CheckBox.IconAlignment"));
			this.errorProvider1.SetIconPadding(this.Exp_CheckBox, (int)resources.GetObject("Exp_CheckBox.IconPadding"));
			this.Exp_CheckBox.Name = "Exp_CheckBox";
			this.Exp_CheckBox.UseVisualStyleBackColor = true;
			this.Valid_Number_Label.AccessibleDescription = null;
			this.Valid_Number_Label.AccessibleName = null;
			resources.ApplyResources(this.Valid_Number_Label, "Valid_Number_Label");
			this.errorProvider1.SetError(this.Valid_Number_Label, resources.GetString("Valid_Number_Label.Error"));
			this.Valid_Number_Label.Font = null;
			this.errorProvider1.SetIconAlignment(this.Valid_Number_Label, (System.Windows.Forms.ErrorIconAlignment)resources.GetObject("Valid_Number_Label.IconAlignment"));
			this.errorProvider1.SetIconPadding(this.Valid_Number_Label, (int)resources.GetObject("Valid_Number_Label.IconPadding"));
			this.Valid_Number_Label.Name = "Valid_Number_Label";
			this.Digit_NumericUpDown.AccessibleDescription = null;
			this.Digit_NumericUpDown.AccessibleName = null;
			resources.ApplyResources(this.Digit_NumericUpDown, "Digit_NumericUpDown");
			this.errorProvider1.SetError(this.Digit_NumericUpDown, resources.GetString("Digit_NumericUpDown.Error"));
			this.Digit_NumericUpDown.Font = null;
			this.errorProvider1.SetIconAlignment(this.Digit_NumericUpDown, (System.Windows.Forms.ErrorIconAlignment)resources.GetObject("Digit_NumericUpDown.IconAlignment"));
			this.errorProvider1.SetIconPadding(this.Digit_NumericUpDown, (int)resources.GetObject("Digit_NumericUpDown.IconPadding"));
			this.Digit_NumericUpDown.Maximum = new decimal(new int[]
			{
				9,
				0,
				0,
				0
			});
			this.Digit_NumericUpDown.Minimum = new decimal(new int[]
			{
				1,
				0,
				0,
				0
			});
			this.Digit_NumericUpDown.Name = "Digit_NumericUpDown";
			this.Digit_NumericUpDown.Value = new decimal(new int[]
			{
				4,
				0,
				0,
				0
			});
			this.Digit_NumericUpDown.ValueChanged += new System.EventHandler(this.Digit_NumericUpDown_ValueChanged);
			this.Digit_Label.AccessibleDescription = null;
			this.Digit_Label.AccessibleName = null;
			resources.ApplyResources(this.Digit_Label, "Digit_Label");
			this.errorProvider1.SetError(this.Digit_Label, resources.GetString("Digit_Label.Error"));
			this.Digit_Label.Font = null;
			this.errorProvider1.SetIconAlignment(this.Digit_Label, (System.Windows.Forms.ErrorIconAlignment)resources.GetObject("Digit_Label.IconAlignment"));
			this.errorProvider1.SetIconPadding(this.Digit_Label, (int)resources.GetObject("Digit_Label.IconPadding"));
			this.Digit_Label.Name = "Digit_Label";
			this.Preview_GroupBox.AccessibleDescription = null;
			this.Preview_GroupBox.AccessibleName = null;
			resources.ApplyResources(this.Preview_GroupBox, "Preview_GroupBox");
			this.Preview_GroupBox.BackgroundImage = null;
			this.Preview_GroupBox.Controls.Add(this.Preview_TextBox);
			this.errorProvider1.SetError(this.Preview_GroupBox, resources.GetString("Preview_GroupBox.Error"));
			this.Preview_GroupBox.Font = null;
			this.errorProvider1.SetIconAlignment(this.Preview_GroupBox, (System.Windows.Forms.ErrorIconAlignment)resources.GetObject("Preview_GroupBox.IconAlignment"));
			this.errorProvider1.SetIconPadding(this.Preview_GroupBox, (int)resources.GetObject("Preview_GroupBox.IconPadding"));
			this.Preview_GroupBox.Name = "Preview_GroupBox";
			this.Preview_GroupBox.TabStop = false;
			this.Preview_TextBox.AccessibleDescription = null;
			this.Preview_TextBox.AccessibleName = null;
			resources.ApplyResources(this.Preview_TextBox, "Preview_TextBox");
			this.Preview_TextBox.BackgroundImage = null;
			this.Preview_TextBox.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.errorProvider1.SetError(this.Preview_TextBox, resources.GetString("Preview_TextBox.Error"));
			this.Preview_TextBox.Font = null;
			this.errorProvider1.SetIconAlignment(this.Preview_TextBox, (System.Windows.Forms.ErrorIconAlignment)resources.GetObject("Preview_TextBox.IconAlignment"));
			this.errorProvider1.SetIconPadding(this.Preview_TextBox, (int)resources.GetObject("Preview_TextBox.IconPadding"));
			this.Preview_TextBox.Name = "Preview_TextBox";
			this.Preview_TextBox.ReadOnly = true;
			this.Preview_TextBox.TabStop = false;
			this.OKbutton.AccessibleDescription = null;
			this.OKbutton.AccessibleName = null;
			resources.ApplyResources(this.OKbutton, "OKbutton");
			this.OKbutton.BackgroundImage = null;
			this.errorProvider1.SetError(this.OKbutton, resources.GetString("OKbutton.Error"));
			this.OKbutton.Font = null;
			this.errorProvider1.SetIconAlignment(this.OKbutton, (System.Windows.Forms.ErrorIconAlignment)resources.GetObject("OKbutton.IconAlignment"));
			this.errorProvider1.SetIconPadding(this.OKbutton, (int)resources.GetObject("OKbutton.IconPadding"));
			this.OKbutton.Name = "OKbutton";
			this.OKbutton.UseVisualStyleBackColor = true;
			this.OKbutton.Click += new System.EventHandler(this.OKbutton_Click);
			this.Cancelbutton.AccessibleDescription = null;
			this.Cancelbutton.AccessibleName = null;
			resources.ApplyResources(this.Cancelbutton, "Cancelbutton");
			this.Cancelbutton.BackgroundImage = null;
			this.errorProvider1.SetError(this.Cancelbutton, resources.GetString("Cancelbutton.Error"));
			this.Cancelbutton.Font = null;
			this.errorProvider1.SetIconAlignment(this.Cancelbutton, (System.Windows.Forms.ErrorIconAlignment)resources.GetObject("Cancelbutton.IconAlignment"));
			this.errorProvider1.SetIconPadding(this.Cancelbutton, (int)resources.GetObject("Cancelbutton.IconPadding"));
			this.Cancelbutton.Name = "Cancelbutton";
			this.Cancelbutton.UseVisualStyleBackColor = true;
			this.Cancelbutton.Click += new System.EventHandler(this.Cancelbutton_Click);
			this.errorProvider1.ContainerControl = this;
			resources.ApplyResources(this.errorProvider1, "errorProvider1");
			this.After_Point2_TextBox.AccessibleDescription = null;
			this.After_Point2_TextBox.AccessibleName = null;
			resources.ApplyResources(this.After_Point2_TextBox, "After_Point2_TextBox");
			this.After_Point2_TextBox.BackgroundImage = null;
			this.errorProvider1.SetError(this.After_Point2_TextBox, resources.GetString("After_Point2_TextBox.Error"));
			this.After_Point2_TextBox.Font = null;
			this.errorProvider1.SetIconAlignment(this.After_Point2_TextBox, (System.Windows.Forms.ErrorIconAlignment)resources.GetObject("After_Point2_TextBox.IconAlignment"));
			this.errorProvider1.SetIconPadding(this.After_Point2_TextBox, (int)resources.GetObject("After_Point2_TextBox.IconPadding"));
			this.After_Point2_TextBox.Name = "After_Point2_TextBox";
			this.After_Point2_TextBox.Validation = new ValidationProperty(ValidationData.ValidationDataType.String, false, false, false, false, "", "", "", "", "", "", "", "", "{0}の項目は必須入力です。", "{0}に入力した型が許されている型({1})と違います。", "{0}に入力した値は{1}と一致しません。", "{0}に入力した値は{1}から{2}の範囲ではありません。", "{0}の入力は形式異常です。", (System.Windows.Forms.Control)null, (System.Windows.Forms.Control)null, (System.Windows.Forms.Control)null, (System.Windows.Forms.ErrorProvider)null);
			this.After_Point2_TextBox.TextChanged += new System.EventHandler(this.After_Point2_TextBox_TextChanged);
			this.Before_Point2_TextBox.AccessibleDescription = null;
			this.Before_Point2_TextBox.AccessibleName = null;
			resources.ApplyResources(this.Before_Point2_TextBox, "Before_Point2_TextBox");
			this.Before_Point2_TextBox.BackgroundImage = null;
			this.errorProvider1.SetError(this.Before_Point2_TextBox, resources.GetString("Before_Point2_TextBox.Error"));
			this.Before_Point2_TextBox.Font = null;
			this.errorProvider1.SetIconAlignment(this.Before_Point2_TextBox, (System.Windows.Forms.ErrorIconAlignment)resources.GetObject("Before_Point2_TextBox.IconAlignment"));
			this.errorProvider1.SetIconPadding(this.Before_Point2_TextBox, (int)resources.GetObject("Before_Point2_TextBox.IconPadding"));
			this.Before_Point2_TextBox.Name = "Before_Point2_TextBox";
			this.Before_Point2_TextBox.Validation = new ValidationProperty(ValidationData.ValidationDataType.String, false, false, false, false, "", "", "", "", "", "", "", "", "{0}の項目は必須入力です。", "{0}に入力した型が許されている型({1})と違います。", "{0}に入力した値は{1}と一致しません。", "{0}に入力した値は{1}から{2}の範囲ではありません。", "{0}の入力は形式異常です。", (System.Windows.Forms.Control)null, (System.Windows.Forms.Control)null, (System.Windows.Forms.Control)null, (System.Windows.Forms.ErrorProvider)null);
			this.Before_Point2_TextBox.TextChanged += new System.EventHandler(this.Before_Point2_TextBox_TextChanged);
			this.After_Point1_TextBox.AccessibleDescription = null;
			this.After_Point1_TextBox.AccessibleName = null;
			resources.ApplyResources(this.After_Point1_TextBox, "After_Point1_TextBox");
			this.After_Point1_TextBox.BackgroundImage = null;
			this.errorProvider1.SetError(this.After_Point1_TextBox, resources.GetString("After_Point1_TextBox.Error"));
			this.After_Point1_TextBox.Font = null;
			this.errorProvider1.SetIconAlignment(this.After_Point1_TextBox, (System.Windows.Forms.ErrorIconAlignment)resources.GetObject("After_Point1_TextBox.IconAlignment"));
			this.errorProvider1.SetIconPadding(this.After_Point1_TextBox, (int)resources.GetObject("After_Point1_TextBox.IconPadding"));
			this.After_Point1_TextBox.Name = "After_Point1_TextBox";
			this.After_Point1_TextBox.Validation = new ValidationProperty(ValidationData.ValidationDataType.String, false, false, false, false, "", "", "", "", "", "", "", "", "{0}の項目は必須入力です。", "{0}に入力した型が許されている型({1})と違います。", "{0}に入力した値は{1}と一致しません。", "{0}に入力した値は{1}から{2}の範囲ではありません。", "{0}の入力は形式異常です。", (System.Windows.Forms.Control)null, (System.Windows.Forms.Control)null, (System.Windows.Forms.Control)null, (System.Windows.Forms.ErrorProvider)null);
			this.After_Point1_TextBox.TextChanged += new System.EventHandler(this.After_Point1_TextBox_TextChanged);
			this.Before_Point1_TextBox.AccessibleDescription = null;
			this.Before_Point1_TextBox.AccessibleName = null;
			resources.ApplyResources(this.Before_Point1_TextBox, "Before_Point1_TextBox");
			this.Before_Point1_TextBox.BackgroundImage = null;
			this.errorProvider1.SetError(this.Before_Point1_TextBox, resources.GetString("Before_Point1_TextBox.Error"));
			this.Before_Point1_TextBox.Font = null;
			this.errorProvider1.SetIconAlignment(this.Before_Point1_TextBox, (System.Windows.Forms.ErrorIconAlignment)resources.GetObject("Before_Point1_TextBox.IconAlignment"));
			this.errorProvider1.SetIconPadding(this.Before_Point1_TextBox, (int)resources.GetObject("Before_Point1_TextBox.IconPadding"));
			this.Before_Point1_TextBox.Name = "Before_Point1_TextBox";
			this.Before_Point1_TextBox.Validation = new ValidationProperty(ValidationData.ValidationDataType.String, false, false, false, false, "", "", "", "", "", "", "", "", "{0}の項目は必須入力です。", "{0}に入力した型が許されている型({1})と違います。", "{0}に入力した値は{1}と一致しません。", "{0}に入力した値は{1}から{2}の範囲ではありません。", "{0}の入力は形式異常です。", (System.Windows.Forms.Control)null, (System.Windows.Forms.Control)null, (System.Windows.Forms.Control)null, (System.Windows.Forms.ErrorProvider)null);
			this.Before_Point1_TextBox.TextChanged += new System.EventHandler(this.Before_Point1_TextBox_TextChanged);
			this.Offset_TextBox.AccessibleDescription = null;
			this.Offset_TextBox.AccessibleName = null;
			resources.ApplyResources(this.Offset_TextBox, "Offset_TextBox");
			this.Offset_TextBox.BackgroundImage = null;
			this.errorProvider1.SetError(this.Offset_TextBox, resources.GetString("Offset_TextBox.Error"));
			this.Offset_TextBox.Font = null;
			this.errorProvider1.SetIconAlignment(this.Offset_TextBox, (System.Windows.Forms.ErrorIconAlignment)resources.GetObject("Offset_TextBox.IconAlignment"));
			this.errorProvider1.SetIconPadding(this.Offset_TextBox, (int)resources.GetObject("Offset_TextBox.IconPadding"));
			this.Offset_TextBox.Name = "Offset_TextBox";
			this.Offset_TextBox.Validation = new ValidationProperty(ValidationData.ValidationDataType.String, false, false, false, false, "", "", "", "", "", "", "", "", "{0}の項目は必須入力です。", "{0}に入力した型が許されている型({1})と違います。", "{0}に入力した値は{1}と一致しません。", "{0}に入力した値は{1}から{2}の範囲ではありません。", "{0}の入力は形式異常です。", (System.Windows.Forms.Control)null, (System.Windows.Forms.Control)null, (System.Windows.Forms.Control)null, (System.Windows.Forms.ErrorProvider)null);
			this.Offset_TextBox.TextChanged += new System.EventHandler(this.Offset_TextBox_TextChanged);
			this.Slope_TextBox.AccessibleDescription = null;
			this.Slope_TextBox.AccessibleName = null;
			resources.ApplyResources(this.Slope_TextBox, "Slope_TextBox");
			this.Slope_TextBox.BackgroundImage = null;
			this.errorProvider1.SetError(this.Slope_TextBox, resources.GetString("Slope_TextBox.Error"));
			this.Slope_TextBox.Font = null;
			this.errorProvider1.SetIconAlignment(this.Slope_TextBox, (System.Windows.Forms.ErrorIconAlignment)resources.GetObject("Slope_TextBox.IconAlignment"));
			this.errorProvider1.SetIconPadding(this.Slope_TextBox, (int)resources.GetObject("Slope_TextBox.IconPadding"));
			this.Slope_TextBox.Name = "Slope_TextBox";
			this.Slope_TextBox.Validation = new ValidationProperty(ValidationData.ValidationDataType.String, false, false, false, false, "", "", "", "", "", "", "", "", "{0}の項目は必須入力です。", "{0}に入力した型が許されている型({1})と違います。", "{0}に入力した値は{1}と一致しません。", "{0}に入力した値は{1}から{2}の範囲ではありません。", "{0}の入力は形式異常です。", (System.Windows.Forms.Control)null, (System.Windows.Forms.Control)null, (System.Windows.Forms.Control)null, (System.Windows.Forms.ErrorProvider)null);
			this.Slope_TextBox.TextChanged += new System.EventHandler(this.Slope_TextBox_TextChanged);
			this.AccessibleDescription = null;
			this.AccessibleName = null;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			resources.ApplyResources(this, "$this");
			this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this.BackgroundImage = null;
			base.Controls.Add(this.After_Point2_TextBox);
			base.Controls.Add(this.Before_Point2_TextBox);
			base.Controls.Add(this.After_Point1_TextBox);
			base.Controls.Add(this.Before_Point1_TextBox);
			base.Controls.Add(this.Offset_TextBox);
			base.Controls.Add(this.Slope_TextBox);
			base.Controls.Add(this.Cancelbutton);
			base.Controls.Add(this.OKbutton);
			base.Controls.Add(this.Preview_GroupBox);
			base.Controls.Add(this.Digit_Label);
			base.Controls.Add(this.Digit_NumericUpDown);
			base.Controls.Add(this.Valid_Number_Label);
			base.Controls.Add(this.Exp_CheckBox);
			base.Controls.Add(this.label4);
			base.Controls.Add(this.label3);
			base.Controls.Add(this.Point2_Label);
			base.Controls.Add(this.Point1_Label);
			base.Controls.Add(this.ScaleKind2_RadioButton);
			base.Controls.Add(this.Intercept_Label);
			base.Controls.Add(this.Slope_Label);
			base.Controls.Add(this.ScaleKind1_RadioButton);
			base.Controls.Add(this.Unit_ComboBox);
			base.Controls.Add(this.ScaleName_TextBox);
			base.Controls.Add(this.Unit_Label);
			base.Controls.Add(this.ScaleName_Label);
			base.MaximizeBox = false;
			base.MinimizeBox = false;
			base.Name = "SetScaleDlg";
			base.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			base.Load += new System.EventHandler(this.SetScaleDlg_Load);
			((System.ComponentModel.ISupportInitialize)this.Digit_NumericUpDown).EndInit();
			this.Preview_GroupBox.ResumeLayout(false);
			this.Preview_GroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.errorProvider1).EndInit();
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}

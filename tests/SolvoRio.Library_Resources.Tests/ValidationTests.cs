/*
 * Drives the input validation helpers against real DevExpress editors and validation providers. It
 * covers mandatory checks that set or clear a provider's error text, format and range rules, and
 * numeric input that is rewritten to a fixed precision. It also covers the leave-event checkers
 * that watch a list of controls on a form, and the error-provider warning marks. xUnit creates a
 * new instance per test, so each test has its own provider and TextEdit and error text cannot
 * carry over between tests. Input that is not a number raises a dialog, which Dialogs.Answer
 * closes with OK so the test runs unattended.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using Xunit;

namespace SolvoRio.Library_Resources.Tests
{
    /// <summary>
    /// Mandatory and format checks, numeric input, warning marks.
    /// </summary>
    public class ValidationTests
    {
        /// <summary>
        /// Not readonly because every helper takes the provider by ref.
        /// </summary>
        private DXValidationProvider validator = new DXValidationProvider();
        private readonly TextEdit input = new TextEdit();

        [Fact]
        public void Mandatory_MarksAnEmptyFieldUntilItIsFilled()
        {
            // An empty editor fails, and the provider keeps that error text for the editor until a
            // later call passes.
            Assert.False(RA_InputFields.InputString_Mandatory(ref validator, input));
            Assert.Equal("Entry Mandatory...Please Check !", validator.GetError(input));

            input.Text = "MYR";
            Assert.True(RA_InputFields.InputString_Mandatory(ref validator, input));
            Assert.Equal("", validator.GetError(input));

            // Whitespace counts as empty for each mandatory helper, and an empty DateEdit fails as
            // well.
            input.Text = "  ";
            Assert.False(RA_InputControl.Check_Mandatory.String_Value(ref validator, input));
            Assert.False(RA_InputMandatory.string_Value(input, validator));
            Assert.False(RA_InputFields.StringInput_Mandatory(ref validator, input));
            Assert.False(RA_InputFields.Date_Mandatory(ref validator, new DateEdit()));

            // A lookup with a null value fails, and the check sets its EditValue to empty text.
            LookUpEdit lookup = new LookUpEdit { EditValue = null };
            Assert.False(RA_InputFields.StringInput_Mandatory(ref validator, lookup));
            Assert.Equal("", lookup.EditValue);
        }

        [Fact]
        public void StringInput_Mandatory_MarksAnInvalidCode()
        {
            input.Text = "XYZ";
            // The bool argument says whether the code was found. False sets the invalid-code
            // message, and true clears it.
            Assert.False(RA_InputFields.StringInput_Mandatory(ref validator, input, false));
            Assert.Equal("Invalid code...Please Check !", validator.GetError(input));
            Assert.True(RA_InputFields.StringInput_Mandatory(ref validator, input, true));
            Assert.Equal("", validator.GetError(input));
            TextEdit other = new TextEdit { Text = "Ringgit" };
            Assert.True(RA_InputFields.StringText_Mandatory(ref validator, other));
        }

        [Fact]
        public void FormatRules_eMailAndValueRange()
        {
            input.Text = "ops.example.com";
            // Text without an at sign is rejected.
            Assert.False(RA_InputFields.eMailAddr_Format(ref validator, input));
            input.Text = "ops@example.com";
            Assert.True(RA_InputFields.eMailAddr_Format(ref validator, input));

            TextEdit rate = new TextEdit { Text = "12.5" };
            Assert.True(RA_InputFields.NumericInput_ValueRange(ref validator, rate, 1m, 100m));
            rate.Text = "100.01";
            // A value just above the maximum fails, and the message is built from the two bounds.
            // Empty text fails as well.
            Assert.False(RA_InputFields.NumericInput_ValueRange(ref validator, rate, 1m, 100m));
            Assert.Equal("Please enter a value between 1 and 100", validator.GetError(rate));
            rate.Text = "";
            Assert.False(RA_InputFields.NumericInput_ValueRange(ref validator, rate, 1m, 100m));
        }

        [Fact]
        public void InputFields_CheckOnLeaveAndCheckAll()
        {
            // The form must be shown so that moving focus raises Leave. DoEvents lets the pending
            // focus messages run before the assertions.
            using (Form form = new Form())
            {
                TextEdit code = new TextEdit { Name = "Code" };
                TextEdit desc = new TextEdit { Name = "Desc", Text = "Ringgit" };
                form.Controls.AddRange(new Control[] { code, desc });
                // Only controls added to the checker are tested. Each result is reported through
                // OnControlLeaveEvent, with the control as sender.
                InputFields_NotEmpty notEmpty = new InputFields_NotEmpty(form);
                notEmpty.AddControl(code);
                notEmpty.AddControl(desc);
                object left = null;
                bool? valid = null;
                notEmpty.OnControlLeaveEvent += (sender, result) => { left = sender; valid = result; };
                form.Show();

                // Moving focus off the empty Code editor reports false, with Code as sender.
                code.Focus();
                desc.Focus();
                Application.DoEvents();
                Assert.Same(code, left);
                Assert.False(valid);
                notEmpty.CheckControl(desc);
                Assert.Same(desc, left);
                Assert.True(valid);

                // CheckAll_InputFields fails while any listed control is empty.
                Assert.False(notEmpty.CheckAll_InputFields());
                code.Text = "MYR";
                notEmpty.CheckControl(code);
                Assert.True(valid);
                Assert.True(notEmpty.CheckAll_InputFields());

                valid = null;
                // A control that was never added raises no event, so valid stays null.
                notEmpty.CheckControl(new TextEdit { Name = "Other" });
                Assert.Null(valid);

                code.Text = "";
                // After ClearList nothing is checked, so CheckAll passes even though Code is empty
                // again.
                notEmpty.ClearList();
                Assert.True(notEmpty.CheckAll_InputFields());

                InputFields_Validation validation = new InputFields_Validation(form);
                validation.AddControl(code);
                validation.OnControlLeaveEvent += (sender, result) => valid = result;
                validation.CheckControl(code);
                Assert.False(valid);
                validation.AddControl(desc);
                validation.CheckControl(desc);
                Assert.True(valid);
                // InputFields_Validation reports each control the same way, and CheckAll still
                // fails because Code is empty.
                Assert.False(validation.CheckAll_InputFields());
            }
        }

        [Fact]
        public void NumericInput_SignRulesAndPrecision()
        {
            input.Text = "12.5";
            // A valid value is rewritten to the chosen precision. For example, 12.5 with four
            // places becomes 12.5000.
            Assert.True(RA_InputFields.NumericInput_Value(ref validator, input, Number_Style.PositiveOnly, Precision_Style.FourPrecision));
            Assert.Equal("12.5000", input.Text);

            input.Text = "-3";
            // A negative value under PositiveOnly fails. The text is reset to zero at one place
            // and an error is set.
            Assert.False(RA_InputFields.NumericInput_Value(ref validator, input, Number_Style.PositiveOnly, Precision_Style.OnePrecision));
            Assert.Equal("0.0", input.Text);
            Assert.NotEqual("", validator.GetError(input));

            input.Text = "-3";
            // Under Zero a negative value also fails, and the text is reset to 0.00.
            Assert.False(RA_InputFields.NumericInput_Value(ref validator, input, Number_Style.Zero, Precision_Style.FourPrecision));
            Assert.Equal("0.00", input.Text);

            input.Text = "";
            // Empty input is valid under Zero and is written back as 0.
            Assert.True(RA_InputFields.NumericInput_Value(ref validator, input, Number_Style.Zero, Precision_Style.NoPrecision));
            Assert.Equal("0", input.Text);

            input.Text = "7";
            // Under Negative a positive value fails, and the text is left as typed.
            Assert.False(RA_InputFields.NumericInput_Value(ref validator, input, Number_Style.Negative, Precision_Style.TwoPrecision));
            Assert.Equal("7", input.Text);

            input.Text = "0";
            Assert.True(RA_InputFields.Numeric_Value(ref validator, input, Number_Value.Zero, Precision_Style.TwoPrecision));
            Assert.Equal("0.00", input.Text);
            input.Text = "3.14159";
            // Default precision gives two places, so 3.14159 becomes 3.14.
            Assert.True(RA_InputMandatory.Decimal_Value(input, Number_Style.PositiveOnly, Precision_Style.Default, validator));
            Assert.Equal("3.14", input.Text);

            input.Text = "5";
            // The Decimal_Point overload pads the text to the places asked for. Under Positive,
            // zero fails, but the text is still padded to four places.
            Assert.True(RA_InputControl.Check_InputFields.Numeric_Value(ref validator, input, Number_Value.Zero, Decimal_Point.One));
            Assert.Equal("5.0", input.Text);
            input.Text = "0";
            Assert.False(RA_InputControl.Check_InputFields.Numeric_Value(ref validator, input, Number_Value.Positive, Decimal_Point.Four));
            Assert.Equal("0.0000", input.Text);
        }

        [Fact]
        public void NumericInput_AnInvalidNumberIsRefusedWithABox()
        {
            input.Text = "12,x";
            bool valid = true;
            // Text that does not parse makes each helper show a dialog, whose returned text is
            // Number Text, and return false.
            Assert.Equal("Number Text", Dialogs.Answer(DialogResult.OK, () => valid = RA_InputFields.NumericInput_Value(ref validator, input, Number_Style.Zero, Precision_Style.Default)));
            Assert.False(valid);
            Assert.Equal("Number Text", Dialogs.Answer(DialogResult.OK, () => valid = RA_InputFields.Numeric_Value(ref validator, input, Number_Value.Zero, Precision_Style.Default)));
            Assert.Equal("Number Text", Dialogs.Answer(DialogResult.OK, () => valid = RA_InputControl.Check_InputFields.Numeric_Value(ref validator, input, Number_Value.Zero, Decimal_Point.Two)));
            Assert.False(valid);
            // None of the three calls rewrites text that does not parse.
            Assert.Equal("12,x", input.Text);
        }

        [Fact]
        public void WarningMarks_SetAndClear()
        {
            DXErrorProvider errors = new DXErrorProvider();
            // Yes shows the fixed text Warning on the provider and puts the message in the
            // editor's tooltip. No clears both, even when the message is null.
            RA_InputFields.Set_ErrorType(errors, input, Set_Warning.Yes, "Code not found");
            Assert.Equal("Warning", errors.GetError(input));
            Assert.Equal("Code not found", input.ToolTip);
            RA_InputFields.Set_ErrorType(errors, input, Set_Warning.No, null);
            Assert.Equal("", errors.GetError(input));
            Assert.Equal("", input.ToolTip);

            // In the bool overload, false sets the warning with its icon at middle left, and true
            // clears it.
            RA_InputFields.Set_ErrorType(errors, input, false, "Rate missing");
            Assert.Equal("Warning", errors.GetError(input));
            Assert.Equal(ErrorIconAlignment.MiddleLeft, errors.GetIconAlignment(input));
            RA_InputFields.Set_ErrorType(errors, input, true, "Rate missing");
            Assert.Equal("", errors.GetError(input));

            // Set_Error sets the warning the same way but places the icon at top left, and
            // Set_Normal clears it.
            RA_InputControl.Show_Error.Set_Error(errors, input, "Check rate");
            Assert.Equal("Warning", errors.GetError(input));
            Assert.Equal("Check rate", input.ToolTip);
            Assert.Equal(ErrorIconAlignment.TopLeft, errors.GetIconAlignment(input));
            RA_InputControl.Show_Error.Set_Normal(errors, input);
            Assert.Equal("", errors.GetError(input));
        }
    }
}

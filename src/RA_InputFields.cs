/*
 * Static validation helpers that attach DevExpress ConditionValidationRule objects to editors on a
 * caller-owned DXValidationProvider, or set warning icons through a DXErrorProvider. Most rule
 * methods replace the control's current rule with SetValidationRule and then call Validate(). That
 * call checks every control with a rule on that provider, so the returned flag reflects all of
 * them and not only the editor passed in. The numeric helpers parse, clamp and reformat the text
 * in place, and reuse StringInput_Mandatory to flag empty or non-positive values.
 * Default_InputValue and Set_Value write through RA_DisplayFields.InputValue, which also enables
 * the editor.
 */
using System;
using System.Windows.Forms;
using DevExpress;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;


namespace SolvoRio.Library_Resources {
    public class RA_InputFields {

        /// <summary>
        /// Writes _Value only when RA_InputEditor.Get_StringValue reports the editor as null or
        /// empty, so an existing entry is kept. When it does write, the editor is also enabled and
        /// made editable.
        /// </summary>
        public static void Default_InputValue(DevExpress.XtraEditors.TextEdit _Input, string _Value)
        {
            string _InputValue = RA_InputEditor.Get_StringValue(_Input);
            if (string.IsNullOrEmpty(_InputValue))
            {
                RA_DisplayFields.InputValue(_Input, _Value, Editable.Yes);
            }
        }
        public static void Set_Value(DevExpress.XtraEditors.TextEdit _Input, string _Value)
        {
            // Always overwrites the text (trimmed, with null becoming empty) and leaves the editor
            // enabled and editable.
            RA_DisplayFields.InputValue(_Input, _Value, Editable.Yes);
        }

        public static bool InputString_Mandatory(ref DXValidationProvider dxValidationProvider1, DevExpress.XtraEditors.TextEdit _Input)
        {
            // The result comes from Get_StringValue alone. The rule is attached in both branches
            // so the provider marks the editor, but the provider's own Validate result is
            // discarded. On empty input, focus also moves to the editor.
            bool ReturnValue = false;
            string _InputValue = RA_InputEditor.Get_StringValue(_Input);
            if (string.IsNullOrEmpty(_InputValue))
            {
                StringText_Mandatory(ref dxValidationProvider1, _Input);
                _Input.Focus();
                ReturnValue = false;
            }
            else
            {
                StringText_Mandatory(ref dxValidationProvider1, _Input);
                ReturnValue = true;
            }

            return ReturnValue;
        }

        public static bool eMailAddr_Format(ref DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1, DevExpress.XtraEditors.TextEdit mInput)
        {
            bool lValue = false;

            // Only checks that the text contains "@", so "a@" passes and "name.domain" fails. A
            // failure is reported as a warning rather than an error.
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule cRule = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            cRule.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.Contains;
            cRule.ErrorText = "Invalid eMail Address Format...Please Check !";
            cRule.ErrorType = DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning;
            cRule.Value1 = "@";

            dxValidationProvider1.SetValidationRule(mInput, cRule);
            lValue = dxValidationProvider1.Validate();
            return lValue;
        }
        public static bool Date_Mandatory(ref DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1, DevExpress.XtraEditors.DateEdit mInput)
        {
            bool lValue = false;

            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule cRule = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            // Requires the DateEdit's value to be non-blank and fails with the mandatory-entry
            // message otherwise.
            cRule.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            cRule.ErrorText = "Entry Mandatory...Please Check !";

            dxValidationProvider1.SetValidationRule(mInput, cRule);
            lValue = dxValidationProvider1.Validate();
            return lValue;
        }

        public static bool StringText_Mandatory(ref DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1, DevExpress.XtraEditors.TextEdit mInput)
        {
            bool lValue = false;
            // Whitespace-only text is normalised to an empty EditValue before the IsNotBlank rule
            // runs. A user who typed only spaces is therefore judged the same as one who typed
            // nothing.
            if (string.IsNullOrEmpty(mInput.Text.Trim()))
            {
                mInput.EditValue = string.Empty;
            }
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule cRule = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            cRule.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            cRule.ErrorText = "Entry Mandatory...Please Check !";

            dxValidationProvider1.SetValidationRule(mInput, cRule);
            lValue = dxValidationProvider1.Validate();
            return lValue;
        }

        public static bool StringInput_Mandatory(ref DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1, DevExpress.XtraEditors.TextEdit mInput, bool lTrue)
        {
            // True drops validation: the rule is removed, any error icon is cleared, and true is
            // returned without calling Validate.
            if (lTrue == true)
            {
                dxValidationProvider1.SetValidationRule(mInput, null);
                dxValidationProvider1.RemoveControlError(mInput);
                return true;
            }
            else
            {
                // For false, an Equals rule with the boolean false as Value1 is attached and the
                // provider's Validate result is returned. The error text reports an invalid code.
                DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule cRule = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
                cRule.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.Equals;
                cRule.Value1 = lTrue;
                cRule.ErrorText = "Invalid code...Please Check !";

                dxValidationProvider1.SetValidationRule(mInput, cRule);
                lTrue = dxValidationProvider1.Validate();
                return lTrue;
            }
        }

        public static bool StringInput_Mandatory(ref DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1, DevExpress.XtraEditors.TextEdit mInput)
        {
            bool lValue = false;
            // Same IsNotBlank rule as StringText_Mandatory, but whitespace-only text is not
            // normalised first. The numeric helpers call this overload.
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule cRule = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            cRule.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            cRule.ErrorText = "Entry Mandatory...Please Check !";

            dxValidationProvider1.SetValidationRule(mInput, cRule);
            lValue = dxValidationProvider1.Validate();
            return lValue;
        }

        public static bool StringInput_Mandatory(ref DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1, DevExpress.XtraEditors.LookUpEdit mInput)
        {
            bool lValue = false;
            // A null EditValue is replaced by "" so that ToString can be called. The value is then
            // written back trimmed as a string, so a non-string key such as an integer is stored
            // as its text.
            if (null == mInput.EditValue) { mInput.EditValue = ""; }
            string _InputEdit = mInput.EditValue.ToString().Trim();
            mInput.EditValue = string.IsNullOrEmpty(_InputEdit) ? "" : mInput.EditValue.ToString().Trim();

            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule cRule = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            cRule.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.IsNotBlank;
            cRule.ErrorText = "Entry Mandatory...Please Check !";

            dxValidationProvider1.SetValidationRule(mInput, cRule);
            lValue = dxValidationProvider1.Validate();
            return lValue;
        }
        /// <summary>
        /// Parses the text, then enforces the Number_Style. Zero clamps negatives to "0.00",
        /// PositiveOnly rejects zero and negatives, and Negative does nothing and returns false.
        /// </summary>
        public static bool NumericInput_Value(ref DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1, DevExpress.XtraEditors.TextEdit mInput, Number_Style Set_Value, Precision_Style Set_Precision)
        {
            double rValue;
            bool lValue = false;

            string InputText = mInput.Text.Trim();
            if (string.IsNullOrEmpty(InputText))
            {
                rValue = 0;
            }
            else
            {
                try
                {
                    rValue = Convert.ToDouble(mInput.Text);
                }
                catch
                {
                    MessageBox.Show("Invalid number.. ", "Number Text");
                    lValue = false;
                    return lValue;
                }
            }

            switch (Set_Value)
            {
                case Number_Style.Zero:
                    // A negative value is replaced by "0.00" whatever the precision, and the
                    // method returns false without touching the validation provider.
                    if (rValue < 0)
                    {
                        mInput.Text = "0.00";
                    }
                    else
                    {
                        // Empty input becomes "0.00" here, so a blank field ends as "0.00" (or "0"
                        // with NoPrecision) and returns true.
                        if (string.IsNullOrEmpty(mInput.Text.Trim()))
                        {
                            mInput.Text = "0.00";
                        }
                        rValue = Convert.ToDouble(mInput.Text);
                        // Reformats the parsed value: Default and TwoPrecision use F2,
                        // FourPrecision uses F4, OnePrecision uses F1, and NoPrecision uses plain
                        // ToString. For example, "3.14159" with FourPrecision becomes "3.1416".
                        switch (Set_Precision)
                        {
                            case Precision_Style.Default:
                                mInput.Text = rValue.ToString("F2");
                                break;
                            case Precision_Style.NoPrecision:
                                mInput.Text = rValue.ToString();
                                break;
                            case Precision_Style.TwoPrecision:
                                mInput.Text = rValue.ToString("F2");
                                break;
                            case Precision_Style.FourPrecision:
                                mInput.Text = rValue.ToString("F4");
                                break;
                            case Precision_Style.OnePrecision:
                                mInput.Text = rValue.ToString("F1");
                                break;
                        }
                        // Success in Zero style returns true without calling Validate, so other
                        // rules on the provider are not checked.
                        lValue = true;
                    }
                    break;
                case Number_Style.PositiveOnly:
                    if (rValue <= 0)
                    {
                        // The text is emptied before StringInput_Mandatory runs, so its IsNotBlank
                        // check fails and marks the editor; only afterwards is the placeholder
                        // written. For example, "0" with TwoPrecision ends as "0.00" and returns
                        // false.
                        mInput.Text = "";
                        StringInput_Mandatory(ref dxValidationProvider1, mInput);
                        switch (Set_Precision)
                        {
                            case Precision_Style.Default:
                                mInput.Text = "0.00";
                                break;
                            case Precision_Style.NoPrecision:
                                // NoPrecision leaves the field empty instead of writing a zero
                                // placeholder.
                                mInput.Text = "";
                                break;
                            case Precision_Style.TwoPrecision:
                                mInput.Text = "0.00";
                                break;
                            case Precision_Style.FourPrecision:
                                mInput.Text = "0.0000";
                                break;
                            case Precision_Style.OnePrecision:
                                mInput.Text = "0.0";
                                break;
                        }
                        lValue = false;
                    }
                    else
                    {
                        // For a positive value the result comes from the provider's Validate. A
                        // failing rule on another control of the same provider therefore makes
                        // this return false even though the number is valid.
                        lValue = StringInput_Mandatory(ref dxValidationProvider1, mInput);

                        // The text is reparsed after validation and reformatted; for example,
                        // "12.5" with TwoPrecision becomes "12.50".
                        rValue = Convert.ToDouble(mInput.Text);
                        switch (Set_Precision)
                        {
                            case Precision_Style.Default:
                                mInput.Text = rValue.ToString("F2");
                                break;
                            case Precision_Style.NoPrecision:
                                mInput.Text = rValue.ToString();
                                break;
                            case Precision_Style.TwoPrecision:
                                mInput.Text = rValue.ToString("F2");
                                break;
                            case Precision_Style.FourPrecision:
                                mInput.Text = rValue.ToString("F4");
                                break;
                            case Precision_Style.OnePrecision:
                                mInput.Text = rValue.ToString("F1");
                                break;
                        }
                    }
                    break;
                case Number_Style.Negative:
                    // Negative performs no check and no formatting, and returns false.
                    break;
            }
            return lValue;
        }

        /// <summary>
        /// Attaches a Between rule with the decimal bounds and embeds them in the message; for
        /// example, MinValue 1 and MaxValue 10 give "Please enter a value between 1 and 10".
        /// </summary>
        public static bool NumericInput_ValueRange(ref DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1, DevExpress.XtraEditors.TextEdit mInput, decimal MinValue, decimal MaxValue)
        {
            bool lValue = false;
            DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule cRule = new DevExpress.XtraEditors.DXErrorProvider.ConditionValidationRule();
            cRule.ConditionOperator = DevExpress.XtraEditors.DXErrorProvider.ConditionOperator.Between;
            cRule.Value1 = MinValue;
            cRule.Value2 = MaxValue;
            string ErrText = string.Format("Please enter a value between {0} and {1}", MinValue, MaxValue);
            cRule.ErrorText = ErrText;

            dxValidationProvider1.SetValidationRule(mInput, cRule);
            lValue = dxValidationProvider1.Validate();
            return lValue;
        }

        public static void Set_ErrorType(DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1, DevExpress.XtraEditors.TextEdit mInput, Set_Warning Yes_No, string TipInfo)
        {
            // A null or empty TipInfo clears the tooltip.
            if (!string.IsNullOrEmpty(TipInfo))
            {
                mInput.ToolTip = TipInfo;
            }
            else
            {
                mInput.ToolTip = "";
            }

            // Set_Warning.Yes sets a warning-type error; No and any other value set ErrorType.None
            // with the same text. The icon is aligned TopLeft, whereas the bool overload uses
            // MiddleLeft.
            switch (Yes_No)
            {
                case Set_Warning.Yes:
                    dxErrorProvider1.SetError(mInput, "Warning", DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning);
                    break;
                case Set_Warning.No:
                    dxErrorProvider1.SetError(mInput, "Warning", DevExpress.XtraEditors.DXErrorProvider.ErrorType.None);
                    break;
                default:
                    dxErrorProvider1.SetError(mInput, "Warning", DevExpress.XtraEditors.DXErrorProvider.ErrorType.None);
                    break;
            }
            dxErrorProvider1.SetIconAlignment(mInput, System.Windows.Forms.ErrorIconAlignment.TopLeft);
        }

        public static void Set_ErrorType(DevExpress.XtraEditors.DXErrorProvider.DXErrorProvider dxErrorProvider1, DevExpress.XtraEditors.TextEdit mInput, bool _Valid_Status, string lblTip)
        {
            dxErrorProvider1.SetIconAlignment(mInput, System.Windows.Forms.ErrorIconAlignment.MiddleLeft);

            // Valid input clears the tooltip and sets ErrorType.None; invalid input shows lblTip
            // as the tooltip and sets a warning.
            if (_Valid_Status)
            {
                mInput.ToolTip = "";
                dxErrorProvider1.SetError(mInput, "Warning", DevExpress.XtraEditors.DXErrorProvider.ErrorType.None);
            }
            else
            {
                mInput.ToolTip = lblTip;
                dxErrorProvider1.SetError(mInput, "Warning", DevExpress.XtraEditors.DXErrorProvider.ErrorType.Warning);
            }

        }
        /// <summary>
        /// Uses the same parse, clamp and format steps as NumericInput_Value, keyed by
        /// Number_Value. Zero clamps negatives, Positive rejects zero and negatives through the
        /// IsNotBlank rule, and Negative returns false with nothing changed.
        /// </summary>
        public static bool Numeric_Value(ref DevExpress.XtraEditors.DXErrorProvider.DXValidationProvider dxValidationProvider1, DevExpress.XtraEditors.TextEdit mInput, Number_Value _DecValue, Precision_Style _Precision)
        {
            double rValue;
            bool lValue = false;

            string InputText = mInput.Text.Trim();
            if (string.IsNullOrEmpty(InputText))
            {
                rValue = 0;
            }
            else
            {
                try
                {
                    rValue = Convert.ToDouble(mInput.Text);
                }
                catch
                {
                    MessageBox.Show("Invalid number.. ","Number Text");
                    lValue = false;
                    return lValue;
                }
            }

            switch (_DecValue)
            {
                case Number_Value.Zero:
                    if (rValue < 0)
                    {
                        mInput.Text = "0.00";
                    }
                    else
                    {
                        if (string.IsNullOrEmpty(mInput.Text.Trim()))
                        {
                            mInput.Text = "0.00";
                        }
                        // Unlike NumericInput_Value, the text is trimmed before this reparse.
                        rValue = Convert.ToDouble(mInput.Text.Trim());
                        switch (_Precision)
                        {
                            case Precision_Style.Default:
                                mInput.Text = rValue.ToString("F2");
                                break;
                            case Precision_Style.NoPrecision:
                                mInput.Text = rValue.ToString();
                                break;
                            case Precision_Style.TwoPrecision:
                                mInput.Text = rValue.ToString("F2");
                                break;
                            case Precision_Style.FourPrecision:
                                mInput.Text = rValue.ToString("F4");
                                break;
                            case Precision_Style.OnePrecision:
                                mInput.Text = rValue.ToString("F1");
                                break;
                        }
                        lValue = true;
                    }
                    break;
                case Number_Value.Positive:
                    if (rValue <= 0)
                    {
                        mInput.Text = "";
                        // As in NumericInput_Value, the text is emptied so the IsNotBlank check
                        // fails before the precision placeholder is written back.
                        StringInput_Mandatory(ref dxValidationProvider1, mInput);
                        switch (_Precision)
                        {
                            case Precision_Style.Default:
                                mInput.Text = "0.00";
                                break;
                            case Precision_Style.NoPrecision:
                                mInput.Text = "";
                                break;
                            case Precision_Style.TwoPrecision:
                                mInput.Text = "0.00";
                                break;
                            case Precision_Style.FourPrecision:
                                mInput.Text = "0.0000";
                                break;
                            case Precision_Style.OnePrecision:
                                mInput.Text = "0.0";
                                break;
                        }
                        lValue = false;
                    }
                    else
                    {
                        // The returned flag comes from the provider's Validate across all its
                        // controls, not from the number itself.
                        lValue = StringInput_Mandatory(ref dxValidationProvider1, mInput);

                        rValue = Convert.ToDouble(mInput.Text);
                        switch (_Precision)
                        {
                            case Precision_Style.Default:
                                mInput.Text = rValue.ToString("F2");
                                break;
                            case Precision_Style.NoPrecision:
                                mInput.Text = rValue.ToString();
                                break;
                            case Precision_Style.TwoPrecision:
                                mInput.Text = rValue.ToString("F2");
                                break;
                            case Precision_Style.FourPrecision:
                                mInput.Text = rValue.ToString("F4");
                                break;
                            case Precision_Style.OnePrecision:
                                mInput.Text = rValue.ToString("F1");
                                break;
                        }
                    }
                    break;
                case Number_Value.Negative:
                    break;
            }
            return lValue;
        }
    }
}

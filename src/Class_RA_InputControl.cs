/*
 * Helpers for DevExpress input editors: Display_InputField writes a value into an editor and makes
 * it editable, read-only or disabled, and GetValue reads editor text back as a string, date or
 * number. Check_InputFields and Check_Mandatory validate entries through a DXValidationProvider. A
 * numeric check formats accepted numbers through Internal_Tools.Set_Precision and, for
 * positive-only fields, also runs the mandatory rule. Set_InputControl keeps one static
 * name-to-control registry for the whole process, so controls registered from any form are
 * switched on or off together, and Show_Error toggles a warning icon and tooltip on a single
 * field.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using System.Drawing;
using DevExpress.XtraEditors.DXErrorProvider;

namespace SolvoRio.Library_Resources
{
    /// <summary>
    /// Edit/ReadOnly input value default name
    /// </summary>
    public class RA_InputControl
    {
        /// <summary>
        /// Set default currency and exchange rate when currency is empty.
        /// </summary>
        /// <param name="_InputControl"></param>
        /// <param name="_NextControl"></param>
        public static void Currency_ExRate(TextEdit _InputControl, TextEdit _NextControl)
        {
            // Trimming first means a box holding only spaces counts as empty and gets both
            // defaults; a box with any other text is left untouched.
            string tmp_Value = RA_InputEditor.Get_StringValue(_InputControl).Trim();
            if (string.IsNullOrEmpty(tmp_Value))
            {
                RA_DisplayFields.InputValue(_InputControl, "MYR", Editable.Yes);
                RA_DisplayFields.InputValue(_NextControl, "1.0000", Editable.Yes);
            }
            // Runs whether or not defaults were written, so the currency box ends with all its
            // text selected either way.
            _InputControl.SelectAll();
        }

        /// <summary>
        /// Every Input_Value overload maps Editable the same way: Yes gives an enabled, editable
        /// box; ReadOnly gives an enabled box with ReadOnly set; any other value leaves the box
        /// disabled. All of them paint the text DarkSlateBlue.
        /// </summary>
        public class Display_InputField
        {
            /// <summary>
            /// Change input value view, set edit/referece value
            /// </summary>
            /// <param name="mInputField"></param>
            /// <param name="mText"></param>
            /// <param name="EditType"></param>
            public static void Input_Value(TimeEdit mInputField, string mText, Editable EditType)
            {
                Color Editable_Color = Color.DarkSlateBlue;
                #region Setting Input EditField
                // Null or empty text becomes an empty string and anything else is trimmed, so "
                // 12:30 " is stored as "12:30".
                mInputField.EditValue = string.IsNullOrEmpty(mText) ? "" : mText.Trim();

                bool lEnable = (Editable.Yes == EditType ? true : false);

                // ReadOnly is reset before the mode is applied because the same editor can be
                // shown again; without this, a field once set read-only would stay read-only after
                // a later Yes call.
                mInputField.Properties.ReadOnly = false;
                if (Editable.ReadOnly == EditType)
                {
                    lEnable = true;
                    mInputField.Properties.ReadOnly = lEnable;
                }
                mInputField.Enabled = lEnable;

                mInputField.Properties.Appearance.ForeColor = Editable_Color;

                #endregion
            }

            /// <summary>
            /// Change input value view, set edit/referece value
            /// </summary>
            /// <param name="mInputField"></param>
            /// <param name="mText"></param>
            /// <param name="EditType"></param>
            public static void Input_Value(TextEdit mInputField, string mText, Editable EditType)
            {
                Color Editable_Color = Color.DarkSlateBlue;
                #region Setting Input EditField
                mInputField.Text = string.IsNullOrEmpty(mText) ? "" : mText.Trim();

                bool lEnable = (Editable.Yes == EditType ? true : false);

                mInputField.Properties.ReadOnly = false;
                if (Editable.ReadOnly == EditType)
                {
                    lEnable = true;
                    mInputField.Properties.ReadOnly = lEnable;
                }
                mInputField.Enabled = lEnable;

                mInputField.Properties.Appearance.ForeColor = Editable_Color;

                #endregion
            }

            /// <summary>
            /// Change input value view, set edit/referece value
            /// </summary>
            /// <param name="mInputField"></param>
            /// <param name="mText"></param>
            /// <param name="EditType"></param>
            public static void Input_Value(DateEdit mInputField, DateTime mText, Editable EditType)
            {
                Color Editable_Color = Color.DarkSlateBlue;
                #region Setting Input EditField

                // The shared no-date value from RA_Parameter.Default_Value shows as a blank box
                // rather than as a date.
                if (mText == RA_Parameter.Default_Value.Date_Value)
                {
                    mInputField.Text = "";
                }
                else
                {
                    mInputField.DateTime = mText;
                }

                bool lEnable = (Editable.Yes == EditType ? true : false);

                mInputField.Properties.ReadOnly = false;
                if (Editable.ReadOnly == EditType)
                {
                    lEnable = true;
                    mInputField.Properties.ReadOnly = lEnable;
                }
                mInputField.Enabled = lEnable;

                mInputField.Properties.Appearance.ForeColor = Editable_Color;
                // This background is used while the box is disabled, which happens when EditType
                // is neither Yes nor ReadOnly.
                mInputField.Properties.AppearanceDisabled.BackColor = Color.White;

                #endregion
            }

            public static void Input_Value(CheckEdit mInputField, bool lText, Editable EditType)
            {
                Color Editable_Color = Color.DarkSlateBlue;
                #region Setting Input EditField
                mInputField.Checked = lText;

                bool lEnable = (Editable.Yes == EditType ? true : false);

                mInputField.Properties.ReadOnly = false;
                if (Editable.ReadOnly == EditType)
                {
                    lEnable = true;
                    mInputField.Properties.ReadOnly = lEnable;
                }
                mInputField.Enabled = lEnable;

                mInputField.Properties.Appearance.ForeColor = Editable_Color;

                #endregion
            }
        }
        public class GetValue
        {
            public static string String_Value(TextEdit _Value)
            {
                // Returns the trimmed text, so a box holding only spaces gives an empty string.
                string tmp_Value = _Value.Text.Trim();
                string lValue = (string.IsNullOrEmpty(tmp_Value) ? "" : tmp_Value);
                return lValue;
            }
            public static DateTime Date_Value(DateEdit _Input)
            {
                DateTime lValue;
                // An empty box returns the no-date value instead of whatever DateTime the editor
                // still holds.
                if (_Input.Text.Length > 0)
                {
                    // Formatting to day/month/year and parsing back with the same current culture
                    // drops the time of day, so a value at 14:30 comes back as midnight of the
                    // same day.
                    string tmpValue = _Input.DateTime.ToString("dd/MM/yyyy");
                    lValue = DateTime.ParseExact(tmpValue, "dd/MM/yyyy", null);
                }
                else
                {
                    lValue = RA_Parameter.Default_Value.Date_Value;
                }
                return lValue;
            }
            public static decimal Decimal_Value(TextEdit _Input)
            {
                string tmp_Value = _Input.Text.Trim();
                decimal lValue = 0.00m;
                // Blank text gives 0. Parsing follows the current culture, and non-numeric text
                // such as "abc" makes Convert.ToDecimal throw FormatException, which is not caught
                // here.
                lValue = (string.IsNullOrEmpty(tmp_Value) ? lValue : Convert.ToDecimal(tmp_Value));
                return lValue;
            }
            public static double Double_Value(TextEdit _Input)
            {
                string tmp_Value = _Input.Text.Trim();
                double lValue = 0;
                // Same rule as Decimal_Value: blank gives 0 and unparsable text throws.
                lValue = (string.IsNullOrEmpty(tmp_Value) ? lValue : Convert.ToDouble(tmp_Value));
                return lValue;
            }
        }

        public class Set_InputControl
        {
            /// <summary>
            /// Static, so every instance and every form share one registry, keyed by control Name.
            /// </summary>
            internal static Dictionary<string, Control> _list = new Dictionary<string, Control>();
            /// <summary>
            /// Creating any instance empties the shared registry, so constructing one after
            /// controls are added discards all of them.
            /// </summary>
            public Set_InputControl()
            {
                _list.Clear();
            }

            public static void Add_Control(Control inputCtrl)
            {
                string control_Name = inputCtrl.Name;
                // A later control with an already registered Name is ignored and the first one is
                // kept, so two forms using the same control name cannot both register it.
                if (!_list.ContainsKey(control_Name))
                {
                    _list.Add(control_Name, inputCtrl);
                }
            }

            public static void SetEnable_OnOff(bool lOnOff)
            {
                var IEnumInputCtrl_List = _list.GetEnumerator();

                while (IEnumInputCtrl_List.MoveNext())
                {
                    // Entries are removed only by the constructor, so every control added since
                    // the last construction is switched.
                    IEnumInputCtrl_List.Current.Value.Enabled = lOnOff;
                }
            }
        }

        public class Show_Error
        {
            public static void Set_Error(DXErrorProvider dxErrorProvider1, TextEdit mInput, string TipInfo)
            {
                // The caller's message goes into the tooltip; the provider's own error text is the
                // fixed word "Warning".
                mInput.ToolTip = TipInfo;
                dxErrorProvider1.SetError(mInput, "Warning", ErrorType.Warning);
                dxErrorProvider1.SetIconAlignment(mInput, ErrorIconAlignment.TopLeft);
            }

            public static void Set_Normal(DXErrorProvider dxErrorProvider1, TextEdit mInput)
            {
                mInput.ToolTip = "";
                // ErrorType.None clears the warning state that Set_Error sets on this field.
                dxErrorProvider1.SetError(mInput, "Warning", ErrorType.None);
                dxErrorProvider1.SetIconAlignment(mInput, ErrorIconAlignment.TopLeft);
            }
        }

        public class Check_InputFields
        {
            /// <summary>
            /// Returns true only when the entry is accepted. Traced with Zero and Two: "5" becomes
            /// "5.00" and returns true; "-3" becomes "0.00" and returns false; "abc" shows a
            /// message box and returns false with the text unchanged. With Positive, "0" or "-2"
            /// clears the box, lets the mandatory rule flag it, writes a formatted zero and returns
            /// false. Negative changes nothing and returns false.
            /// </summary>
            public static bool Numeric_Value(ref DXValidationProvider dxValidationProvider1, TextEdit mInput, Number_Value _Value, Decimal_Point _Precision)
            {
                double Numeric = 0;
                bool lSuccess = false;

                string tmpStr = mInput.Text.Trim();

                // Blank input counts as zero, so Zero accepts it and Positive rejects it.
                if (string.IsNullOrEmpty(tmpStr))
                {
                    Numeric = 0;
                }
                else
                {
                    try
                    {
                        Numeric = Convert.ToDouble(mInput.Text);
                    }
                    catch
                    {
                        MessageBox.Show("Invalid number.. ", "Number Text");
                        lSuccess = false;
                        return lSuccess;
                    }
                }

                switch (_Value)
                {
                    case Number_Value.Zero:

                        if (Numeric < 0)
                        {
                            // The box is corrected, but lSuccess stays false, so the caller still
                            // sees a rejection.
                            mInput.Text = "0.00";
                        }
                        else
                        {
                            if (string.IsNullOrEmpty(mInput.Text.Trim()))
                            {
                                mInput.Text = "0.00";
                            }
                            Numeric = Convert.ToDouble(mInput.Text);
                            mInput.Text = Internal_Tools.Set_Precision(Numeric, _Precision);
                            lSuccess = true;
                        }

                        break;

                    case Number_Value.Positive:

                        if (Numeric <= 0)
                        {
                            mInput.Text = "";
                            // Validation runs while the box is blank, so the IsNotBlank rule fails
                            // and the provider marks the field before the formatted zero is
                            // written back.
                            RA_InputControl.Check_Mandatory.String_Value(ref dxValidationProvider1, mInput);
                            Numeric = 0;
                            mInput.Text = Internal_Tools.Set_Precision(Numeric, _Precision);
                            lSuccess = false;
                        }
                        else
                        {
                            // Success here comes from the provider's verdict, not from the number
                            // itself.
                            lSuccess = RA_InputControl.Check_Mandatory.String_Value(ref dxValidationProvider1, mInput);
                            Numeric = Convert.ToDouble(mInput.Text);
                            mInput.Text = Internal_Tools.Set_Precision(Numeric, _Precision);
                        }

                        break;

                    case Number_Value.Negative:
                        break;
                }

                return lSuccess;
            }
        }
        public class Check_Mandatory
        {
            /// <summary>
            /// Attaches a new IsNotBlank rule to mInput, replacing any rule set on it before, then
            /// calls Validate. That call checks every control registered with the provider, so a
            /// blank field elsewhere on the form also makes this return false.
            /// </summary>
            public static bool String_Value(ref DXValidationProvider dxValidationProvider1, TextEdit mInput)
            {
                bool lSuccess = false;

                ConditionValidationRule cvr_Rule = new ConditionValidationRule();
                cvr_Rule.ConditionOperator = ConditionOperator.IsNotBlank;
                cvr_Rule.ErrorText = "Entry Mandatory...Please Check !";
                dxValidationProvider1.SetValidationRule(mInput, cvr_Rule);
                lSuccess = dxValidationProvider1.Validate();

                return lSuccess;
            }
        }
    }
}

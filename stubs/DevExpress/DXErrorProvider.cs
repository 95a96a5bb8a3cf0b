// Stand-in for DevExpress.XtraEditors.DXErrorProvider (commercial, not served here): error marks
// are those of WinForms' ErrorProvider; the validation provider checks each control's rule.
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace DevExpress.XtraEditors.DXErrorProvider
{
    /// <summary>
    /// Only None and Warning exist here, while DevExpress's own ErrorType also has values such as
    /// Information and Critical.
    /// </summary>
    public enum ErrorType { None, Warning }

    public enum ConditionOperator { IsNotBlank, Contains, Equals, Between }

    public class ConditionValidationRule
    {
        public ConditionOperator ConditionOperator { get; set; }
        public string ErrorText { get; set; }
        public ErrorType ErrorType { get; set; }
        public object Value1 { get; set; }
        public object Value2 { get; set; }

        internal bool Validate(string text)
        {
            switch (ConditionOperator)
            {
                case ConditionOperator.IsNotBlank:
                    return !string.IsNullOrWhiteSpace(text);
                case ConditionOperator.Contains:
                    return text.Contains(Convert.ToString(Value1));
                case ConditionOperator.Equals:
                    return text == Convert.ToString(Value1);
                default: // Between
                    decimal number;
                    return decimal.TryParse(text, out number)
                        && number >= Convert.ToDecimal(Value1) && number <= Convert.ToDecimal(Value2);
            }
        }
    }

    public class DXErrorProvider : ErrorProvider
    {
        public void SetError(Control control, string errorText, ErrorType errorType)
        {
            // Warning shows WinForms' single error icon here; DevExpress draws a distinct icon for
            // each error type.
            SetError(control, errorType == ErrorType.None ? "" : errorText);
        }
    }

    public class DXValidationProvider : ErrorProvider
    {
        private readonly Dictionary<Control, ConditionValidationRule> rules = new Dictionary<Control, ConditionValidationRule>();

        public DXValidationProvider() { }

        public DXValidationProvider(ContainerControl container) : base(container) { }

        // a null rule removes the control's rule
        public void SetValidationRule(Control control, ConditionValidationRule rule)
        {
            if (rule == null) rules.Remove(control);
            else rules[control] = rule;
        }

        public void RemoveControlError(Control control)
        {
            SetError(control, "");
        }

        public bool Validate()
        {
            bool valid = true;
            foreach (Control control in rules.Keys)
            {
                valid &= Validate(control);
            }
            return valid;
        }

        // checks the one control's rule; a control without a rule is valid
        public bool Validate(Control control)
        {
            ConditionValidationRule rule;
            if (!rules.TryGetValue(control, out rule)) return true;
            bool passed = rule.Validate(control.Text);
            SetError(control, passed ? "" : rule.ErrorText);
            return passed;
        }
    }
}

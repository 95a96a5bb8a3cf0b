/*
 * Default-value helpers: a shared default date read once from RA_Parameter, filling of a currency
 * code and rate into empty editors, and substitution of a default for blank strings.
 */
using System;
using DevExpress.XtraEditors;

namespace SolvoRio.Library_Resources
{
   public class RA_DefaultValue
    {
        public static DateTime Date_Value = RA_Parameter.Default_Value.Date_Value;

        //Default value MYR
        public static void Currency_ExRate(TextEdit _InputControl, TextEdit _NextControl)
        {
            string mValue = RA_InputEditor.Get_StringValue(_InputControl).Trim();
            // Only an empty code field is filled, with MYR and a rate of 1.0000 in the next
            // editor; the code text is selected in either case.
            if (string.IsNullOrEmpty(mValue))
            {
                RA_DisplayFields.InputValue(_InputControl, "MYR", Editable.Yes);
                RA_DisplayFields.InputValue(_NextControl, "1.0000",Editable.Yes);
            }

            _InputControl.SelectAll();
        }

        //Check String value is empty return default value

        public static string String_Value(string _sValue,string _DefaultValue)
        {
            string sRtn = "";

            // _sValue must not be null; a blank value returns the trimmed default, and any other
            // value is returned untrimmed.
            if (string.IsNullOrEmpty(_sValue.Trim()))
            {
                sRtn = _DefaultValue.Trim();
            }
            else
            {
                sRtn = _sValue;
            }
            
            return sRtn;
        }
    }
}

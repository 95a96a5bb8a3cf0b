/*
 * Turns a double into display text with the number of decimals chosen by a Decimal_Point value;
 * Check_InputFields.Numeric_Value writes the result back into the input box.
 */
namespace SolvoRio.Library_Resources
{
    /// <summary>
    /// Internal helper for number formatting
    /// </summary>
    internal class Internal_Tools
    {
        public static string Set_Precision(double _Decimal, Decimal_Point _Precision)
        {
            string lOutput = "";
            switch (_Precision)
            {
                case Decimal_Point.Default:
                    lOutput = _Decimal.ToString("F2");
                    break;
                case Decimal_Point.None:
                    // None uses plain ToString, so 2.5 stays "2.5", while Two turns 1.5 into
                    // "1.50"; an unlisted value returns an empty string.
                    lOutput = _Decimal.ToString();
                    break;
                case Decimal_Point.Two:
                    lOutput = _Decimal.ToString("F2");
                    break;
                case Decimal_Point.Four:
                    lOutput = _Decimal.ToString("F4");
                    break;
                case Decimal_Point.One:
                    lOutput = _Decimal.ToString("F1");
                    break;
            }
            return lOutput;
        }
    }
}

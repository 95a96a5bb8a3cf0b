/*
 * Reads boxed column values into typed results, with a fallback default, and scrambles strings
 * with a position-dependent XOR. The four RA_DBColumn methods differ only in how they decide to
 * use the default: on DBNull, or on a value whose text is blank. Every branch is a direct cast, so
 * a boxed value must already be exactly T, or a type it unboxes to, else InvalidCastException.
 * EnDecrypt needs no key beyond the string's own length, and applying it twice returns the input.
 */
using DevExpress.XtraEditors;
using System;
using System.Data;
using System.Windows.Forms;

namespace SolvoRio.Library_Resources
{
    public class RA_DBColumn<T>
    {
        /// <summary>
        /// Format column value to be same as datatype.
        /// </summary>
        /// <param name="value">DataRow Column Value</param>
        /// <param name="defval">Default value</param>
        public static T xFormatValue(object value, object defval)
        {
            // Only DBNull is replaced by defval. Empty strings pass through, and a C# null is not
            // DBNull, so it goes straight to the cast.
            T result = default(T);

            if (value != System.DBNull.Value)
            {
                result = (T)value;
            }
            else
            {
                result = (T)defval;
            }

            return result;
        }

        /// <summary>
        /// Branches on the upper-cased runtime type name. DBNull gives defval. For String, Boolean,
        /// Int32, Decimal and DateTime, defval is used when ToString() is blank, which in practice
        /// only whitespace strings meet. So "  " gives defval, while " x " is returned untrimmed.
        /// Other types are cast directly.
        /// </summary>
        public static T FormatValue(object value, object defval)
        {
            T Return_Value = default(T);

            // GetType needs an object, so callers must pass DBNull.Value rather than null, which
            // throws NullReferenceException here.
            Type oType = value.GetType();
            string oTypeCode = oType.Name.ToUpper().Trim();

            if (oTypeCode == "DBNULL")
            {
                Return_Value = (T)defval;
                return Return_Value;
            }
            else
            {
                switch (oTypeCode)
                {
                    case "STRING":
                        if (string.IsNullOrEmpty(value.ToString().Trim()))
                        {
                            Return_Value = (T)defval;
                        }
                        else
                        {
                            Return_Value = (T)value;
                        }

                        break;

                    case "BOOLEAN":
                        if (string.IsNullOrEmpty(value.ToString().Trim()))
                        {
                            Return_Value = (T)defval;
                        }
                        else
                        {
                            Return_Value = (T)value;
                        }

                        break;

                    case "INT32":
                        if (string.IsNullOrEmpty(value.ToString().Trim()))
                        {
                            Return_Value = (T)defval;
                        }
                        else
                        {
                            Return_Value = (T)value;
                        }

                        break;

                    case "DECIMAL":
                        if (string.IsNullOrEmpty(value.ToString().Trim()))
                        {
                            Return_Value = (T)defval;
                        }
                        else
                        {
                            Return_Value = (T)value;
                        }

                        break;

                    case "DATETIME":
                        if (string.IsNullOrEmpty(value.ToString().Trim()))
                        {
                            Return_Value = (T)defval;
                        }
                        else
                        {
                            Return_Value = (T)value;
                        }

                        break;

                    default:

                        Return_Value = (T)value;
                        break;
                }
            }

            return Return_Value;
        }

        /// <summary>
        /// Same result as FormatValue. DBNull joins the STRING case, and since
        /// DBNull.Value.ToString() is empty it still yields defval.
        /// </summary>
        public static T Format_Value(object value, object defval)
        {
            T Return_Value = default(T);
            Type oType = value.GetType();
            string oTypeCode = oType.Name.ToUpper().Trim();

            switch (oTypeCode)
            {
                case "DBNULL":
                case "STRING":
                    if (string.IsNullOrEmpty(value.ToString().Trim()))
                    {
                        Return_Value = (T)defval;
                    }
                    else
                    {
                        Return_Value = (T)value;
                    }

                    break;

                case "BOOLEAN":
                    if (string.IsNullOrEmpty(value.ToString().Trim()))
                    {
                        Return_Value = (T)defval;
                    }
                    else
                    {
                        Return_Value = (T)value;
                    }

                    break;

                case "INT32":
                    if (string.IsNullOrEmpty(value.ToString().Trim()))
                    {
                        Return_Value = (T)defval;
                    }
                    else
                    {
                        Return_Value = (T)value;
                    }

                    break;

                case "DECIMAL":
                    if (string.IsNullOrEmpty(value.ToString().Trim()))
                    {
                        Return_Value = (T)defval;
                    }
                    else
                    {
                        Return_Value = (T)value;
                    }

                    break;

                case "DATETIME":
                    if (string.IsNullOrEmpty(value.ToString().Trim()))
                    {
                        Return_Value = (T)defval;
                    }
                    else
                    {
                        Return_Value = (T)value;
                    }

                    break;

                default:

                    Return_Value = (T)value;
                    break;
            }

            return Return_Value;
        }

        /// <summary>
        /// DBNull sets defval first, and the DBNULL case then leaves it unchanged. Decimal and
        /// DateTime have no case of their own and reach the direct cast, which gives the same
        /// result because they never format as blank.
        /// </summary>
        public static T FormatValue_SetDefault(object value, object defval)
        {
            T Return_Value = default(T);

            if (value == System.DBNull.Value)
            {
                Return_Value = (T)defval;
            }

            Type oType = value.GetType();
            string oTypeCode = oType.Name.ToUpper().Trim();

            switch (oTypeCode)
            {
                case "DBNULL":
                    break;

                case "STRING":
                    if (string.IsNullOrEmpty(value.ToString().Trim()))
                    {
                        Return_Value = (T)defval;
                    }
                    else
                    {
                        Return_Value = (T)value;
                    }

                    break;

                case "BOOLEAN":
                    if (string.IsNullOrEmpty(value.ToString().Trim()))
                    {
                        Return_Value = (T)defval;
                    }
                    else
                    {
                        Return_Value = (T)value;
                    }

                    break;

                case "INT32":
                    if (string.IsNullOrEmpty(value.ToString().Trim()))
                    {
                        Return_Value = (T)defval;
                    }
                    else
                    {
                        Return_Value = (T)value;
                    }

                    break;

                default:
                    Return_Value = (T)value;
                    break;
            }

            return Return_Value;
        }
    }

    public class RA_Security
    {
        /// <summary>
        /// XORs each character with the string's length and with a second term: 0 in the first half
        /// and 1 after the midpoint. For "ABCD" the masks are 4, 4, 5, 5, giving "EFFA". Feeding
        /// "EFFA" back in gives "ABCD", because the masks depend only on position and length. An
        /// empty string returns "".
        /// </summary>
        public static string EnDecrypt(string StringValue)
        {
            string sReturnString = "";

            for (int i = 1; i <= StringValue.Length; i++)
            {
                // i/length lies in (0, 1]. Convert.ToInt16 rounds to the nearest integer with ties
                // going to even, so exactly 0.5 becomes 0. For length 4 the terms are 0, 0, 1, 1.
                double dInterval = Convert.ToDouble(i) / Convert.ToDouble(StringValue.Length);

                sReturnString = sReturnString + Convert.ToChar(Convert.ToInt16(Convert.ToChar(StringValue.Substring(i - 1, 1))) ^ StringValue.Length ^ Convert.ToInt16(dInterval)).ToString();
            }

            return sReturnString;
        }
    }
}

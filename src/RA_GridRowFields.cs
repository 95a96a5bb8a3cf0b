/*
 * Static text formatters for grid cells. Two methods turn date strings into dd/MM/yyyy and hide
 * the RA_Parameter.Default_Value.Date_Value sentinel. The others map boolean text, or the value of
 * a CustomColumnDisplayText event, to Yes/No style labels. The label methods compare uppercase
 * text against "TRUE" and "FALSE", so the casing of the source value does not matter.
 */
using System;
using DevExpress.XtraGrid.Views.Base;

namespace SolvoRio.Library_Resources {
    public class RA_GridRowFields {

        public static string Format_Date2(string _Column)
        {
            string _FieldNew;
            // Parses first, then compares the formatted day with the sentinel, also formatted as
            // dd/MM/yyyy, so the sentinel date is blanked whatever its time. Convert.ToDateTime
            // uses the current culture and throws on text it cannot parse.
            string _FieldOld = string.IsNullOrEmpty(_Column) ? "" : Convert.ToDateTime(_Column).ToString("dd/MM/yyyy");
            if (_FieldOld == Library_Resources.RA_Parameter.Default_Value.Date_Value.ToString("dd/MM/yyyy")
                || string.IsNullOrEmpty(_FieldOld))
            {
                _FieldNew = "";
            }
            else
            {
                if (string.IsNullOrEmpty(_FieldOld))
                {
                    _FieldNew = "";
                }
                else
                {
                    _FieldNew = _FieldOld;
                }
            }
            return _FieldNew;
        }

        public static string Format_Date(string mColumn)
        {
            string returnValue;
            // Compares the raw string with the sentinel's default ToString() before parsing. The
            // sentinel is hidden only when the cell text matches that culture-dependent form
            // exactly, time part included.
            if (mColumn == Library_Resources.RA_Parameter.Default_Value.Date_Value.ToString() || string.IsNullOrEmpty(mColumn) )
            {
                returnValue = "";
            }
            else
            {
                if (string.IsNullOrEmpty(mColumn))
                {
                    returnValue = "";
                }
                else
                {
                    returnValue = Convert.ToDateTime(mColumn).ToString("dd/MM/yyyy");
                }
            }
            return returnValue;
        }
        public static string ChangeTo_YesNo(DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs mColumn)
        {
            // DBNull, and any text other than TRUE in any case, gives "No ", which has a trailing
            // space.
            string Rtn_Text = "No ";
            string _BoolSet = "";
            bool bIsNull = System.DBNull.Value.Equals(mColumn.Value);
            if (bIsNull)
            {
                Rtn_Text = "No ";
            }
            else
            {
                _BoolSet = mColumn.Value.ToString().ToUpper();
                if (_BoolSet == "TRUE")
                {
                    Rtn_Text = "Yes";
                }
                else
                {
                    Rtn_Text = "No ";
                }
            }
            return Rtn_Text;
        }
        public static string ChangeTo_YesNo(string mColumnValue)
        {
            string Rtn_Text = "No ";
            string _BoolSet = "";
            // The argument must be non-null because ToUpper is called on it directly. "true" in
            // any case gives "Yes"; everything else, including "FALSE", gives "No ".
            if (mColumnValue.ToUpper() == "FALSE")
            {
                Rtn_Text = "No ";
            }
            else
            {
                _BoolSet = mColumnValue.ToUpper();
                if (_BoolSet == "TRUE")
                {
                    Rtn_Text = "Yes";
                }
                else
                {
                    Rtn_Text = "No ";
                }
            }
            return Rtn_Text;
        }
        public static string ChangeTo_YesOnly(string mColumnValue)
        {
            string Rtn_Text = "";
            string _BoolSet = "";
            // Returns "Yes" only for TRUE in any case and an empty string otherwise, so false
            // cells appear blank.
            if (mColumnValue.ToUpper() == "FALSE")
            {
                Rtn_Text = "";
            }
            else
            {
                _BoolSet = mColumnValue.ToUpper();
                Rtn_Text = _BoolSet == "TRUE" ? "Yes" : "";
            }
            return Rtn_Text;
        }
        public static string ChangeTo_YesOnly(DevExpress.XtraGrid.Views.Base.CustomColumnDisplayTextEventArgs mColumn)
        {
            // Unlike the string overload, DBNull and non-true values show "-" instead of an empty
            // string.
            string Rtn_Text = "-";
            string _BoolSet = "";
            bool bIsNull = System.DBNull.Value.Equals(mColumn.Value);
            if (bIsNull)
            {
                Rtn_Text = "-";
            }
            else
            {
                _BoolSet = mColumn.Value.ToString().ToUpper();
                if (_BoolSet == "TRUE")
                {
                    Rtn_Text = "Yes";
                }
                else
                {
                    Rtn_Text = "-";
                }
            }
            return Rtn_Text;
        }
    }
}

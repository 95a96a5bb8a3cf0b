/*
 * Exercises the grid helpers against a small in-memory Jobs table held in a DataSet. The tests
 * cover bulk setting of the Select flag, finding a row by a filter expression, master-row
 * expansion, and turning dates, booleans and column values into display text or typed values with
 * defaults. xUnit creates a new instance for each test, so the constructor rebuilds the three-row
 * table before every test. It also pins the current culture to en-GB, which keeps the expected
 * day/month/year text the same on any machine.
 */
using System;
using System.Data;
using System.Globalization;
using System.Linq;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using Xunit;

namespace SolvoRio.Library_Resources.Tests
{
    /// <summary>
    /// Grid display text, grid rows, column values with defaults.
    /// </summary>
    public class GridTests
    {
        /// <summary>
        /// Not readonly because the helpers take it by ref. The assertions read the jobs field, so
        /// they pass only if the helpers change the rows of that same table in place.
        /// </summary>
        private DataSet DBDataset = new DataSet();
        private readonly DataTable jobs = new DataTable("Jobs");

        public GridTests()
        {
            // The expected date strings are in day/month/year order, which the en-GB culture
            // produces.
            CultureInfo.CurrentCulture = new CultureInfo("en-GB");
            jobs.Columns.Add("Job_No");
            jobs.Columns.Add("Select", typeof(bool));
            jobs.Rows.Add("J1", true);
            jobs.Rows.Add("J2", false);
            // The third row holds DBNull in Select. SelectAll and ClearAll leave this row as it
            // is, but SetAllTrue overwrites it.
            jobs.Rows.Add("J3", DBNull.Value);
            DBDataset.Tables.Add(jobs);
        }

        /// <summary>
        /// Reads the Select column of every row in row order. DBNull becomes null through the as
        /// cast, so a row that was not touched shows up as null.
        /// </summary>
        private bool?[] Selected() => jobs.Rows.Cast<DataRow>().Select(row => row["Select"] as bool?).ToArray();

        [Fact]
        public void GridRows_SelectClearAndSetAll()
        {
            RA_DBTools.SelectAll_GridRow("Jobs", ref DBDataset);
            Assert.Equal(new bool?[] { true, true, null }, Selected());
            RA_DBTools.ClearAll_SelectedRow("Jobs", ref DBDataset);
            Assert.Equal(new bool?[] { false, false, null }, Selected());
            RA_DBTools.SetAllTrue_GridRow("Jobs", ref DBDataset);
            Assert.Equal(new bool?[] { true, true, true }, Selected());

            // Calls with an unknown table name, an empty table name, or a table with no rows must
            // return without throwing. The final assertion only checks that no rows were added.
            RA_DBTools.ClearAll_SelectedRow("Other", ref DBDataset);
            RA_DBTools.SelectAll_GridRow("", ref DBDataset);
            jobs.Rows.Clear();
            RA_DBTools.SetAllTrue_GridRow("Jobs", ref DBDataset);
            Assert.Empty(jobs.Rows);
        }

        [Fact]
        public void GridRows_FindACodeAndExpandAll()
        {
            // SeekRecord_Key is a DataTable filter expression. Check_TableCode is expected to
            // report whether any row of the named table matches it.
            Appl_TableKey key = new Appl_TableKey { TableName = "Jobs", SeekRecord_Key = "Job_No = 'J2'" };
            Assert.True(RA_DBTools.Check_TableCode(key, DBDataset));
            key.SeekRecord_Key = "Job_No = 'J9'";
            Assert.False(RA_DBTools.Check_TableCode(key, DBDataset));

            GridView view = new GridView { DataSource = jobs };
            RA_DBTools.Grid_ExpandAllRow(view);
            Assert.True(view.GetMasterRowExpanded(0));
            Assert.True(view.GetMasterRowExpanded(2));
            // Index 3 is one past the last of the three rows, so it reports not expanded.
            Assert.False(view.GetMasterRowExpanded(3));
        }

        [Fact]
        public void DisplayText_DatesAndBooleans()
        {
            // Format_Date drops the time part of the value. The library's default date and an
            // empty string both give empty text, and Format_Date2 treats the early sentinel date
            // in the same way.
            Assert.Equal("25/12/2026", RA_GridRowFields.Format_Date("2026-12-25 10:00"));
            Assert.Equal("", RA_GridRowFields.Format_Date(RA_Parameter.Default_Value.Date_Value.ToString()));
            Assert.Equal("", RA_GridRowFields.Format_Date(""));
            Assert.Equal("25/12/2026", RA_GridRowFields.Format_Date2("2026-12-25"));
            Assert.Equal("", RA_GridRowFields.Format_Date2("1900-01-01"));
            Assert.Equal("", RA_GridRowFields.Format_Date2(""));

            // Only a true value, or the text true in any letter case, gives Yes. False, DBNull,
            // other words and 1 all give No with a trailing space, so both results are three
            // characters long.
            Assert.Equal("Yes", RA_GridRowFields.ChangeTo_YesNo(new CustomColumnDisplayTextEventArgs(true)));
            Assert.Equal("No ", RA_GridRowFields.ChangeTo_YesNo(new CustomColumnDisplayTextEventArgs(false)));
            Assert.Equal("No ", RA_GridRowFields.ChangeTo_YesNo(new CustomColumnDisplayTextEventArgs(DBNull.Value)));
            Assert.Equal("Yes", RA_GridRowFields.ChangeTo_YesNo("true"));
            Assert.Equal("No ", RA_GridRowFields.ChangeTo_YesNo("FALSE"));
            Assert.Equal("No ", RA_GridRowFields.ChangeTo_YesNo("1"));

            // The two overloads differ for values that are not true: the event-args overload shows
            // a dash, while the string overload returns empty text.
            Assert.Equal("Yes", RA_GridRowFields.ChangeTo_YesOnly(new CustomColumnDisplayTextEventArgs(true)));
            Assert.Equal("-", RA_GridRowFields.ChangeTo_YesOnly(new CustomColumnDisplayTextEventArgs(false)));
            Assert.Equal("-", RA_GridRowFields.ChangeTo_YesOnly(new CustomColumnDisplayTextEventArgs(DBNull.Value)));
            Assert.Equal("Yes", RA_GridRowFields.ChangeTo_YesOnly("True"));
            Assert.Equal("", RA_GridRowFields.ChangeTo_YesOnly("false"));
            Assert.Equal("", RA_GridRowFields.ChangeTo_YesOnly("x"));
        }

        [Fact]
        public void ColumnValues_DefaultForNullAndEmpty()
        {
            // FormatValue returns the value as T, or the default for DBNull and for strings that
            // are only whitespace.
            Assert.Equal("J1", RA_DBColumn<string>.FormatValue("J1", "-"));
            Assert.Equal("-", RA_DBColumn<string>.FormatValue(DBNull.Value, "-"));
            Assert.Equal("-", RA_DBColumn<string>.FormatValue(" ", "-"));
            Assert.Equal(2.5m, RA_DBColumn<decimal>.FormatValue(2.5m, 0m));
            Assert.Equal(7, RA_DBColumn<long>.FormatValue(7L, 1L));

            // xFormatValue casts directly, so an int requested as string throws
            // InvalidCastException instead of being converted.
            Assert.Equal("-", RA_DBColumn<string>.Format_Value("", "-"));
            Assert.Equal(5, RA_DBColumn<int>.Format_Value(5, 0));
            Assert.Equal("-", RA_DBColumn<string>.Format_Value(DBNull.Value, "-"));
            Assert.Throws<InvalidCastException>(() => RA_DBColumn<string>.xFormatValue(5, "-"));
            Assert.Equal("-", RA_DBColumn<string>.xFormatValue(DBNull.Value, "-"));
            Assert.True(RA_DBColumn<bool>.xFormatValue(true, false));

            // FormatValue_SetDefault passes values through unchanged for both reference and value
            // types, and returns the default only for DBNull.
            Assert.Equal("-", RA_DBColumn<string>.FormatValue_SetDefault(DBNull.Value, "-"));
            Assert.Equal("J1", RA_DBColumn<string>.FormatValue_SetDefault("J1", "-"));
            Assert.Equal(new DateTime(2026, 12, 25), RA_DBColumn<DateTime>.FormatValue_SetDefault(new DateTime(2026, 12, 25), DateTime.MinValue));
            Assert.Equal(2.5m, RA_DBColumn<decimal>.FormatValue_SetDefault(2.5m, 0m));

            DataRow row = jobs.Rows[0];
            // The column text is cut to the given length. A length longer than the text returns it
            // whole.
            Assert.Equal("J", RA_Tools.CommonUse.GetDataRow_ColumnSize(row, "Job_No", 1));
            Assert.Equal("J1", RA_Tools.CommonUse.GetDataRow_ColumnSize(row, "Job_No", 10));
        }
    }
}

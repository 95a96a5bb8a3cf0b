/*
 * Runs the data layer against a live MySQL-compatible server whose address, database and login
 * come from environment variables. xUnit builds a new instance for each test, so the constructor
 * runs every time. It points the static Application_DBPath at MYSQL, opens the shared DBConnect
 * and resets a Currency table to exactly MYR and USD. Tests then cover opening channels with and
 * without table lists, table, column and record checks, and record lookups through small
 * RA_DBTrxClass and RA_SqlAdapter subclasses.
 */
using System;
using System.Data;
using System.Linq;
using System.Data.Common;
using System.Data.SqlClient;
using System.Windows.Forms;
using SolvoRio.Library.DBLayer;
using Xunit;

namespace SolvoRio.Library_Resources.Tests
{
    /// <summary>
    /// Connections, database checks and record adapters on the MariaDB that run-tests.sh starts (SOLVORIO_DB_* give its address).
    /// </summary>
    public class DataLayerTests
    {
        /// <summary>
        /// Read once for the class; it is null when the variable is unset.
        /// </summary>
        private static readonly string DBName = Environment.GetEnvironmentVariable("SOLVORIO_DB_NAME");
        private DBLayer_Connection DBConnect = new DBLayer_Connection();

        public DataLayerTests()
        {
            // Application_DBPath is static and shared by every test. The wrong password set at 362
            // is overwritten here before the next test runs.
            Application_DBPath.DB_Type = "MYSQL";
            Application_DBPath.SQL_Server = Environment.GetEnvironmentVariable("SOLVORIO_DB_SERVER");
            Application_DBPath.DB_UserID = Environment.GetEnvironmentVariable("SOLVORIO_DB_USER");
            Application_DBPath.DB_Password = Environment.GetEnvironmentVariable("SOLVORIO_DB_PASSWORD");
            Assert.True(RA_DBLayerChannel.Open_DBConnect(DBName, ref DBConnect));
            // CREATE IF NOT EXISTS keeps the table across runs. DELETE followed by INSERT leaves
            // exactly the two known rows whatever earlier runs left.
            Execute("CREATE TABLE IF NOT EXISTS Currency (Code VARCHAR(5), Description VARCHAR(35))");
            Execute("DELETE FROM Currency");
            Execute("INSERT INTO Currency VALUES ('MYR', 'Ringgit'), ('USD', 'US Dollar')");
        }

        /// <summary>
        /// Runs a statement with no result set on the open connection. Any error throws and fails
        /// the test.
        /// </summary>
        private void Execute(string sql)
        {
            using (DbCommand cmd = DBConnect.Connection.CreateCommand())
            {
                cmd.CommandText = sql;
                cmd.ExecuteNonQuery();
            }
        }

        [Fact]
        public void Open_DBConnect_ChecksTheTablesOfTheDatabase()
        {
            // A second connection keeps the shared DBConnect out of these open-and-fail cycles.
            DBLayer_Connection other = new DBLayer_Connection();
            Assert.True(RA_DBLayerChannel.Open_DBConnect(DBName, ref other, new[] { "Currency" }));
            // With DB_Type set to MYSQL, OpenMSSQL_DBConnection is expected to succeed just as
            // Open_DBConnect does, with or without a table list.
            Assert.True(RA_DBLayerChannel.OpenMSSQL_DBConnection(DBName, ref other, new[] { "Currency" }));
            Assert.True(RA_DBLayerChannel.OpenMSSQL_DBConnection(DBName, ref other));
            // One missing table among several is enough to fail the whole open.
            Assert.False(RA_DBLayerChannel.Open_DBConnect(DBName, ref other, new[] { "Currency", "No_Such_Table" }));
            Assert.False(RA_DBLayerChannel.OpenMSSQL_DBConnection(DBName, ref other, new[] { "No_Such_Table" }));
        }

        [Fact]
        public void Open_DBConnect_FailsOnADatabaseThatCannotBeOpened()
        {
            DBLayer_Connection other = new DBLayer_Connection();
            Assert.False(RA_DBLayerChannel.Open_DBConnect("No_Such_Database", ref other));
            Assert.False(RA_DBLayerChannel.OpenMSSQL_DBConnection("No_Such_Database", ref other, new[] { "Currency" }));

            // A wrong password must give false rather than an exception, even with a valid table
            // list.
            Application_DBPath.DB_Password = "wrong";
            Assert.False(RA_DBLayerChannel.Open_DBConnect(DBName, ref other, new[] { "Currency" }));
        }

        [Fact]
        public void Open_DBConnect_RefusesAnEmptyTableList()
        {
            bool open = true;
            // open starts true, so the false asserted after the call proves the call returned
            // false. The empty list is expected to raise a box captioned "Open Connection", which
            // Dialogs answers with OK.
            string caption = Dialogs.Answer(DialogResult.OK, () => open = RA_DBLayerChannel.Open_DBConnect(DBName, ref DBConnect, new string[0]));
            Assert.False(open);
            Assert.Equal("Open Connection", caption);
        }

        [Fact]
        public void DBTools_CheckTableColumnAndRecord()
        {
            Assert.True(RA_DBTools.CheckExist_SQLServer_DBTable(DBConnect, "Currency"));
            Assert.False(RA_DBTools.CheckExist_SQLServer_DBTable(DBConnect, "No_Such_Table"));
            Assert.True(RA_DBTools.CheckExist_TableColumn(DBConnect, "Currency", "Description"));
            Assert.False(RA_DBTools.CheckExist_TableColumn(DBConnect, "Currency", "Rate"));

            // Check_RecordExist takes the query from SeekSQL and is called with both a bare
            // connection and a DBLayer_Value wrapping it.
            Appl_TableKey key = new Appl_TableKey { SeekSQL = "SELECT * FROM Currency WHERE Code = 'MYR'" };
            Assert.True(RA_DBTools.Check_RecordExist(key, DBConnect));
            Assert.True(RA_DBTools.Check_RecordExist(key, new DBLayer_Value { DBConnect = DBConnect }));
            key.SeekSQL = "SELECT * FROM Currency WHERE Code = 'SGD'";
            Assert.False(RA_DBTools.Check_RecordExist(key, DBConnect));
        }

        /// <summary>
        /// Only Set_TableKey matters here: it fills TableName, SeekSQL and Select_SQL from Code.
        /// The other overrides stay empty because these queries take no parameters.
        /// </summary>
        private class CurrencyTrx : RA_DBTrxClass
        {
            public string Code;
            public override void Set_MSSQLString(string DBTableName) { }
            public override void SetSQLParameter_DBAdapter(ref SqlCommand cmd, DBLayer_Connection _DBConnect) { }
            public override Appl_TableKey Set_TableKey(Appl_TableKey _Key)
            {
                _Key.TableName = "Currency";
                _Key.SeekSQL = "SELECT Code FROM Currency WHERE Code = '" + Code + "'";
                _Key.Select_SQL = "SELECT * FROM Currency WHERE Code = '" + Code + "'";
                return _Key;
            }
        }

        /// <summary>
        /// Sets only SeekSQL, so the test at 433 checks existence alone, with no table name to load
        /// into.
        /// </summary>
        private class CurrencyAdapter : RA_SqlAdapter
        {
            public string Code;
            public override void Set_MSSQLString(string DBTableName) { }
            public override void SetSQLParameter_DBAdapter(ref SqlCommand cmd, DBLayer_Connection _DBConnect) { }
            public override Appl_TableKey Set_TableKey(Appl_TableKey _Key)
            {
                _Key.SeekSQL = "SELECT Code FROM Currency WHERE Code = '" + Code + "'";
                return _Key;
            }
        }

        [Fact]
        public void DBTrxClass_LoadsTheRecordItFinds()
        {
            DBLayer_Value value = new DBLayer_Value { DBConnect = DBConnect, DBTableName = "Currency" };
            Assert.True(new CurrencyTrx { Code = "USD" }.Check_RecordExist(new Appl_TableKey(), ref value));
            // Finding USD is expected to load its row into the dataset table named by DBTableName,
            // and exactly one row.
            DataRow row = Assert.Single(value.DBDataset.Tables["Currency"].Rows.Cast<DataRow>());
            Assert.Equal("US Dollar", row["Description"]);

            Assert.True(new CurrencyTrx { Code = "MYR" }.Check_RecordExist(new Appl_TableKey(), ref value));
            // The second lookup replaces the USD row, so the table again holds one row, now MYR.
            Assert.Equal("Ringgit", Assert.Single(value.DBDataset.Tables["Currency"].Rows.Cast<DataRow>())["Description"]);

            Assert.False(new CurrencyTrx { Code = "SGD" }.Check_RecordExist(new Appl_TableKey(), ref value));
        }

        [Fact]
        public void SqlAdapter_FindsTheRecordOfItsKey()
        {
            DBLayer_Value value = new DBLayer_Value { DBConnect = DBConnect };
            Assert.True(new CurrencyAdapter { Code = "MYR" }.Check_RecordExist(new Appl_TableKey(), ref value));
            Assert.False(new CurrencyAdapter { Code = "SGD" }.Check_RecordExist(new Appl_TableKey(), ref value));
        }
    }
}

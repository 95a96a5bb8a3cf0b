/*
 * Opens a connection to one database with the provider that Application_DBPath.DB_Type names. Over
 * that connection it answers whether tables and rows exist and fills DataSet tables from raw SQL
 * text. Open_DBConnection must run first, because it sets both Factory and Connection, and the
 * other public methods read them. Every query goes through the private Command helper. The public
 * methods catch their errors and return false, except that CheckDBTable reads Connection.Database
 * outside any try. DBLayer_Value keeps a connection together with a dataset and a table name.
 */
using System;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using MySqlConnector;
using SolvoRio.Library_Resources;

namespace SolvoRio.Library.DBLayer
{
    /// <summary>
    /// Connection to one database on Application_DBPath.SQL_Server: "MSSQL" through SqlClient, "MYSQL" through MySqlConnector.
    /// </summary>
    public class DBLayer_Connection
    {
        /// <summary>
        /// Set only by Open_DBConnection. Until then GetTableRecords hits a null reference inside
        /// its try and returns false.
        /// </summary>
        private DbProviderFactory Factory;

        /// <summary>
        /// The open connection, for the commands that a caller gives their parameters.
        /// </summary>
        public DbConnection Connection { get; private set; }

        /// <summary>
        /// An unknown DB_Type returns false before the old connection is touched. Otherwise any
        /// previous Connection is disposed and replaced, so calling again with another DBName
        /// switches databases. A failed Open also gives false.
        /// </summary>
        public bool Open_DBConnection(string DBName)
        {
            switch (Application_DBPath.DB_Type)
            {
                case "MSSQL":
                    Factory = SqlClientFactory.Instance;
                    break;
                case "MYSQL":
                    Factory = MySqlConnectorFactory.Instance;
                    break;
                default:
                    return false;
            }

            try
            {
                Connection?.Dispose();
                Connection = Factory.CreateConnection();
                // The generic builder writes the four pairs as key=value text and quotes values
                // that need it; both providers accept these keywords.
                Connection.ConnectionString = new DbConnectionStringBuilder
                {
                    { "Server", Application_DBPath.SQL_Server },
                    { "Database", DBName },
                    { "User ID", Application_DBPath.DB_UserID },
                    { "Password", Application_DBPath.DB_Password }
                }.ConnectionString;
                Connection.Open();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// True only when every named table is found in the current database. The first missing
        /// table stops the loop, and an empty list gives true. Single quotes are doubled for the
        /// SQL literal, so a'b becomes 'a''b'.
        /// </summary>
        public bool CheckDBTable(string[] TableList)
        {
            foreach (string sTable_Name in TableList)
            {
                // SQL Server names the database in table_catalog, MySQL in table_schema
                if (!FetchRecord(string.Format("SELECT table_name FROM information_schema.tables WHERE table_name = '{0}' AND '{1}' IN (table_catalog, table_schema)", sTable_Name.Replace("'", "''"), Connection.Database.Replace("'", "''"))))
                {
                    return false;
                }
            }
            return true;
        }

        public bool GetTableRecords(string DBTableName, string sSQL, ref DataSet DBDataset)
        {
            try
            {
                using (DbDataAdapter adapter = Factory.CreateDataAdapter())
                {
                    adapter.SelectCommand = Command(sSQL);
                    // Rows are cleared first because Fill adds to a table it already holds.
                    // Loading USD and then MYR therefore leaves one row, MYR, not two. If Fill
                    // then fails, the table stays empty and false is returned.
                    if (DBDataset.Tables.Contains(DBTableName))
                    {
                        DBDataset.Tables[DBTableName].Clear();
                    }
                    adapter.Fill(DBDataset, DBTableName);
                }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// True when the query yields at least one row. A failing query also gives false, so a
        /// caller cannot tell a SQL error from no match.
        /// </summary>
        public bool FetchRecord(string sSQL)
        {
            try
            {
                using (DbCommand cmd = Command(sSQL))
                using (DbDataReader reader = cmd.ExecuteReader())
                {
                    return reader.Read();
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// A plain text command on the current Connection, with no parameters. FetchRecord disposes
        /// it, and GetTableRecords hands it to the adapter.
        /// </summary>
        private DbCommand Command(string sSQL)
        {
            DbCommand cmd = Connection.CreateCommand();
            cmd.CommandText = sSQL;
            return cmd;
        }
    }

    /// <summary>
    /// A connection with the dataset and table name that an entry form works on.
    /// </summary>
    public class DBLayer_Value
    {
        public DBLayer_Connection DBConnect;
        /// <summary>
        /// Each instance starts with its own empty DataSet, which GetTableRecords fills under
        /// DBTableName.
        /// </summary>
        public DataSet DBDataset = new DataSet();
        public string DBTableName;
    }
}

/*
 * Abstract base that saves one table through a SqlDataAdapter, with a subclass supplying the SQL
 * text, command parameters and lookup key. Update_DBAdapter and DeleteRecord_DBAdapter set the SQL
 * strings, build the insert, update and delete commands and then call the adapter's Update, so the
 * work done depends on each DataSet row's state. Check_RecordExist runs only the seek query and
 * loads no rows, unlike RA_DBTrxClass.Check_RecordExist. Only a DB_Type of "MSSQL" builds commands
 * or writes anything.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using SolvoRio.Library;
using SolvoRio.Library.DBLayer;

namespace SolvoRio.Library_Resources
{
    public abstract class RA_SqlAdapter
    {
        /// <summary>
        /// Each instance has its own adapter, and its commands are rebuilt on every call.
        /// </summary>
        SqlDataAdapter MSSQLDBAdapter = new SqlDataAdapter();

        /// <summary>
        /// Set sql cmd_string for database-- mssql/mysql
        /// </summary>
        /// <param name="DBTableName"></param>
        public abstract void Set_MSSQLString(string DBTableName);

        /// <summary>
        /// SQL command set for adapter parameter
        /// </summary>
        public abstract void SetSQLParameter_DBAdapter(ref SqlCommand cmd, DBLayer_Connection _DBConnect);

        /// <summary>
        /// Set Entity Key--to check database portion
        /// </summary>
        public abstract Appl_TableKey Set_TableKey(Appl_TableKey _Key);

        /// <summary>
        /// Found out record existing or not.
        /// </summary>
        /// <param name="_Key"></param>
        public bool Check_RecordExist(Appl_TableKey _Key, ref DBLayer_Value _DBLayer)
        {
            _Key = Set_TableKey(_Key);
            // True only means the seek SQL found a match; DBDataset is left as it was.
            bool lFound = _DBLayer.DBConnect.FetchRecord(_Key.SeekSQL);
            return lFound;
        }

        public bool Update_DBAdapter(DBLayer_Value _DBLayer)
        {
            bool lUpdate = false;

            try
            {
                // This must come first because the commands built next copy their text from
                // SQLCmd_String.
                Set_MSSQLString(_DBLayer.DBTableName);
                // Sets up the adapter commands
                SetSQLCommand_DBAdapter(_DBLayer);

                // Updates the database from the DataSet table
                // Will actually execute the SQL statements
                switch (Application_DBPath.DB_Type)
                {
                    case "MSSQL":
                        MSSQLDBAdapter.Update(_DBLayer.DBDataset, _DBLayer.DBTableName);
                        break;
                    case "MYSQL":
                        break;
                }
                // Also reached when DB_Type is not MSSQL, so true does not show that anything was
                // written.
                lUpdate = true;
            }
            catch (Exception ex)
            {
                // Failures are shown in a message box and not rethrown, so the caller only sees
                // false.
                MessageBox.Show(string.Format("{0}\n{1}", ex.Source, ex.Message),"Update Job Header Adapter");
            }
            return lUpdate;
        }

        internal void SetSQLCommand_DBAdapter(DBLayer_Value _DBLayer)
        {
            switch (Application_DBPath.DB_Type)
            {
                case "MSSQL":
                    var insertCmd = new SqlCommand { CommandText = SQLCmd_String.Insert_SQLString };
                    SetSQLParameter_DBAdapter(ref insertCmd, _DBLayer.DBConnect);
                    MSSQLDBAdapter.InsertCommand = insertCmd;

                    var updatecmd = new SqlCommand { CommandText = SQLCmd_String.Update_SQLString };
                    SetSQLParameter_DBAdapter(ref updatecmd, _DBLayer.DBConnect);
                    MSSQLDBAdapter.UpdateCommand = updatecmd;

                    var deleteCmd = new SqlCommand { CommandText = SQLCmd_String.Delete_SQLString };
                    SetSQLParameter_DBAdapter(ref deleteCmd, _DBLayer.DBConnect);
                    MSSQLDBAdapter.DeleteCommand = deleteCmd;

                  break;
            case "MYSQL":
                    break;
            }
        }

        public bool DeleteRecord_DBAdapter(ref DBLayer_Value _DBLayer)
        {
            bool lDelete = false;
            Set_TableKey(new Appl_TableKey());

            try
            {
                Set_MSSQLString(_DBLayer.DBTableName);
                SetSQLCommand_DBAdapter(_DBLayer);

                switch (Application_DBPath.DB_Type)
                {
                    case "MSSQL":
                        // Only rows marked Deleted in the table are removed, and any other pending
                        // changes in it are saved in the same call.
                        MSSQLDBAdapter.Update(_DBLayer.DBDataset, _DBLayer.DBTableName);
                        break;
                    case "MYSQL":
                        break;

                }
                lDelete = true;
            }

            catch (Exception ex)
            {
                MessageBox.Show(string.Format("{0}\n{1}", ex.Source, ex.Message), "Delete Adapter");
            }
            return lDelete;
        }
    }
}

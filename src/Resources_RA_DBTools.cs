/*
 * Static helpers around ADO.NET data and DevExpress grids. Schema queries test whether a SQL
 * Server table or column exists; the SQL is built from the given names with single quotes doubled,
 * and the rows are read into a new DataSet through the caller's connection. Record existence is
 * checked through an Appl_TableKey. Other helpers set a boolean Select column across a DataSet
 * table, look up a key in a cached table and expand every master row of a GridView.
 */
using System;
using System.Data;
using SolvoRio.Library.DBLayer;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraEditors;
using DevExpress.Utils;

namespace SolvoRio.Library_Resources
{
   public class RA_DBTools
    {
       //Check table exist in the database
       public static bool CheckExist_SQLServer_DBTable(SolvoRio.Library.DBLayer.DBLayer_Connection DBConnect, string sTable_Name)
       {
           bool bValue = false;

           DataSet RecordSet = new DataSet();

           // A table counts as existing when information_schema lists at least one column for it;
           // a null name becomes "", and quotes are doubled, so Cust'Ord is sent as 'Cust''Ord'.
           string sSQL =  string.Concat("SELECT column_name FROM information_schema.columns WHERE table_name = '" , (sTable_Name ?? "").Replace("'", "''")  , "'");

           try
           {
               DBConnect.GetTableRecords("TABLE_CHECK", sSQL, ref RecordSet);
               if (RecordSet.Tables["TABLE_CHECK"].Rows.Count > 0)
               {
                   bValue = true;
               }
           }
           catch (Exception)
           {
               // Any failure, such as a query error or a missing result table, is reported as not
               // existing.
               bValue = false;
           }
           
           return bValue;
       }

        //Check Record exist the table

        public static bool Check_RecordExist(Appl_TableKey _Key,SolvoRio.Library.DBLayer.DBLayer_Connection _DBConnect)
        {
            // Returns whatever FetchRecord reports for the key's SeekSQL query.
            bool bValue = _DBConnect.FetchRecord(_Key.SeekSQL);

            return bValue;
        }

        public static bool Check_RecordExist(Appl_TableKey _Key, DBLayer_Value _DBLayer)
        {
            // Same check, reaching the connection through the DBLayer_Value wrapper.
            bool bValue = _DBLayer.DBConnect.FetchRecord(_Key.SeekSQL);

            return bValue;
        }

       //Check/Uncheck Fields
        //equiped with grid result select column
        //Set said to true
        //it seek and will be clear matching record

        public static void ClearAll_SelectedRow(string DBTableName, ref DataSet DBDataset)
        {
            //Return when table not exis
            if (!DBDataset.Tables.Contains(DBTableName)) { return; }

            //Return when object is null
            if (DBDataset.Tables.Count <= 0) { return; }

            //Return when object is null
            if (string.IsNullOrEmpty(DBTableName)) { return; }

            //Return when record 0
            int iRow = DBDataset.Tables[DBTableName].Rows.Count;

            if (iRow <= 0) { return; }

            // Only rows whose Select value is true are reset, so a table of 10 rows with 3 ticked
            // gets 3 writes; the guards above return silently when the table is absent or empty.
            foreach (DataRow dr in DBDataset.Tables[DBTableName].Select("SELECT ='true'"))
            {
                dr["Select"] = false;
            }
        }

        public static void SelectAll_GridRow(string DBTableName, ref DataSet DBDataset)
        {
            //Return when table not exis
            if (!DBDataset.Tables.Contains(DBTableName)) { return; }

            //Return when object is null
            if (DBDataset.Tables.Count <= 0) { return; }

            //Return when object is null
            if (string.IsNullOrEmpty(DBTableName)) { return; }

            //Return when record 0
            int iRow = DBDataset.Tables[DBTableName].Rows.Count;

            if (iRow <= 0) { return; }

            // Only rows currently false are ticked; rows holding null in Select do not match
            // 'false' and stay unchanged, while SetAllTrue_GridRow sets every row regardless.
            foreach (DataRow dr in DBDataset.Tables[DBTableName].Select("SELECT ='false'"))
            {
                dr["Select"] = true;
            }
        }

        public static void SetAllTrue_GridRow(string DBTableName, ref DataSet DBDataset)
        {
            //Return when table not exis
            if (!DBDataset.Tables.Contains(DBTableName)) { return; }

            //Return when object is null
            if (DBDataset.Tables.Count <= 0) { return; }

            //Return when object is null
            if (string.IsNullOrEmpty(DBTableName)) { return; }

            //Return when record 0
            int iRow = DBDataset.Tables[DBTableName].Rows.Count;

            if (iRow <= 0) { return; }

            foreach (DataRow dr in DBDataset.Tables[DBTableName].Select())
            {
                dr["Select"] = true;
            }
        }

        //Check existing Key
        public static bool Check_TableCode(Appl_TableKey ApplKey, DataSet DBDataset)
        {
            bool bExist = false;

            string sTable_Name = ApplKey.TableName;
            // SeekRecord_Key is used as a DataTable filter expression; the table named by the key
            // must already be in the DataSet, because indexing a missing name yields null and
            // Select then throws.
            DataRow[] rowFound = DBDataset.Tables[sTable_Name].Select(ApplKey.SeekRecord_Key);
            bExist = rowFound.Length == 0 ? false : true;

            return bExist;
        }

        //Expand All row grid object

        public static void Grid_ExpandAllRow(GridView View)
        {
            // BeginUpdate suspends redrawing while each data row is expanded, and the finally
            // block makes sure EndUpdate runs even if an expansion throws.
            View.BeginUpdate();
            try
            {
                int dataRowCount = View.DataRowCount;
                for (int rHandle = 0; rHandle < dataRowCount; rHandle++)
                    View.SetMasterRowExpanded(rHandle, true);
            }
            finally
            {
                View.EndUpdate();
            }
        }


        public static bool CheckExist_TableColumn(SolvoRio.Library.DBLayer.DBLayer_Connection DBConnect, string sTable_Name, string sField_Name)
        {
            bool bValue = false;

            DataSet RecordSet = new DataSet();

            // Matches both the column name and the table name, each null-safe and quote-escaped;
            // any error gives false.
            string sSQL = string.Format("SELECT column_name FROM information_schema.columns WHERE column_name ='{0}' AND table_name = '{1}'", (sField_Name ?? "").Replace("'", "''"), (sTable_Name ?? "").Replace("'", "''"));

            try
            {
                DBConnect.GetTableRecords("FIELD_CHECK", sSQL, ref RecordSet);

                if (RecordSet.Tables["FIELD_CHECK"].Rows.Count > 0)
                {
                    bValue = true;
                }
            }
            catch (Exception)
            {
                bValue = false;
            }

            return bValue;
        }


    }
}

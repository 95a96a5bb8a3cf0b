// Stand-in for DevExpress.XtraGrid (commercial, not served here): a grid view over a data
// source that counts its rows and keeps each master row's expanded state; nothing is drawn.
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace DevExpress.XtraGrid.Views.Base
{
    public class CustomColumnDisplayTextEventArgs : System.EventArgs
    {
        public CustomColumnDisplayTextEventArgs(object value) { Value = value; }

        public object Value { get; }
    }
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridView
    {
        private readonly HashSet<int> expandedRows = new HashSet<int>();

        public object DataSource { get; set; }

        public int DataRowCount
        {
            get
            {
                IList rows = (DataSource as IListSource)?.GetList() ?? DataSource as IList;
                return rows == null ? 0 : rows.Count;
            }
        }

        // nothing is drawn, so there is no painting to hold back between these two
        public void BeginUpdate() { }

        public void EndUpdate() { }

        public void SetMasterRowExpanded(int rowHandle, bool expand)
        {
            if (expand) expandedRows.Add(rowHandle); else expandedRows.Remove(rowHandle);
        }

        public bool GetMasterRowExpanded(int rowHandle) => expandedRows.Contains(rowHandle);
    }
}

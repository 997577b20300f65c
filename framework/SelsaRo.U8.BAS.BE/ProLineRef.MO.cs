/*
 * Finds production lines by work center id. The indexer passes the id to _GetItem, and _LoadItem
 * loads the work center through the SF facade and wraps the first row in a ProLineRefItem. That
 * item reads code, department, calendar and line flag from the row, giving 0, null or false for
 * nulls.
 */
using System;
using System.Data;
using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.BAS.BE
{
    /// <summary>The production lines (work centers that are lines) by work center id.</summary>
    public partial class ProLineRef
    {
        public ProLineRefItem this[int wcId]
        {
            get { return (ProLineRefItem)_GetItem(wcId); }
        }

        protected override object _LoadItem(object key)
        {
            DataSet ds = SFExecutor.BFWorkCenter_LoadById((int)key, this);
            // No data set, no table or no row gives null.
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0) return null;
            return new ProLineRefItem(ds.Tables[0].Rows[0]);
        }
    }

    public partial class ProLineRefItem
    {
        public int WcId
        {
            get { return DataRow.IsNull("WcId") ? 0 : Convert.ToInt32(DataRow["WcId"]); }
        }

        public string WcCode
        {
            get { return DataRow.IsNull("WcCode") ? null : (string)DataRow["WcCode"]; }
        }

        public string Description
        {
            get { return DataRow.IsNull("Description") ? null : (string)DataRow["Description"]; }
        }

        public string DeptCode
        {
            get { return DataRow.IsNull("DeptCode") ? null : (string)DataRow["DeptCode"]; }
        }

        public int CalendarId
        {
            get { return DataRow.IsNull("CalendarId") ? 0 : Convert.ToInt32(DataRow["CalendarId"]); }
        }

        public bool ProductLineFlag
        {
            // A null flag reads false; otherwise Convert.ToBoolean decides, so a numeric 0 is
            // false and any other number is true.
            get { return !DataRow.IsNull("ProductLineFlag") && Convert.ToBoolean(DataRow["ProductLineFlag"]); }
        }
    }
}

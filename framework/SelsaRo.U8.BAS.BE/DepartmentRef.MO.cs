/*
 * Departments looked up by code. One indexer returns null for an unknown code. The other can
 * return a placeholder item instead.
 */
using System;
using System.Data;
using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.BAS.BE
{
    /// <summary>Departments by code.</summary>
    public partial class DepartmentRef
    {
        public DepartmentRefItem this[string deptCode]
        {
            get { return (DepartmentRefItem)_GetItem(deptCode); }
        }

        /// <summary>The department of the code; with emptyWhenMissing an unknown code gives an item with an empty code and name.</summary>
        public DepartmentRefItem this[string deptCode, bool emptyWhenMissing]
        {
            // If emptyWhenMissing is false, a missing code still gives null, just as the
            // single-key indexer does.
            get
            {
                DepartmentRefItem item = this[deptCode];
                if (item != null || !emptyWhenMissing) return item;
                // This builds a detached table with only the two columns this item reads. The
                // placeholder then gives string.Empty for DeptCode and DeptName, not null.
                DataTable empty = new DataTable("Department");
                empty.Columns.Add("DeptCode", typeof(string));
                empty.Columns.Add("DeptName", typeof(string));
                // A new table and row are made on each call. The placeholder does not stand in for
                // the lookup result of this code.
                return new DepartmentRefItem(empty.Rows.Add(string.Empty, string.Empty));
            }
        }

        /// <summary>
        /// The key is cast to string, so a key of any other type throws InvalidCastException.
        /// </summary>
        protected override object _LoadItem(object key)
        {
            DataSet ds = BASExecutor.BFDepartment_LoadByCode((string)key, this);
            // A null DataSet, a DataSet with no tables or an empty first table means an unknown
            // code, so the result is null.
            if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0) return null;
            // Only the first row is used, even if the code matches several rows.
            return new DepartmentRefItem(ds.Tables[0].Rows[0]);
        }
    }

    public partial class DepartmentRefItem
    {
        public string DeptCode
        {
            get { return DataRow.IsNull("DeptCode") ? null : (string)DataRow["DeptCode"]; }
        }

        public string DeptName
        {
            get { return DataRow.IsNull("DeptName") ? null : (string)DataRow["DeptName"]; }
        }
    }
}

using System.Data;

namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>Makes a new document from an existing one's data.</summary>
    public sealed class DataObjectReBuilder
    {
        private DataObjectReBuilder() { }

        /// <summary>
        /// A copy of the data set whose rows are all new (Added), so that saving it inserts them: the
        /// rows of the named tables (all tables when none is named; empty names are passed over).
        /// The other tables of the copy are empty.
        /// </summary>
        public static DataSet CopyAsNewState(DataSet ds, params string[] tableNames)
        {
            DataSet copy = ds.Clone();
            bool enforce = copy.EnforceConstraints;
            copy.EnforceConstraints = false;
            if (tableNames == null || tableNames.Length == 0)
            {
                tableNames = new string[ds.Tables.Count];
                for (int i = 0; i < ds.Tables.Count; i++) tableNames[i] = ds.Tables[i].TableName;
            }
            foreach (string name in tableNames)
            {
                if (string.IsNullOrEmpty(name) || !ds.Tables.Contains(name)) continue;
                DataTable target = copy.Tables[name];
                foreach (DataRow row in ds.Tables[name].Rows)
                {
                    if (row.RowState == DataRowState.Deleted) continue;
                    target.Rows.Add(row.ItemArray);
                }
            }
            copy.EnforceConstraints = enforce;
            return copy;
        }
    }
}

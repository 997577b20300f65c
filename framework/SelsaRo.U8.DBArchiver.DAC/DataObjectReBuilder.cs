using System.Data;

namespace SelsaRo.U8.DBArchiver.DAC
{
    /// <summary>Rebuilds archived data so that it can be written back.</summary>
    public sealed class DataObjectReBuilder
    {
        private DataObjectReBuilder() { }

        /// <summary>
        /// A copy of the data set (of the same type) in which the rows of the named tables are new
        /// (Added) rows, so that an adapter's Update inserts them; the other tables stay empty.
        /// </summary>
        public static DataSet CopyAsNewState(DataSet ds, params string[] tableNames)
        {
            DataSet copy = ds.Clone();
            bool enforce = copy.EnforceConstraints;
            copy.EnforceConstraints = false;
            foreach (string name in tableNames)
            {
                DataTable target = copy.Tables[name];
                foreach (DataRow row in ds.Tables[name].Rows)
                {
                    if (row.RowState != DataRowState.Deleted) target.Rows.Add(row.ItemArray);
                }
            }
            copy.EnforceConstraints = enforce;
            return copy;
        }
    }
}

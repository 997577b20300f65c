/*
 * Holds work shifts in a DataSet with one table, WorkShift, whose rows expose Code and Description
 * as strings. The table accessor finds the table by name on each call.
 */
using System.Data;

namespace SelsaRo.U8.WELNOREN.DTF.DataSchema
{
    /// <summary>
    /// Typed DataSet of imported work shifts, one WorkShift row each.
    /// </summary>
    public class WorkShiftDS : DataSet
    {
        public WorkShiftDS()
        {
            DataSetName = "WorkShiftDS";
            Tables.Add(new WorkShiftDataTable());
        }

        public WorkShiftDataTable WorkShift
        {
            get { return (WorkShiftDataTable)Tables["WorkShift"]; }
        }

        public class WorkShiftDataTable : DTFDataTable<WorkShiftRow>
        {
            public WorkShiftDataTable()
                : base("WorkShift", "Code", "Description")
            {
            }
        }

        public class WorkShiftRow : DataRow
        {
            /// <summary>
            /// A DataRowBuilder comes only from the owning table, so rows are created through the
            /// table. The constructor is internal, so code outside this assembly cannot call it.
            /// </summary>
            internal WorkShiftRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public string Code
            {
                // The direct cast throws InvalidCastException when the cell holds DBNull. Check an
                // unset Code or Description with IsNull before reading it.
                get { return (string)this["Code"]; }
                set { this["Code"] = value; }
            }

            public string Description
            {
                get { return (string)this["Description"]; }
                set { this["Description"] = value; }
            }
        }
    }
}

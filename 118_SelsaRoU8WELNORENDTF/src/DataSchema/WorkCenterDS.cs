/*
 * Builds a one-table DataSet of work centers through DTFDataTable, with a row class whose five
 * string properties read and write the columns by name. Reading any property whose cell is DBNull
 * throws, because each getter casts straight to string.
 */
using System.Data;

namespace SelsaRo.U8.WELNOREN.DTF.DataSchema
{
    /// <summary>
    /// Typed DataSet of imported work centers, one WorkCenter row each.
    /// </summary>
    public class WorkCenterDS : DataSet
    {
        public WorkCenterDS()
        {
            // DataSetName is the root element name used for XML reading and writing.
            DataSetName = "WorkCenterDS";
            Tables.Add(new WorkCenterDataTable());
        }

        public WorkCenterDataTable WorkCenter
        {
            get { return (WorkCenterDataTable)Tables["WorkCenter"]; }
        }

        public class WorkCenterDataTable : DTFDataTable<WorkCenterRow>
        {
            /// <summary>
            /// All five columns are passed as bare names with no ':int' suffix, and all five row
            /// properties below are typed string.
            /// </summary>
            public WorkCenterDataTable()
                : base("WorkCenter", "WcCode", "Description", "CalendarCode", "DeptCode", "PLineFlag")
            {
            }
        }

        public class WorkCenterRow : DataRow
        {
            internal WorkCenterRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public string WcCode
            {
                // Casting DBNull.Value to string throws InvalidCastException, and this row has no
                // null-test method, so read only cells known to be filled.
                get { return (string)this["WcCode"]; }
                set { this["WcCode"] = value; }
            }

            public string Description
            {
                get { return (string)this["Description"]; }
                set { this["Description"] = value; }
            }

            public string CalendarCode
            {
                get { return (string)this["CalendarCode"]; }
                set { this["CalendarCode"] = value; }
            }

            public string DeptCode
            {
                get { return (string)this["DeptCode"]; }
                set { this["DeptCode"] = value; }
            }

            public string PLineFlag
            {
                // PLineFlag is kept as a string, not a bool, so the caller decides which values
                // count as set.
                get { return (string)this["PLineFlag"]; }
                set { this["PLineFlag"] = value; }
            }
        }
    }
}

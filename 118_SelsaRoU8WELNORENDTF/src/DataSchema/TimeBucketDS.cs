/*
 * Builds a two-table time-bucket DataSet, Header and Body, each declared with a column list passed
 * to DTFDataTable. Each table has a row class whose properties read and write by column name. Both
 * tables carry an ID int column. The constructor adds no DataRelation, so pairing Header rows with
 * their Body lines by ID is left to the code that reads them. Body also has an int SortSeq column
 * for ordering lines within a bucket.
 */
using System.Data;

namespace SelsaRo.U8.WELNOREN.DTF.DataSchema
{
    /// <summary>
    /// Typed DataSet of imported time buckets: a Header per bucket code and its Body lines, linked by ID.
    /// </summary>
    public class TimeBucketDS : DataSet
    {
        /// <summary>
        /// Adds Header before Body, giving them table indexes 0 and 1.
        /// </summary>
        public TimeBucketDS()
        {
            DataSetName = "TimeBucketDS";
            Tables.Add(new HeaderDataTable());
            Tables.Add(new BodyDataTable());
        }

        public HeaderDataTable Header
        {
            get { return (HeaderDataTable)Tables["Header"]; }
        }

        public BodyDataTable Body
        {
            get { return (BodyDataTable)Tables["Body"]; }
        }

        public class HeaderDataTable : DTFDataTable<HeaderRow>
        {
            /// <summary>
            /// ID is marked ':int'; TbCode and Description are passed as bare names.
            /// </summary>
            public HeaderDataTable()
                : base("Header", "ID:int", "TbCode", "Description")
            {
            }
        }

        public class HeaderRow : DataRow
        {
            /// <summary>
            /// The constructor is internal, so rows are built only inside this assembly, from the
            /// DataRowBuilder that a DataTable supplies when it creates a row.
            /// </summary>
            internal HeaderRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public int ID
            {
                // The unboxing cast needs the stored value to be an int. DBNull or any other type
                // throws InvalidCastException.
                get { return (int)this["ID"]; }
                set { this["ID"] = value; }
            }

            public string TbCode
            {
                // Casting DBNull.Value to string throws InvalidCastException, so a missing TbCode
                // fails on read rather than returning null.
                get { return (string)this["TbCode"]; }
                set { this["TbCode"] = value; }
            }

            public string Description
            {
                get { return (string)this["Description"]; }
                set { this["Description"] = value; }
            }
        }

        public class BodyDataTable : DTFDataTable<BodyRow>
        {
            /// <summary>
            /// ID and SortSeq are marked ':int'; TbType, Days and StartLoc are passed as bare
            /// names.
            /// </summary>
            public BodyDataTable()
                : base("Body", "ID:int", "SortSeq:int", "TbType", "Days", "StartLoc")
            {
            }
        }

        public class BodyRow : DataRow
        {
            internal BodyRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public int ID
            {
                get { return (int)this["ID"]; }
                set { this["ID"] = value; }
            }

            public int SortSeq
            {
                get { return (int)this["SortSeq"]; }
                set { this["SortSeq"] = value; }
            }

            public string TbType
            {
                get { return (string)this["TbType"]; }
                set { this["TbType"] = value; }
            }

            /// <summary>
            /// TbType is the only Body column with a null test. Call it before reading TbType,
            /// whose getter throws on DBNull.
            /// </summary>
            public bool IsTbTypeNull()
            {
                return IsNull("TbType");
            }

            public string Days
            {
                // Days is held as a string column, so any numeric use needs a parse by the caller.
                get { return (string)this["Days"]; }
                set { this["Days"] = value; }
            }

            public string StartLoc
            {
                get { return (string)this["StartLoc"]; }
                set { this["StartLoc"] = value; }
            }
        }
    }
}

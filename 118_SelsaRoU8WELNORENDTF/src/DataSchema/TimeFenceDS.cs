/*
 * Builds a two-table time-fence DataSet, Header and Body, each declared through DTFDataTable with
 * a matching row class. Every property reads or writes its column by name with a direct cast.
 * Header and Body both carry an int ID and Body an int SortSeq, but the constructor adds no
 * DataRelation, so linking lines to their fence is left to callers.
 */
using System.Data;

namespace SelsaRo.U8.WELNOREN.DTF.DataSchema
{
    /// <summary>
    /// Typed DataSet of imported time fences: a Header per fence code and its Body lines (demand source and days), linked by ID.
    /// </summary>
    public class TimeFenceDS : DataSet
    {
        public TimeFenceDS()
        {
            // DataSetName is the root element name used when this DataSet is written or read as
            // XML.
            DataSetName = "TimeFenceDS";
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
            /// ID is typed ':int'; TfCode and Description are passed as bare names.
            /// </summary>
            public HeaderDataTable()
                : base("Header", "ID:int", "TfCode", "Description")
            {
            }
        }

        public class HeaderRow : DataRow
        {
            internal HeaderRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public int ID
            {
                // The unboxing cast throws InvalidCastException on DBNull or on any non-int value.
                get { return (int)this["ID"]; }
                set { this["ID"] = value; }
            }

            public string TfCode
            {
                // No null-check method exists for this row, and casting DBNull to string throws,
                // so every string getter fails on a null cell.
                get { return (string)this["TfCode"]; }
                set { this["TfCode"] = value; }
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
            /// ID and SortSeq are typed ':int'; DemOrgType and Days are passed as bare names.
            /// </summary>
            public BodyDataTable()
                : base("Body", "ID:int", "SortSeq:int", "DemOrgType", "Days")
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

            public string DemOrgType
            {
                get { return (string)this["DemOrgType"]; }
                set { this["DemOrgType"] = value; }
            }

            public string Days
            {
                // Days is stored as a string column, so any numeric use needs a parse by the
                // caller.
                get { return (string)this["Days"]; }
                set { this["Days"] = value; }
            }
        }
    }
}

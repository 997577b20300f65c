/*
 * Holds imported part production line data as two tables, Header and Body, which the constructor
 * adds and the typed properties find again by name. A Header row carries an int ID, an InvCode,
 * ten InvFree fields and an AuxUnitCode. Body rows repeat that ID and add their own int DId, so a
 * body line belongs to the header whose ID it carries. Nothing here declares a relation or key, so
 * the link lives only in matching values. Both ID columns are unboxed as int and must hold int
 * values before they are read.
 */
using System.Data;

namespace SelsaRo.U8.WELNOREN.DTF.DataSchema
{
    /// <summary>
    /// Typed DataSet of imported part production lines: a Header per part and its Body lines (work centers), linked by ID.
    /// </summary>
    public class PartProLineDS : DataSet
    {
        public PartProLineDS()
        {
            DataSetName = "PartProLineDS";
            Tables.Add(new HeaderDataTable());
            Tables.Add(new BodyDataTable());
        }

        public HeaderDataTable Header
        {
            // Returns null when no table is named "Header", because DataTableCollection yields
            // null for an unknown name.
            get { return (HeaderDataTable)Tables["Header"]; }
        }

        public BodyDataTable Body
        {
            get { return (BodyDataTable)Tables["Body"]; }
        }

        public class HeaderDataTable : DTFDataTable<HeaderRow>
        {
            /// <summary>
            /// ID is the only int column. InvFree_1 through InvFree_10 each get a typed property,
            /// but only InvCode and AuxUnitCode get a null test.
            /// </summary>
            public HeaderDataTable()
                : base("Header", "ID:int", "InvCode", "InvFree_1", "InvFree_2", "InvFree_3", "InvFree_4", "InvFree_5", "InvFree_6", "InvFree_7", "InvFree_8", "InvFree_9", "InvFree_10", "AuxUnitCode")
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
                // (int) unboxing throws InvalidCastException for DBNull or for any boxed type
                // other than int, such as a string "5".
                get { return (int)this["ID"]; }
                set { this["ID"] = value; }
            }

            public string InvCode
            {
                get { return (string)this["InvCode"]; }
                set { this["InvCode"] = value; }
            }

            public bool IsInvCodeNull()
            {
                return IsNull("InvCode");
            }

            /// <summary>
            /// The InvFree getters have no null companion, so reading one from an empty field
            /// throws InvalidCastException.
            /// </summary>
            public string InvFree_1
            {
                get { return (string)this["InvFree_1"]; }
                set { this["InvFree_1"] = value; }
            }

            public string InvFree_2
            {
                get { return (string)this["InvFree_2"]; }
                set { this["InvFree_2"] = value; }
            }

            public string InvFree_3
            {
                get { return (string)this["InvFree_3"]; }
                set { this["InvFree_3"] = value; }
            }

            public string InvFree_4
            {
                get { return (string)this["InvFree_4"]; }
                set { this["InvFree_4"] = value; }
            }

            public string InvFree_5
            {
                get { return (string)this["InvFree_5"]; }
                set { this["InvFree_5"] = value; }
            }

            public string InvFree_6
            {
                get { return (string)this["InvFree_6"]; }
                set { this["InvFree_6"] = value; }
            }

            public string InvFree_7
            {
                get { return (string)this["InvFree_7"]; }
                set { this["InvFree_7"] = value; }
            }

            public string InvFree_8
            {
                get { return (string)this["InvFree_8"]; }
                set { this["InvFree_8"] = value; }
            }

            public string InvFree_9
            {
                get { return (string)this["InvFree_9"]; }
                set { this["InvFree_9"] = value; }
            }

            public string InvFree_10
            {
                get { return (string)this["InvFree_10"]; }
                set { this["InvFree_10"] = value; }
            }

            public string AuxUnitCode
            {
                get { return (string)this["AuxUnitCode"]; }
                set { this["AuxUnitCode"] = value; }
            }

            public bool IsAuxUnitCodeNull()
            {
                return IsNull("AuxUnitCode");
            }
        }

        public class BodyDataTable : DTFDataTable<BodyRow>
        {
            /// <summary>
            /// ID ties a body line to its header and DId tells the lines under the same header
            /// apart. No primary key on the pair is set here, so duplicates are accepted.
            /// </summary>
            public BodyDataTable()
                : base("Body", "ID:int", "DId:int", "WcCode", "Priority", "DailyQty", "AuxDailyQty", "IdentCode", "ChangeRate")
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

            public int DId
            {
                get { return (int)this["DId"]; }
                set { this["DId"] = value; }
            }

            public string WcCode
            {
                get { return (string)this["WcCode"]; }
                set { this["WcCode"] = value; }
            }

            /// <summary>
            /// Priority is a string, so ordering by it is textual and puts "10" before "9".
            /// </summary>
            public string Priority
            {
                get { return (string)this["Priority"]; }
                set { this["Priority"] = value; }
            }

            /// <summary>
            /// DailyQty, AuxDailyQty, IdentCode and ChangeRate each have a null test. Check it
            /// before reading, since the getter throws on DBNull.
            /// </summary>
            public string DailyQty
            {
                get { return (string)this["DailyQty"]; }
                set { this["DailyQty"] = value; }
            }

            public bool IsDailyQtyNull()
            {
                return IsNull("DailyQty");
            }

            public string AuxDailyQty
            {
                get { return (string)this["AuxDailyQty"]; }
                set { this["AuxDailyQty"] = value; }
            }

            public bool IsAuxDailyQtyNull()
            {
                return IsNull("AuxDailyQty");
            }

            public string IdentCode
            {
                get { return (string)this["IdentCode"]; }
                set { this["IdentCode"] = value; }
            }

            public bool IsIdentCodeNull()
            {
                return IsNull("IdentCode");
            }

            public string ChangeRate
            {
                get { return (string)this["ChangeRate"]; }
                set { this["ChangeRate"] = value; }
            }

            public bool IsChangeRateNull()
            {
                return IsNull("ChangeRate");
            }
        }
    }
}

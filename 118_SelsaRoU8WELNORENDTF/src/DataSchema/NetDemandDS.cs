/*
 * Declares a typed DataSet of two tables, Header and Body, with row classes whose properties read
 * and write fields through the DataRow string indexer. Each table passes its name and column specs
 * to the DTFDataTable base. Only the ProjectId columns carry ':int', which matches the int casts
 * in both row classes, and every other accessor casts to string. Most Body fields come with an
 * IsXNull check, which callers should use before reading, because a field holding DBNull makes the
 * string cast throw. No relation is declared between the tables, so matching Body lines to a
 * Header means comparing ProjectId values.
 */
using System.Data;

namespace SelsaRo.U8.WELNOREN.DTF.DataSchema
{
    /// <summary>
    /// Typed DataSet of imported net demands: a Header per plan project and its Body lines, linked by ProjectId.
    /// </summary>
    public class NetDemandDS : DataSet
    {
        /// <summary>
        /// Adds Header before Body, so Header sits at index 0. No DataRelation is declared, so this
        /// DataSet accepts a Body row whose ProjectId matches no Header.
        /// </summary>
        public NetDemandDS()
        {
            DataSetName = "NetDemandDS";
            Tables.Add(new HeaderDataTable());
            Tables.Add(new BodyDataTable());
        }

        /// <summary>
        /// Resolved by name on every call. A null result means no table called Header is present.
        /// </summary>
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
            /// Header holds two columns: ProjectId, marked ':int', and PlanCode, a plain name that
            /// HeaderRow reads as a string.
            /// </summary>
            public HeaderDataTable()
                : base("Header", "ProjectId:int", "PlanCode")
            {
            }
        }

        public class HeaderRow : DataRow
        {
            /// <summary>
            /// Takes the DataRowBuilder that DataTable supplies when it builds a row. The
            /// constructor is internal, so code outside this assembly cannot create rows with new
            /// and must get them from the table.
            /// </summary>
            internal HeaderRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            /// <summary>
            /// Unboxes the field to int. A DBNull value throws InvalidCastException, and HeaderRow
            /// offers no IsProjectIdNull check, so the column must be filled before this property
            /// is read.
            /// </summary>
            public int ProjectId
            {
                get { return (int)this["ProjectId"]; }
                set { this["ProjectId"] = value; }
            }

            /// <summary>
            /// Casts the field to string. A DBNull PlanCode throws, and this row class has no null
            /// check for the field.
            /// </summary>
            public string PlanCode
            {
                get { return (string)this["PlanCode"]; }
                set { this["PlanCode"] = value; }
            }
        }

        public class BodyDataTable : DTFDataTable<BodyRow>
        {
            /// <summary>
            /// Body declares 41 column specs: ProjectId as ':int' and 40 plain names. BodyRow has
            /// typed properties only up to Status, so Define_22 to Define_37 are reached through
            /// the row indexer, as in row["Define_22"].
            /// </summary>
            public BodyDataTable()
                : base("Body", "ProjectId:int", "InvCode", "InvFree_1", "InvFree_2", "InvFree_3", "InvFree_4", "InvFree_5", "InvFree_6", "InvFree_7", "InvFree_8", "InvFree_9", "InvFree_10", "EngineerFigNo", "SoType", "SoCode", "SoSeq", "DueDate", "StartDate", "PlanQty", "DemandCode", "SupplyingPCode", "SupplyingRCode", "ProcQty", "SupplyType", "Status", "Define_22", "Define_23", "Define_24", "Define_25", "Define_26", "Define_27", "Define_28", "Define_29", "Define_30", "Define_31", "Define_32", "Define_33", "Define_34", "Define_35", "Define_36", "Define_37")
            {
            }
        }

        public class BodyRow : DataRow
        {
            internal BodyRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            /// <summary>
            /// ProjectId is the value a Body line shares with its Header. Like the Header's
            /// ProjectId, it has no null check and throws if read while it holds DBNull.
            /// </summary>
            public int ProjectId
            {
                get { return (int)this["ProjectId"]; }
                set { this["ProjectId"] = value; }
            }

            /// <summary>
            /// Each string property casts the stored object, so reading a field that holds DBNull
            /// throws InvalidCastException. IsInvCodeNull lets a caller test first.
            /// </summary>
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
            /// InvFree_1 to InvFree_10 and EngineerFigNo have no IsXNull partner. A caller that may
            /// meet an empty field should call the row's own IsNull with the column name.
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

            public string EngineerFigNo
            {
                get { return (string)this["EngineerFigNo"]; }
                set { this["EngineerFigNo"] = value; }
            }

            /// <summary>
            /// From SoType through Status, every property is paired with an IsXNull method that
            /// calls DataRow.IsNull for the same column name.
            /// </summary>
            public string SoType
            {
                get { return (string)this["SoType"]; }
                set { this["SoType"] = value; }
            }

            public bool IsSoTypeNull()
            {
                return IsNull("SoType");
            }

            public string SoCode
            {
                get { return (string)this["SoCode"]; }
                set { this["SoCode"] = value; }
            }

            public bool IsSoCodeNull()
            {
                return IsNull("SoCode");
            }

            public string SoSeq
            {
                get { return (string)this["SoSeq"]; }
                set { this["SoSeq"] = value; }
            }

            public bool IsSoSeqNull()
            {
                return IsNull("SoSeq");
            }

            /// <summary>
            /// DueDate and StartDate are stored and returned as strings, so turning them into dates
            /// is left to callers.
            /// </summary>
            public string DueDate
            {
                get { return (string)this["DueDate"]; }
                set { this["DueDate"] = value; }
            }

            public bool IsDueDateNull()
            {
                return IsNull("DueDate");
            }

            public string StartDate
            {
                get { return (string)this["StartDate"]; }
                set { this["StartDate"] = value; }
            }

            public bool IsStartDateNull()
            {
                return IsNull("StartDate");
            }

            /// <summary>
            /// PlanQty and ProcQty are strings as well, so any arithmetic on them needs parsing by
            /// the caller.
            /// </summary>
            public string PlanQty
            {
                get { return (string)this["PlanQty"]; }
                set { this["PlanQty"] = value; }
            }

            public bool IsPlanQtyNull()
            {
                return IsNull("PlanQty");
            }

            public string DemandCode
            {
                get { return (string)this["DemandCode"]; }
                set { this["DemandCode"] = value; }
            }

            public bool IsDemandCodeNull()
            {
                return IsNull("DemandCode");
            }

            public string SupplyingPCode
            {
                get { return (string)this["SupplyingPCode"]; }
                set { this["SupplyingPCode"] = value; }
            }

            public bool IsSupplyingPCodeNull()
            {
                return IsNull("SupplyingPCode");
            }

            public string SupplyingRCode
            {
                get { return (string)this["SupplyingRCode"]; }
                set { this["SupplyingRCode"] = value; }
            }

            public bool IsSupplyingRCodeNull()
            {
                return IsNull("SupplyingRCode");
            }

            public string ProcQty
            {
                get { return (string)this["ProcQty"]; }
                set { this["ProcQty"] = value; }
            }

            public bool IsProcQtyNull()
            {
                return IsNull("ProcQty");
            }

            public string SupplyType
            {
                get { return (string)this["SupplyType"]; }
                set { this["SupplyType"] = value; }
            }

            public bool IsSupplyTypeNull()
            {
                return IsNull("SupplyType");
            }

            public string Status
            {
                get { return (string)this["Status"]; }
                set { this["Status"] = value; }
            }

            public bool IsStatusNull()
            {
                return IsNull("Status");
            }
        }
    }
}

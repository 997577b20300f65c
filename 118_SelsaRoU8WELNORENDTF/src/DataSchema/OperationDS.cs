/*
 * Holds imported standard operations in one DataSet made of three tables, added by the constructor
 * in this order: OperationDetail, OperationInsp and OperationRes. An OperationDetail row carries
 * an OperationId, which OperationRes rows repeat to attach resources to it. It also carries an
 * OperationInspId, which matches the first column of an OperationInsp row. The constructor adds no
 * DataRelation or constraint, so callers must match rows on these values themselves. Properties
 * are strings except OperationId (in both tables that have it), OperationResId and SortSeq, which
 * are unboxed as int.
 */
using System.Data;

namespace SelsaRo.U8.WELNOREN.DTF.DataSchema
{
    /// <summary>
    /// Typed DataSet of imported standard operations: an OperationDetail row per operation, its inspection (OperationInsp, by OperationInspId) and its resources (OperationRes, by OperationId).
    /// </summary>
    public class OperationDS : DataSet
    {
        public OperationDS()
        {
            DataSetName = "OperationDS";
            // The typed properties below look tables up by name, not by position, so the order of
            // these Add calls does not matter to them.
            Tables.Add(new OperationDetailDataTable());
            Tables.Add(new OperationInspDataTable());
            Tables.Add(new OperationResDataTable());
        }

        public OperationDetailDataTable OperationDetail
        {
            // Returns null if no table is named "OperationDetail", since DataTableCollection
            // yields null for an unknown name.
            get { return (OperationDetailDataTable)Tables["OperationDetail"]; }
        }

        public OperationInspDataTable OperationInsp
        {
            get { return (OperationInspDataTable)Tables["OperationInsp"]; }
        }

        public OperationResDataTable OperationRes
        {
            get { return (OperationResDataTable)Tables["OperationRes"]; }
        }

        public class OperationDetailDataTable : DTFDataTable<OperationDetailRow>
        {
            /// <summary>
            /// "OperationId:int" is the one column here with a type suffix, and the row reads it as
            /// int. Define_22 through Define_37 have no typed property on OperationDetailRow and
            /// are reached only through the string indexer.
            /// </summary>
            public OperationDetailDataTable()
                : base("OperationDetail", "OperationId:int", "OperationInspId", "OpCode", "Description", "WcCode", "IsSub", "SVendorCode", "IsRltOption", "Remark", "DeliveryDays", "BFFlag", "FeeFlag", "PlanSubFlag", "ReportFlag", "Define_22", "Define_23", "Define_24", "Define_25", "Define_26", "Define_27", "Define_28", "Define_29", "Define_30", "Define_31", "Define_32", "Define_33", "Define_34", "Define_35", "Define_36", "Define_37")
            {
            }
        }

        /// <summary>
        /// Getters cast directly, so reading a DBNull field throws InvalidCastException. Remark is
        /// the only field of this row with a null test.
        /// </summary>
        public class OperationDetailRow : DataRow
        {
            internal OperationDetailRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public int OperationId
            {
                // Unboxing with (int) needs a boxed int exactly. A field holding the string "12",
                // a long, or DBNull throws InvalidCastException instead of returning 12.
                get { return (int)this["OperationId"]; }
                set { this["OperationId"] = value; }
            }

            public string OperationInspId
            {
                // This value is matched against OperationInspRow.OperationInspId as text, so "01"
                // and "1" count as different keys.
                get { return (string)this["OperationInspId"]; }
                set { this["OperationInspId"] = value; }
            }

            public string OpCode
            {
                get { return (string)this["OpCode"]; }
                set { this["OpCode"] = value; }
            }

            public string Description
            {
                get { return (string)this["Description"]; }
                set { this["Description"] = value; }
            }

            public string WcCode
            {
                get { return (string)this["WcCode"]; }
                set { this["WcCode"] = value; }
            }

            /// <summary>
            /// IsSub and IsRltOption are flags kept as strings. No conversion to bool happens here,
            /// so callers compare the raw text.
            /// </summary>
            public string IsSub
            {
                get { return (string)this["IsSub"]; }
                set { this["IsSub"] = value; }
            }

            public string SVendorCode
            {
                get { return (string)this["SVendorCode"]; }
                set { this["SVendorCode"] = value; }
            }

            public string IsRltOption
            {
                get { return (string)this["IsRltOption"]; }
                set { this["IsRltOption"] = value; }
            }

            public string Remark
            {
                get { return (string)this["Remark"]; }
                set { this["Remark"] = value; }
            }

            public bool IsRemarkNull()
            {
                // Call this before reading Remark, because the getter throws on an empty field.
                return IsNull("Remark");
            }

            public string DeliveryDays
            {
                get { return (string)this["DeliveryDays"]; }
                set { this["DeliveryDays"] = value; }
            }

            public string BFFlag
            {
                get { return (string)this["BFFlag"]; }
                set { this["BFFlag"] = value; }
            }

            public string FeeFlag
            {
                get { return (string)this["FeeFlag"]; }
                set { this["FeeFlag"] = value; }
            }

            public string PlanSubFlag
            {
                get { return (string)this["PlanSubFlag"]; }
                set { this["PlanSubFlag"] = value; }
            }

            public string ReportFlag
            {
                get { return (string)this["ReportFlag"]; }
                set { this["ReportFlag"] = value; }
            }
        }

        public class OperationInspDataTable : DTFDataTable<OperationInspRow>
        {
            /// <summary>
            /// OperationInspId comes first and links the row back to OperationDetail. No primary
            /// key is set, so duplicate ids are not rejected here.
            /// </summary>
            public OperationInspDataTable()
                : base("OperationInsp", "OperationInspId", "QTMethod", "DtMethod", "DtRate", "DtNum", "DtStyle", "ProjectCode", "QtLevel", "AqlVal", "ItestRule", "OpTransType", "CruleCode")
            {
            }
        }

        /// <summary>
        /// All twelve properties cast straight to string and none has an IsXNull companion, so
        /// every read assumes the field holds a string.
        /// </summary>
        public class OperationInspRow : DataRow
        {
            internal OperationInspRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public string OperationInspId
            {
                get { return (string)this["OperationInspId"]; }
                set { this["OperationInspId"] = value; }
            }

            public string QTMethod
            {
                get { return (string)this["QTMethod"]; }
                set { this["QTMethod"] = value; }
            }

            public string DtMethod
            {
                get { return (string)this["DtMethod"]; }
                set { this["DtMethod"] = value; }
            }

            public string DtRate
            {
                get { return (string)this["DtRate"]; }
                set { this["DtRate"] = value; }
            }

            public string DtNum
            {
                get { return (string)this["DtNum"]; }
                set { this["DtNum"] = value; }
            }

            public string DtStyle
            {
                get { return (string)this["DtStyle"]; }
                set { this["DtStyle"] = value; }
            }

            public string ProjectCode
            {
                get { return (string)this["ProjectCode"]; }
                set { this["ProjectCode"] = value; }
            }

            public string QtLevel
            {
                get { return (string)this["QtLevel"]; }
                set { this["QtLevel"] = value; }
            }

            public string AqlVal
            {
                get { return (string)this["AqlVal"]; }
                set { this["AqlVal"] = value; }
            }

            public string ItestRule
            {
                get { return (string)this["ItestRule"]; }
                set { this["ItestRule"] = value; }
            }

            public string OpTransType
            {
                get { return (string)this["OpTransType"]; }
                set { this["OpTransType"] = value; }
            }

            public string CruleCode
            {
                get { return (string)this["CruleCode"]; }
                set { this["CruleCode"] = value; }
            }
        }

        public class OperationResDataTable : DTFDataTable<OperationResRow>
        {
            /// <summary>
            /// OperationId, OperationResId and SortSeq carry the ":int" suffix, and the row unboxes
            /// exactly these three as int. The rest are read as strings.
            /// </summary>
            public OperationResDataTable()
                : base("OperationRes", "OperationId:int", "OperationResId:int", "SortSeq:int", "BaseType", "ResCode", "ResActivity", "BaseQtyN", "BaseQtyD", "PlanFlag", "ResQty", "EffRate", "FeeType")
            {
            }
        }

        public class OperationResRow : DataRow
        {
            internal OperationResRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public int OperationId
            {
                // Holds the same value as OperationDetailRow.OperationId, so one detail row can
                // own many resource rows. Nothing here enforces that a matching detail row exists.
                get { return (int)this["OperationId"]; }
                set { this["OperationId"] = value; }
            }

            public int OperationResId
            {
                get { return (int)this["OperationResId"]; }
                set { this["OperationResId"] = value; }
            }

            public int SortSeq
            {
                // Because SortSeq is an int, ordering by it is numeric, with 2 before 10, which
                // would not hold for a string column.
                get { return (int)this["SortSeq"]; }
                set { this["SortSeq"] = value; }
            }

            public string BaseType
            {
                get { return (string)this["BaseType"]; }
                set { this["BaseType"] = value; }
            }

            public string ResCode
            {
                get { return (string)this["ResCode"]; }
                set { this["ResCode"] = value; }
            }

            public string ResActivity
            {
                get { return (string)this["ResActivity"]; }
                set { this["ResActivity"] = value; }
            }

            /// <summary>
            /// BaseQtyN and BaseQtyD are both kept as text, so any arithmetic on them needs the
            /// caller to parse each value first.
            /// </summary>
            public string BaseQtyN
            {
                get { return (string)this["BaseQtyN"]; }
                set { this["BaseQtyN"] = value; }
            }

            public string BaseQtyD
            {
                get { return (string)this["BaseQtyD"]; }
                set { this["BaseQtyD"] = value; }
            }

            public string PlanFlag
            {
                get { return (string)this["PlanFlag"]; }
                set { this["PlanFlag"] = value; }
            }

            public string ResQty
            {
                get { return (string)this["ResQty"]; }
                set { this["ResQty"] = value; }
            }

            /// <summary>
            /// EffRate and ResQty are strings like the other numeric-looking resource fields, and
            /// there is no null test on this row, so an empty field throws on read.
            /// </summary>
            public string EffRate
            {
                get { return (string)this["EffRate"]; }
                set { this["EffRate"] = value; }
            }

            public string FeeType
            {
                get { return (string)this["FeeType"]; }
                set { this["FeeType"] = value; }
            }
        }
    }
}

/*
 * Holds imported operation transform records in memory as one DataSet with a single table,
 * OpTransform, whose rows expose each field as a string property. The constructor names the set
 * and adds the table, and the OpTransform property finds it again by the literal name
 * "OpTransform", the same name given first to the table's base constructor. Callers read and write
 * fields through OpTransformRow. For columns that can be empty they must call the matching IsXNull
 * method first, because every getter casts straight to string.
 */
using System.Data;

namespace SelsaRo.U8.WELNOREN.DTF.DataSchema
{
    /// <summary>
    /// Typed DataSet of imported operation transforms, one OpTransform row each.
    /// </summary>
    public class OpTransformDS : DataSet
    {
        public OpTransformDS()
        {
            // DataSetName is the name the DataSet uses for itself, for example as the root element
            // when it is written as XML.
            DataSetName = "OpTransformDS";
            Tables.Add(new OpTransformDataTable());
        }

        public OpTransformDataTable OpTransform
        {
            // DataTableCollection returns null for a name it does not hold, and casting null
            // yields null, so a mismatched table name makes this property return null instead of
            // throwing.
            get { return (OpTransformDataTable)Tables["OpTransform"]; }
        }

        public class OpTransformDataTable : DTFDataTable<OpTransformRow>
        {
            /// <summary>
            /// The first argument is the table name and the rest are the column names in order.
            /// Define_1 through Define_16 have no typed property on OpTransformRow and can be
            /// reached only through the string indexer.
            /// </summary>
            public OpTransformDataTable()
                : base("OpTransform", "DocCode", "DocDate", "TransformType", "MoCode", "MoSeq", "OpStatus", "OpSeq", "InOpSeq", "InAuxUnitCode", "InChangeRate", "MachiningQty", "QualifiedQty", "QcFlag", "DeclareQty", "RefusedQty", "ScrapQty", "QualifiedReasonCode", "RefusedReasonCode", "ScrapReasonCode", "ReasonCode", "Remark", "Define_1", "Define_2", "Define_3", "Define_4", "Define_5", "Define_6", "Define_7", "Define_8", "Define_9", "Define_10", "Define_11", "Define_12", "Define_13", "Define_14", "Define_15", "Define_16")
            {
            }
        }

        /// <summary>
        /// Each getter casts directly to string, which throws InvalidCastException when the field
        /// holds DBNull. DocCode, DocDate, TransformType, MoSeq, OpStatus, OpSeq, InOpSeq and
        /// QcFlag have no IsXNull method, so reading them assumes the field is set.
        /// </summary>
        public class OpTransformRow : DataRow
        {
            /// <summary>
            /// A DataRow can only be built from the DataRowBuilder its table supplies, so rows of
            /// this type come from the table's own row creation, not from outside code.
            /// </summary>
            internal OpTransformRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public string DocCode
            {
                get { return (string)this["DocCode"]; }
                // The setter stores the value as given. Nothing here trims, validates or converts
                // it.
                set { this["DocCode"] = value; }
            }

            public string DocDate
            {
                get { return (string)this["DocDate"]; }
                set { this["DocDate"] = value; }
            }

            public string TransformType
            {
                get { return (string)this["TransformType"]; }
                set { this["TransformType"] = value; }
            }

            public string MoCode
            {
                get { return (string)this["MoCode"]; }
                set { this["MoCode"] = value; }
            }

            public bool IsMoCodeNull()
            {
                // Returns true when the field holds DBNull. Use it as a guard, for example "if
                // (!row.IsMoCodeNull()) code = row.MoCode;", because reading MoCode from an empty
                // field throws.
                return IsNull("MoCode");
            }

            public string MoSeq
            {
                get { return (string)this["MoSeq"]; }
                set { this["MoSeq"] = value; }
            }

            public string OpStatus
            {
                get { return (string)this["OpStatus"]; }
                set { this["OpStatus"] = value; }
            }

            public string OpSeq
            {
                get { return (string)this["OpSeq"]; }
                set { this["OpSeq"] = value; }
            }

            public string InOpSeq
            {
                get { return (string)this["InOpSeq"]; }
                set { this["InOpSeq"] = value; }
            }

            public string InAuxUnitCode
            {
                get { return (string)this["InAuxUnitCode"]; }
                set { this["InAuxUnitCode"] = value; }
            }

            public bool IsInAuxUnitCodeNull()
            {
                return IsNull("InAuxUnitCode");
            }

            /// <summary>
            /// InChangeRate is kept as text like the quantity columns, so any caller that needs a
            /// number must parse it.
            /// </summary>
            public string InChangeRate
            {
                get { return (string)this["InChangeRate"]; }
                set { this["InChangeRate"] = value; }
            }

            public bool IsInChangeRateNull()
            {
                return IsNull("InChangeRate");
            }

            /// <summary>
            /// All quantity fields (MachiningQty, QualifiedQty, DeclareQty, RefusedQty, ScrapQty)
            /// are strings. Summing or comparing them as numbers needs parsing first, since "10"
            /// compares below "9" as text.
            /// </summary>
            public string MachiningQty
            {
                get { return (string)this["MachiningQty"]; }
                set { this["MachiningQty"] = value; }
            }

            public bool IsMachiningQtyNull()
            {
                return IsNull("MachiningQty");
            }

            public string QualifiedQty
            {
                get { return (string)this["QualifiedQty"]; }
                set { this["QualifiedQty"] = value; }
            }

            public bool IsQualifiedQtyNull()
            {
                return IsNull("QualifiedQty");
            }

            public string QcFlag
            {
                get { return (string)this["QcFlag"]; }
                set { this["QcFlag"] = value; }
            }

            public string DeclareQty
            {
                get { return (string)this["DeclareQty"]; }
                set { this["DeclareQty"] = value; }
            }

            public bool IsDeclareQtyNull()
            {
                return IsNull("DeclareQty");
            }

            public string RefusedQty
            {
                get { return (string)this["RefusedQty"]; }
                set { this["RefusedQty"] = value; }
            }

            public bool IsRefusedQtyNull()
            {
                return IsNull("RefusedQty");
            }

            public string ScrapQty
            {
                get { return (string)this["ScrapQty"]; }
                set { this["ScrapQty"] = value; }
            }

            public bool IsScrapQtyNull()
            {
                return IsNull("ScrapQty");
            }

            public string QualifiedReasonCode
            {
                get { return (string)this["QualifiedReasonCode"]; }
                set { this["QualifiedReasonCode"] = value; }
            }

            public bool IsQualifiedReasonCodeNull()
            {
                return IsNull("QualifiedReasonCode");
            }

            public string RefusedReasonCode
            {
                get { return (string)this["RefusedReasonCode"]; }
                set { this["RefusedReasonCode"] = value; }
            }

            public bool IsRefusedReasonCodeNull()
            {
                return IsNull("RefusedReasonCode");
            }

            public string ScrapReasonCode
            {
                get { return (string)this["ScrapReasonCode"]; }
                set { this["ScrapReasonCode"] = value; }
            }

            public bool IsScrapReasonCodeNull()
            {
                return IsNull("ScrapReasonCode");
            }

            /// <summary>
            /// ReasonCode stands beside the three reason codes specific to qualified, refused and
            /// scrap quantities. Each of the four has its own null test and can be empty on its
            /// own.
            /// </summary>
            public string ReasonCode
            {
                get { return (string)this["ReasonCode"]; }
                set { this["ReasonCode"] = value; }
            }

            public bool IsReasonCodeNull()
            {
                return IsNull("ReasonCode");
            }

            public string Remark
            {
                get { return (string)this["Remark"]; }
                set { this["Remark"] = value; }
            }

            public bool IsRemarkNull()
            {
                return IsNull("Remark");
            }
        }
    }
}

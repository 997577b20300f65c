/*
 * Holds imported forecasts as a typed DataSet with a Header table and a Body table. Both tables
 * rest on DTFDataTable, so "ForecastId:int" becomes an int column and every other spec becomes a
 * string column. HeaderRow and BodyRow wrap the row indexer with typed getters and setters, and
 * DTFDataTable creates them through their internal DataRowBuilder constructors. Header and Body
 * share the ForecastId column name, but no relation or key joins them here. A string getter whose
 * cell is DBNull throws, so the IsXNull checks must come first.
 */
using System.Data;

namespace SelsaRo.U8.WELNOREN.DTF.DataSchema
{
    /// <summary>
    /// Typed DataSet of imported forecasts: a Header per forecast and its Body lines, linked by ForecastId.
    /// </summary>
    public class ForecastDS : DataSet
    {
        /// <summary>
        /// Adds Header, then Body, so Tables[0] is Header and Tables[1] is Body. The properties
        /// below look the tables up by name instead.
        /// </summary>
        public ForecastDS()
        {
            DataSetName = "ForecastDS";
            Tables.Add(new HeaderDataTable());
            Tables.Add(new BodyDataTable());
        }

        /// <summary>
        /// Returns null if no table named Header is in Tables; the cast itself does not throw on
        /// null.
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
            /// ForecastId is the only int column in Header. FoCode, DocDate, MpsFlag, FVVersion,
            /// ReasonCode and Define_1 to Define_16 are strings, so DocDate stays as the imported
            /// text.
            /// </summary>
            public HeaderDataTable()
                : base("Header", "ForecastId:int", "FoCode", "DocDate", "MpsFlag", "FVVersion", "ReasonCode", "Define_1", "Define_2", "Define_3", "Define_4", "Define_5", "Define_6", "Define_7", "Define_8", "Define_9", "Define_10", "Define_11", "Define_12", "Define_13", "Define_14", "Define_15", "Define_16")
            {
            }
        }

        /// <summary>
        /// Typed properties cover ForecastId, FoCode, DocDate, MpsFlag, FVVersion and ReasonCode.
        /// The Define columns are read through the row's string indexer, for example
        /// this["Define_1"].
        /// </summary>
        public class HeaderRow : DataRow
        {
            /// <summary>
            /// The constructor is internal. DTFDataTable's NewRowFromBuilder reaches it by
            /// reflection with NonPublic in its binding flags. It must keep its single
            /// DataRowBuilder parameter, or row creation fails at run time.
            /// </summary>
            internal HeaderRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public int ForecastId
            {
                // Unboxes straight to int, so a DBNull cell throws InvalidCastException.
                // ForecastId has to be set on a row before it is read.
                get { return (int)this["ForecastId"]; }
                set { this["ForecastId"] = value; }
            }

            public string FoCode
            {
                // Casting DBNull to string throws InvalidCastException. Without a null check for
                // FoCode, a row whose FoCode was never set fails on this getter.
                get { return (string)this["FoCode"]; }
                set { this["FoCode"] = value; }
            }

            public string DocDate
            {
                get { return (string)this["DocDate"]; }
                set { this["DocDate"] = value; }
            }

            public string MpsFlag
            {
                get { return (string)this["MpsFlag"]; }
                set { this["MpsFlag"] = value; }
            }

            public string FVVersion
            {
                get { return (string)this["FVVersion"]; }
                set { this["FVVersion"] = value; }
            }

            public string ReasonCode
            {
                get { return (string)this["ReasonCode"]; }
                set { this["ReasonCode"] = value; }
            }

            /// <summary>
            /// IsNull is true for DBNull. A new row holds DBNull in ReasonCode until a value is
            /// set, because the column has no default. Call this before the ReasonCode getter.
            /// </summary>
            public bool IsReasonCodeNull()
            {
                return IsNull("ReasonCode");
            }
        }

        public class BodyDataTable : DTFDataTable<BodyRow>
        {
            /// <summary>
            /// Body has two int columns, ForecastId and ForecastDId; ForecastId uses the same name
            /// as in Header. Every other spec becomes a string column holding the imported text,
            /// including FQty, AuxFQty, ChangeRate, StartDate and EndDate.
            /// </summary>
            public BodyDataTable()
                : base("Body", "ForecastId:int", "ForecastDId:int", "InvCode", "InvFree_1", "InvFree_2", "InvFree_3", "InvFree_4", "InvFree_5", "InvFree_6", "InvFree_7", "InvFree_8", "InvFree_9", "InvFree_10", "EngineerFigNo", "StartDate", "EndDate", "FQty", "AuxFQty", "AvgType", "AuxUnitCode", "ChangeRate", "AvgRounded", "TBCode", "Remark", "DemandCode", "ActiveFlag", "Define_22", "Define_23", "Define_24", "Define_25", "Define_26", "Define_27", "Define_28", "Define_29", "Define_30", "Define_31", "Define_32", "Define_33", "Define_34", "Define_35", "Define_36", "Define_37")
            {
            }
        }

        /// <summary>
        /// BodyRow gives typed access to the columns up to ActiveFlag. Define_22 to Define_37 are
        /// reached through the row indexer by name.
        /// </summary>
        public class BodyRow : DataRow
        {
            /// <summary>
            /// Reached by DTFDataTable through reflection, like HeaderRow's constructor, so the
            /// internal DataRowBuilder signature must stay.
            /// </summary>
            internal BodyRow(DataRowBuilder rb)
                : base(rb)
            {
            }

            public int ForecastId
            {
                get { return (int)this["ForecastId"]; }
                set { this["ForecastId"] = value; }
            }

            public int ForecastDId
            {
                get { return (int)this["ForecastDId"]; }
                set { this["ForecastDId"] = value; }
            }

            public string InvCode
            {
                get { return (string)this["InvCode"]; }
                set { this["InvCode"] = value; }
            }

            /// <summary>
            /// InvCode may be DBNull on a body line; check it here before reading InvCode, whose
            /// cast would throw.
            /// </summary>
            public bool IsInvCodeNull()
            {
                return IsNull("InvCode");
            }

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
            /// StartDate has an IsNull companion below. EndDate and FQty have none, so their
            /// getters assume a value is already set.
            /// </summary>
            public string StartDate
            {
                get { return (string)this["StartDate"]; }
                set { this["StartDate"] = value; }
            }

            public bool IsStartDateNull()
            {
                return IsNull("StartDate");
            }

            public string EndDate
            {
                get { return (string)this["EndDate"]; }
                set { this["EndDate"] = value; }
            }

            /// <summary>
            /// FQty is text. Code that sums quantities must parse it, and the parsed value depends
            /// on the culture used, since "1,5" reads as 1.5 in some cultures and as 15 in others.
            /// </summary>
            public string FQty
            {
                get { return (string)this["FQty"]; }
                set { this["FQty"] = value; }
            }

            public string AuxFQty
            {
                get { return (string)this["AuxFQty"]; }
                set { this["AuxFQty"] = value; }
            }

            public bool IsAuxFQtyNull()
            {
                return IsNull("AuxFQty");
            }

            public string AvgType
            {
                get { return (string)this["AvgType"]; }
                set { this["AvgType"] = value; }
            }

            public bool IsAvgTypeNull()
            {
                return IsNull("AvgType");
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

            /// <summary>
            /// ChangeRate is also a string, so any arithmetic between it and AuxFQty needs both
            /// values parsed first.
            /// </summary>
            public string ChangeRate
            {
                get { return (string)this["ChangeRate"]; }
                set { this["ChangeRate"] = value; }
            }

            public bool IsChangeRateNull()
            {
                return IsNull("ChangeRate");
            }

            public string AvgRounded
            {
                get { return (string)this["AvgRounded"]; }
                set { this["AvgRounded"] = value; }
            }

            public bool IsAvgRoundedNull()
            {
                return IsNull("AvgRounded");
            }

            public string TBCode
            {
                get { return (string)this["TBCode"]; }
                set { this["TBCode"] = value; }
            }

            public bool IsTBCodeNull()
            {
                return IsNull("TBCode");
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

            public string DemandCode
            {
                get { return (string)this["DemandCode"]; }
                set { this["DemandCode"] = value; }
            }

            public bool IsDemandCodeNull()
            {
                return IsNull("DemandCode");
            }

            public string ActiveFlag
            {
                get { return (string)this["ActiveFlag"]; }
                set { this["ActiveFlag"] = value; }
            }

            /// <summary>
            /// Each IsXNull is a thin IsNull call by column name. The name must match the spec in
            /// BodyDataTable's constructor, or IsNull throws ArgumentException for an unknown
            /// column.
            /// </summary>
            public bool IsActiveFlagNull()
            {
                return IsNull("ActiveFlag");
            }
        }
    }
}

// The operations of an order line on the order management screen (SQLCMomQuery GetMO03005MoRoutingsData,
// table QueryResult).
using System;
using System.Data;

namespace SelsaRo.U8.WELNOREN.DOSchema.MO
{
    public partial class MO03005MoRoutingsDs
    {
        /// <summary>
        /// The one table of this set, created by __InitTables or picked back out of Tables after
        /// deserialization; QueryResult hands out this reference, so it must be the same instance
        /// that sits in Tables, or rows added through it would not belong to the set.
        /// </summary>
        private QueryResultDataTable __queryResult;

        /// <summary>
        /// Builds an empty set holding the QueryResult table with all its columns and no rows.
        /// </summary>
        public MO03005MoRoutingsDs()
        {
            __InitTables();
        }

        /// <summary>Binary form: the typed tables come back themselves; XML form: the data is read into new ones.</summary>
        protected MO03005MoRoutingsDs(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context, false)
        {
            // Which path runs depends on whether the base constructor restored any tables; no
            // restored tables means the typed table must be built before the stored data is read,
            // so that the values have typed columns to land in.
            if (Tables.Count == 0)
            {
                // Must come before GetSerializationData, since the typed QueryResult table and its
                // columns have to exist before the stored data is read into them.
                __InitTables();
                GetSerializationData(info, context);
            }
            else
            {
                // The name must match the "QueryResult" passed to the table's base constructor; a
                // missing name makes the lookup return null and leaves the field null, and a
                // restored table of another type makes the cast throw InvalidCastException.
                __queryResult = (QueryResultDataTable)Tables["QueryResult"];
            }
        }

        /// <summary>
        /// Called once per instance; a second call would add another table named "QueryResult" and
        /// make Tables.Add throw DuplicateNameException.
        /// </summary>
        private void __InitTables()
        {
            // Used as the root element name when the set is written to or read from XML.
            DataSetName = "MO03005MoRoutingsDs";
            __queryResult = new QueryResultDataTable();
            Tables.Add(__queryResult);
        }

        /// <summary>
        /// Read-only, so callers add, read and remove rows but cannot swap the table itself.
        /// </summary>
        public QueryResultDataTable QueryResult
        {
            get { return __queryResult; }
        }

        /// <summary>
        /// DataTable already implements ISerializable, so binary deserialization comes through the
        /// protected constructor below rather than the column-building one.
        /// </summary>
        [Serializable]
        public class QueryResultDataTable : DataTable, System.Collections.IEnumerable
        {
            /// <summary>
            /// Defines 28 columns in a fixed order, which is also the order of values in each row's
            /// ItemArray. None of them sets AllowDBNull or a default, so a fresh row holds DBNull
            /// in every field.
            /// </summary>
            public QueryResultDataTable()
                : base("QueryResult")
            {
                Columns.Add("MoId", typeof(int));
                Columns.Add("MoDId", typeof(int));
                Columns.Add("MoRoutingId", typeof(int));
                Columns.Add("DSortSeq", typeof(int));
                Columns.Add("MoRoutingDId", typeof(int));
                Columns.Add("DOpSeq", typeof(string));
                Columns.Add("DOpDesc", typeof(string));
                Columns.Add("DWcCode", typeof(string));
                Columns.Add("DWcDesc", typeof(string));
                Columns.Add("DSubFlag", typeof(bool));
                Columns.Add("DVendorCode", typeof(string));
                Columns.Add("DVendorName", typeof(string));
                Columns.Add("DVendorShortName", typeof(string));
                Columns.Add("DReportPoint", typeof(bool));
                Columns.Add("DAuxUnitName", typeof(string));
                Columns.Add("DChangeRate", typeof(decimal));
                Columns.Add("DAuxQty", typeof(decimal));
                Columns.Add("DStartDate", typeof(DateTime));
                Columns.Add("DDueDate", typeof(DateTime));
                Columns.Add("DMachiningQty", typeof(decimal));
                Columns.Add("DDeclareQty", typeof(decimal));
                Columns.Add("DQualifiedQty", typeof(decimal));
                Columns.Add("DRefusedQty", typeof(decimal));
                Columns.Add("DScrapQty", typeof(decimal));
                Columns.Add("DFinishQty", typeof(decimal));
                Columns.Add("DTotRefusedQty", typeof(decimal));
                Columns.Add("DTotScrapQty", typeof(decimal));
                Columns.Add("DUnFinishQty", typeof(decimal));
                // Making MoRoutingDId the key makes that column unique and non-null, so Rows.Find
                // can look up an operation by its id, and a row whose id is null or repeats one
                // already in the table is refused.
                PrimaryKey = new DataColumn[] { Columns["MoRoutingDId"] };
            }

            /// <summary>
            /// The base constructor restores the columns, key and rows from the stream; the body
            /// adds no columns, so the schema is not built twice.
            /// </summary>
            protected QueryResultDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
            }

            /// <summary>
            /// Counts every entry in Rows, including rows marked deleted but not yet accepted; 0
            /// for an empty table.
            /// </summary>
            public int Count
            {
                get { return Rows.Count; }
            }

            /// <summary>
            /// Yields the table's rows, each a QueryResultRow because of NewRowFromBuilder, so
            /// foreach can declare the loop variable as QueryResultRow; reading a field of a
            /// deleted, not yet accepted row throws DeletedRowInaccessibleException.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return Rows.GetEnumerator();
            }

            /// <summary>
            /// Index is the position in Rows, not the MoRoutingDId value; a position outside 0 to
            /// Count-1 throws IndexOutOfRangeException.
            /// </summary>
            public QueryResultRow this[int index]
            {
                get { return (QueryResultRow)Rows[index]; }
            }

            /// <summary>
            /// The row is detached and every field is DBNull; MoRoutingDId must be set before
            /// AddQueryResultRow, or the key check refuses it.
            /// </summary>
            public QueryResultRow NewQueryResultRow()
            {
                return (QueryResultRow)NewRow();
            }

            /// <summary>
            /// Adding a row whose MoRoutingDId is null or already present throws, and so does
            /// adding a row that belongs to another table.
            /// </summary>
            public void AddQueryResultRow(QueryResultRow row)
            {
                Rows.Add(row);
            }

            /// <summary>
            /// Tells the table that its rows are QueryResultRow, which the casts in the indexer and
            /// NewQueryResultRow rely on.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(QueryResultRow);
            }

            /// <summary>
            /// Each row the table creates, whether by NewRow, by Load or while being deserialized,
            /// is built here as a QueryResultRow.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new QueryResultRow(builder);
            }
        }

        /// <summary>
        /// Gives each column a typed property plus IsXNull and SetXNull; the getters cast the raw
        /// value, so reading a DBNull field throws InvalidCastException, and callers must check
        /// IsXNull first.
        /// </summary>
        public class QueryResultRow : DataRow, IMO03005DetailRow
        {
            /// <summary>
            /// Internal, so rows are created only through the table's NewRow path and never stand
            /// alone.
            /// </summary>
            internal QueryResultRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public int MoId
            {
                // On a fresh row from NewQueryResultRow this cast throws, because the field is
                // still DBNull; for example, IsMoIdNull returns true until MoId is set to 5.
                get { return (int)this["MoId"]; }
                set { this["MoId"] = value; }
            }

            public bool IsMoIdNull()
            {
                return IsNull("MoId");
            }

            public void SetMoIdNull()
            {
                // Clears the field to DBNull, after which the getter throws until a value is set
                // again.
                this["MoId"] = DBNull.Value;
            }

            public int MoDId
            {
                get { return (int)this["MoDId"]; }
                set { this["MoDId"] = value; }
            }

            public bool IsMoDIdNull()
            {
                return IsNull("MoDId");
            }

            public void SetMoDIdNull()
            {
                this["MoDId"] = DBNull.Value;
            }

            public int MoRoutingId
            {
                get { return (int)this["MoRoutingId"]; }
                set { this["MoRoutingId"] = value; }
            }

            public bool IsMoRoutingIdNull()
            {
                return IsNull("MoRoutingId");
            }

            public void SetMoRoutingIdNull()
            {
                this["MoRoutingId"] = DBNull.Value;
            }

            public int DSortSeq
            {
                get { return (int)this["DSortSeq"]; }
                set { this["DSortSeq"] = value; }
            }

            public bool IsDSortSeqNull()
            {
                return IsNull("DSortSeq");
            }

            public void SetDSortSeqNull()
            {
                this["DSortSeq"] = DBNull.Value;
            }

            public int MoRoutingDId
            {
                // The table's key; two rows with the same value cannot be in the table at once.
                get { return (int)this["MoRoutingDId"]; }
                set { this["MoRoutingDId"] = value; }
            }

            public bool IsMoRoutingDIdNull()
            {
                return IsNull("MoRoutingDId");
            }

            public void SetMoRoutingDIdNull()
            {
                // The key column does not allow DBNull, so this call on a row already in the table
                // throws NoNullAllowedException.
                this["MoRoutingDId"] = DBNull.Value;
            }

            public string DOpSeq
            {
                // The column is typed string, but a DBNull field still makes this cast throw
                // rather than return null.
                get { return (string)this["DOpSeq"]; }
                set { this["DOpSeq"] = value; }
            }

            public bool IsDOpSeqNull()
            {
                return IsNull("DOpSeq");
            }

            public void SetDOpSeqNull()
            {
                this["DOpSeq"] = DBNull.Value;
            }

            public string DOpDesc
            {
                get { return (string)this["DOpDesc"]; }
                set { this["DOpDesc"] = value; }
            }

            public bool IsDOpDescNull()
            {
                return IsNull("DOpDesc");
            }

            public void SetDOpDescNull()
            {
                this["DOpDesc"] = DBNull.Value;
            }

            public string DWcCode
            {
                get { return (string)this["DWcCode"]; }
                set { this["DWcCode"] = value; }
            }

            public bool IsDWcCodeNull()
            {
                return IsNull("DWcCode");
            }

            public void SetDWcCodeNull()
            {
                this["DWcCode"] = DBNull.Value;
            }

            public string DWcDesc
            {
                get { return (string)this["DWcDesc"]; }
                set { this["DWcDesc"] = value; }
            }

            public bool IsDWcDescNull()
            {
                return IsNull("DWcDesc");
            }

            public void SetDWcDescNull()
            {
                this["DWcDesc"] = DBNull.Value;
            }

            public bool DSubFlag
            {
                // A DBNull flag throws here instead of reading as false, so "not set" and "false"
                // stay distinct.
                get { return (bool)this["DSubFlag"]; }
                set { this["DSubFlag"] = value; }
            }

            public bool IsDSubFlagNull()
            {
                return IsNull("DSubFlag");
            }

            public void SetDSubFlagNull()
            {
                this["DSubFlag"] = DBNull.Value;
            }

            public string DVendorCode
            {
                get { return (string)this["DVendorCode"]; }
                set { this["DVendorCode"] = value; }
            }

            public bool IsDVendorCodeNull()
            {
                return IsNull("DVendorCode");
            }

            public void SetDVendorCodeNull()
            {
                this["DVendorCode"] = DBNull.Value;
            }

            public string DVendorName
            {
                get { return (string)this["DVendorName"]; }
                set { this["DVendorName"] = value; }
            }

            public bool IsDVendorNameNull()
            {
                return IsNull("DVendorName");
            }

            public void SetDVendorNameNull()
            {
                this["DVendorName"] = DBNull.Value;
            }

            public string DVendorShortName
            {
                get { return (string)this["DVendorShortName"]; }
                set { this["DVendorShortName"] = value; }
            }

            public bool IsDVendorShortNameNull()
            {
                return IsNull("DVendorShortName");
            }

            public void SetDVendorShortNameNull()
            {
                this["DVendorShortName"] = DBNull.Value;
            }

            public bool DReportPoint
            {
                // Like DSubFlag, this needs IsDReportPointNull checked first when the query may
                // leave the value empty.
                get { return (bool)this["DReportPoint"]; }
                set { this["DReportPoint"] = value; }
            }

            public bool IsDReportPointNull()
            {
                return IsNull("DReportPoint");
            }

            public void SetDReportPointNull()
            {
                this["DReportPoint"] = DBNull.Value;
            }

            public string DAuxUnitName
            {
                get { return (string)this["DAuxUnitName"]; }
                set { this["DAuxUnitName"] = value; }
            }

            public bool IsDAuxUnitNameNull()
            {
                return IsNull("DAuxUnitName");
            }

            public void SetDAuxUnitNameNull()
            {
                this["DAuxUnitName"] = DBNull.Value;
            }

            public decimal DChangeRate
            {
                // Decimal columns keep the exact value, so no rounding happens between the query
                // result and this getter.
                get { return (decimal)this["DChangeRate"]; }
                set { this["DChangeRate"] = value; }
            }

            public bool IsDChangeRateNull()
            {
                return IsNull("DChangeRate");
            }

            public void SetDChangeRateNull()
            {
                this["DChangeRate"] = DBNull.Value;
            }

            public decimal DAuxQty
            {
                get { return (decimal)this["DAuxQty"]; }
                set { this["DAuxQty"] = value; }
            }

            public bool IsDAuxQtyNull()
            {
                return IsNull("DAuxQty");
            }

            public void SetDAuxQtyNull()
            {
                this["DAuxQty"] = DBNull.Value;
            }

            public DateTime DStartDate
            {
                // Returns the stored DateTime unchanged; a DBNull date throws rather than yielding
                // DateTime.MinValue.
                get { return (DateTime)this["DStartDate"]; }
                set { this["DStartDate"] = value; }
            }

            public bool IsDStartDateNull()
            {
                return IsNull("DStartDate");
            }

            public void SetDStartDateNull()
            {
                this["DStartDate"] = DBNull.Value;
            }

            public DateTime DDueDate
            {
                // Like DStartDate, this throws on a DBNull field, so rows with an unscheduled
                // operation need IsDDueDateNull checked first.
                get { return (DateTime)this["DDueDate"]; }
                set { this["DDueDate"] = value; }
            }

            public bool IsDDueDateNull()
            {
                return IsNull("DDueDate");
            }

            public void SetDDueDateNull()
            {
                this["DDueDate"] = DBNull.Value;
            }

            public decimal DMachiningQty
            {
                // This and the quantity columns below are plain stored values; the row computes
                // none of them from another field.
                get { return (decimal)this["DMachiningQty"]; }
                set { this["DMachiningQty"] = value; }
            }

            public bool IsDMachiningQtyNull()
            {
                return IsNull("DMachiningQty");
            }

            public void SetDMachiningQtyNull()
            {
                this["DMachiningQty"] = DBNull.Value;
            }

            public decimal DDeclareQty
            {
                get { return (decimal)this["DDeclareQty"]; }
                set { this["DDeclareQty"] = value; }
            }

            public bool IsDDeclareQtyNull()
            {
                return IsNull("DDeclareQty");
            }

            public void SetDDeclareQtyNull()
            {
                this["DDeclareQty"] = DBNull.Value;
            }

            public decimal DQualifiedQty
            {
                get { return (decimal)this["DQualifiedQty"]; }
                set { this["DQualifiedQty"] = value; }
            }

            public bool IsDQualifiedQtyNull()
            {
                return IsNull("DQualifiedQty");
            }

            public void SetDQualifiedQtyNull()
            {
                this["DQualifiedQty"] = DBNull.Value;
            }

            public decimal DRefusedQty
            {
                get { return (decimal)this["DRefusedQty"]; }
                set { this["DRefusedQty"] = value; }
            }

            public bool IsDRefusedQtyNull()
            {
                return IsNull("DRefusedQty");
            }

            public void SetDRefusedQtyNull()
            {
                this["DRefusedQty"] = DBNull.Value;
            }

            public decimal DScrapQty
            {
                get { return (decimal)this["DScrapQty"]; }
                set { this["DScrapQty"] = value; }
            }

            public bool IsDScrapQtyNull()
            {
                return IsNull("DScrapQty");
            }

            public void SetDScrapQtyNull()
            {
                this["DScrapQty"] = DBNull.Value;
            }

            public decimal DFinishQty
            {
                get { return (decimal)this["DFinishQty"]; }
                set { this["DFinishQty"] = value; }
            }

            public bool IsDFinishQtyNull()
            {
                return IsNull("DFinishQty");
            }

            public void SetDFinishQtyNull()
            {
                this["DFinishQty"] = DBNull.Value;
            }

            public decimal DTotRefusedQty
            {
                get { return (decimal)this["DTotRefusedQty"]; }
                set { this["DTotRefusedQty"] = value; }
            }

            public bool IsDTotRefusedQtyNull()
            {
                return IsNull("DTotRefusedQty");
            }

            public void SetDTotRefusedQtyNull()
            {
                this["DTotRefusedQty"] = DBNull.Value;
            }

            public decimal DTotScrapQty
            {
                get { return (decimal)this["DTotScrapQty"]; }
                set { this["DTotScrapQty"] = value; }
            }

            public bool IsDTotScrapQtyNull()
            {
                return IsNull("DTotScrapQty");
            }

            public void SetDTotScrapQtyNull()
            {
                this["DTotScrapQty"] = DBNull.Value;
            }

            public decimal DUnFinishQty
            {
                // Read straight from the column like the other quantities; nothing here derives it
                // from DFinishQty or the other totals.
                get { return (decimal)this["DUnFinishQty"]; }
                set { this["DUnFinishQty"] = value; }
            }

            public bool IsDUnFinishQtyNull()
            {
                return IsNull("DUnFinishQty");
            }

            public void SetDUnFinishQtyNull()
            {
                // Leaves the field DBNull, so DUnFinishQty throws until a value is set again.
                this["DUnFinishQty"] = DBNull.Value;
            }
        }
    }
}

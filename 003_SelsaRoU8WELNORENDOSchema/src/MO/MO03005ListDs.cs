// The order lines of the order management list (Usp_MO_GetMO03005QueryData, table QueryResult) with the columns
// the screen shows.
using System;
using System.Data;

namespace SelsaRo.U8.WELNOREN.DOSchema.MO
{
    public partial class MO03005ListDs
    {
        /// <summary>
        /// Typed handle on the QueryResult table in Tables. __InitTables sets it from the table it
        /// adds, and the binary branch of the serialization constructor rebinds it by name, so the
        /// QueryResult property can return it without a lookup.
        /// </summary>
        private QueryResultDataTable __queryResult;

        /// <summary>
        /// A new instance starts with the empty QueryResult table, its columns and its MoDId key
        /// already in place; no rows are loaded here.
        /// </summary>
        public MO03005ListDs()
        {
            __InitTables();
        }

        /// <summary>Binary form: the typed tables come back themselves; XML form: the data is read into new ones.</summary>
        protected MO03005ListDs(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context, false)
        {
            // Because the base call passes false, the XML form arrives here with no tables at all,
            // so the typed table has to be built before any serialized data is read; the binary
            // form goes to the else branch instead.
            if (Tables.Count == 0)
            {
                __InitTables();
                // Runs after __InitTables so that the serialized rows are read into the typed
                // QueryResult table and its declared columns.
                GetSerializationData(info, context);
            }
            else
            {
                // The binary form has already restored the QueryResultDataTable itself. The lookup
                // name has to match the one given to the table's base constructor, or the field
                // ends up null and so does the QueryResult property.
                __queryResult = (QueryResultDataTable)Tables["QueryResult"];
            }
        }

        private void __InitTables()
        {
            DataSetName = "MO03005ListDs";
            // The field is taken from the new object before it is added, so no name lookup is
            // needed to keep it in step with Tables.
            __queryResult = new QueryResultDataTable();
            Tables.Add(__queryResult);
        }

        public QueryResultDataTable QueryResult
        {
            // Returns the cached field, not a fresh Tables lookup, so it is right only while that
            // field matches what Tables holds.
            get { return __queryResult; }
        }

        [Serializable]
        public class QueryResultDataTable : DataTable, System.Collections.IEnumerable
        {
            /// <summary>
            /// Each column gets a fixed type, and values stored later must fit it: ids, codes of
            /// kind and versions are int, quantities and the rate are decimal, dates and times are
            /// DateTime, QcFlag is bool, and the rest are string.
            /// </summary>
            public QueryResultDataTable()
                : base("QueryResult")
            {
                // MoId and MoDId are both int, but only MoDId becomes the key below, so several
                // rows may share one MoId while each MoDId appears once.
                Columns.Add("MoId", typeof(int));
                Columns.Add("MoDId", typeof(int));
                Columns.Add("MoCode", typeof(string));
                Columns.Add("SortSeq", typeof(int));
                Columns.Add("PartId", typeof(int));
                Columns.Add("InvCode", typeof(string));
                Columns.Add("InvAddCode", typeof(string));
                Columns.Add("InvName", typeof(string));
                Columns.Add("InvStd", typeof(string));
                Columns.Add("UnitCode", typeof(string));
                Columns.Add("UnitName", typeof(string));
                Columns.Add("BasEngineerFigNo", typeof(string));
                Columns.Add("MoClass", typeof(int));
                Columns.Add("MotypeCode", typeof(string));
                Columns.Add("MotypeDesc", typeof(string));
                Columns.Add("Status", typeof(int));
                Columns.Add("ExeStatus", typeof(int));
                // Quantities are decimal, so a value such as 2.5 or 0.1 keeps its exact digits
                // rather than turning into a binary fraction as a double would.
                Columns.Add("Qty", typeof(decimal));
                Columns.Add("MrpQty", typeof(decimal));
                Columns.Add("AuxUnitCode", typeof(string));
                Columns.Add("AuxUnitName", typeof(string));
                Columns.Add("AuxQty", typeof(decimal));
                // ChangeRate sits with Qty, AuxQty and the unit columns, but nothing in this class
                // computes one from another; each is stored just as it is assigned.
                Columns.Add("ChangeRate", typeof(decimal));
                Columns.Add("MoLotCode", typeof(string));
                Columns.Add("StartDate", typeof(DateTime));
                Columns.Add("DueDate", typeof(DateTime));
                // mindate and maxdate keep their lower-case names, and the row accessors use the
                // same spelling, down to IsmindateNull and SetmaxdateNull.
                Columns.Add("mindate", typeof(DateTime));
                Columns.Add("maxdate", typeof(DateTime));
                Columns.Add("MDeptCode", typeof(string));
                Columns.Add("DeptName", typeof(string));
                Columns.Add("WcCode", typeof(string));
                Columns.Add("WcDesc", typeof(string));
                Columns.Add("WhCode", typeof(string));
                Columns.Add("WhName", typeof(string));
                Columns.Add("SoType", typeof(int));
                Columns.Add("SoCode", typeof(string));
                Columns.Add("SoSeq", typeof(int));
                Columns.Add("SoDId", typeof(int));
                Columns.Add("CustomCode", typeof(string));
                Columns.Add("CustomName", typeof(string));
                Columns.Add("QcFlag", typeof(bool));
                Columns.Add("ReasonCode", typeof(string));
                Columns.Add("ReasonDesc", typeof(string));
                Columns.Add("Remark", typeof(string));
                Columns.Add("DeclaredQty", typeof(decimal));
                Columns.Add("QualifiedInQty", typeof(decimal));
                Columns.Add("UnQualifiedInQty", typeof(decimal));
                Columns.Add("ScrapQty", typeof(decimal));
                Columns.Add("DisposeQty", typeof(decimal));
                Columns.Add("MinQty", typeof(decimal));
                Columns.Add("MaxQty", typeof(decimal));
                // The Bom and Routing groups each split into Type, Version, VersionDesc,
                // VersionDate, IdentCode and IdentDesc columns, so any one of them can be set or
                // left null without the others.
                Columns.Add("BomType", typeof(int));
                Columns.Add("BomVersion", typeof(int));
                Columns.Add("BomVersionDesc", typeof(string));
                Columns.Add("BomVersionDate", typeof(DateTime));
                Columns.Add("BomIdentCode", typeof(string));
                Columns.Add("BomIdentDesc", typeof(string));
                Columns.Add("RoutingType", typeof(int));
                Columns.Add("RoutingVersion", typeof(int));
                Columns.Add("RoutingVersionDesc", typeof(string));
                Columns.Add("RoutingVersionDate", typeof(DateTime));
                Columns.Add("RoutingIdentCode", typeof(string));
                Columns.Add("RoutingIdentDesc", typeof(string));
                // Release, close, create and modify each take three columns: a user string plus
                // separate Date and Time values, both DateTime, which nothing here merges into one
                // moment.
                Columns.Add("RelsUser", typeof(string));
                Columns.Add("RelsDate", typeof(DateTime));
                Columns.Add("RelsTime", typeof(DateTime));
                Columns.Add("CloseUser", typeof(string));
                Columns.Add("CloseDate", typeof(DateTime));
                Columns.Add("CloseTime", typeof(DateTime));
                Columns.Add("CreateUser", typeof(string));
                Columns.Add("CreateDate", typeof(DateTime));
                Columns.Add("CreateTime", typeof(DateTime));
                Columns.Add("ModifyUser", typeof(string));
                Columns.Add("ModifyDate", typeof(DateTime));
                Columns.Add("ModifyTime", typeof(DateTime));
                // Keying on MoDId makes that column unique and non-null: adding a second row with
                // MoDId 7 throws ConstraintException, and Rows.Find(7) can look a line up only
                // because this key exists.
                PrimaryKey = new DataColumn[] { Columns["MoDId"] };
            }

            /// <summary>
            /// Needed by binary deserialization, which rebuilds the typed table, its columns and
            /// rows from info; the binary branch of the DataSet constructor relies on it.
            /// </summary>
            protected QueryResultDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
            }

            /// <summary>
            /// Mirrors Rows.Count, which still counts rows marked Deleted until AcceptChanges:
            /// deleting one of three accepted rows leaves Count at 3.
            /// </summary>
            public int Count
            {
                get { return Rows.Count; }
            }

            /// <summary>
            /// Yields DataRow objects. Rows of this table come from NewRowFromBuilder, so a foreach
            /// can cast each one to QueryResultRow.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return Rows.GetEnumerator();
            }

            public QueryResultRow this[int index]
            {
                // An index outside 0 to Count-1 throws from Rows. A deleted row is still returned,
                // and reading its fields then throws DeletedRowInaccessibleException.
                get { return (QueryResultRow)Rows[index]; }
            }

            public QueryResultRow NewQueryResultRow()
            {
                // The row is detached and each column starts as DBNull, since no column has a
                // default value; it becomes part of the table only through AddQueryResultRow.
                return (QueryResultRow)NewRow();
            }

            public void AddQueryResultRow(QueryResultRow row)
            {
                // Rows.Add checks the key here, so a row whose MoDId is DBNull, or repeats an
                // existing MoDId, is refused with an exception and not added.
                Rows.Add(row);
            }

            protected override Type GetRowType()
            {
                // DataTable uses this type when it makes row arrays, for example in Select, so
                // those arrays can be cast to QueryResultRow[].
                return typeof(QueryResultRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // Rows made through NewRow are created here as QueryResultRow, which is what lets
                // the indexer and NewQueryResultRow cast without failing.
                return new QueryResultRow(builder);
            }
        }

        /// <summary>
        /// One property per column plus IsXNull and SetXNull helpers. Each getter casts the stored
        /// object directly, so it throws InvalidCastException when the value is DBNull instead of
        /// returning a default.
        /// </summary>
        public class QueryResultRow : DataRow
        {
            /// <summary>
            /// Internal, so code outside this assembly gets rows only from the table, through
            /// NewQueryResultRow.
            /// </summary>
            internal QueryResultRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary>
            /// Each accessor names its column by a string literal, so renaming a column means
            /// changing the literal in the property and in both helpers, or the lookup throws
            /// ArgumentException.
            /// </summary>
            public int MoId
            {
                get { return (int)this["MoId"]; }
                set { this["MoId"] = value; }
            }

            /// <summary>
            /// Checks the current value for DBNull. Test it before reading MoId, because a null
            /// MoId makes the getter throw rather than return 0.
            /// </summary>
            public bool IsMoIdNull()
            {
                return IsNull("MoId");
            }

            public void SetMoIdNull()
            {
                // MoId is not part of the key, so it can be nulled even on a row that is already
                // in the table, unlike MoDId.
                this["MoId"] = DBNull.Value;
            }

            public int MoDId
            {
                // In a row that is in the table, the key guarantees a value here. In a detached
                // row from NewQueryResultRow, this throws until MoDId is assigned.
                get { return (int)this["MoDId"]; }
                set { this["MoDId"] = value; }
            }

            public bool IsMoDIdNull()
            {
                // For rows held in the table this is false because of the key; it can be true only
                // on a detached row.
                return IsNull("MoDId");
            }

            public void SetMoDIdNull()
            {
                // Storing DBNull here conflicts with the non-null rule that the key puts on MoDId
                // once the row is in the table.
                this["MoDId"] = DBNull.Value;
            }

            public string MoCode
            {
                // If MoCode holds DBNull, this throws InvalidCastException instead of returning
                // null; IsMoCodeNull is how a caller tells the two cases apart.
                get { return (string)this["MoCode"]; }
                set { this["MoCode"] = value; }
            }

            public bool IsMoCodeNull()
            {
                return IsNull("MoCode");
            }

            public void SetMoCodeNull()
            {
                this["MoCode"] = DBNull.Value;
            }

            public int SortSeq
            {
                get { return (int)this["SortSeq"]; }
                // Any int can be stored, and no ordering against other rows is enforced, so two
                // lines may share one SortSeq value.
                set { this["SortSeq"] = value; }
            }

            public bool IsSortSeqNull()
            {
                return IsNull("SortSeq");
            }

            public void SetSortSeqNull()
            {
                this["SortSeq"] = DBNull.Value;
            }

            public int PartId
            {
                // PartId is stored beside InvCode and InvName with no link kept between them, so
                // changing PartId leaves the code and names as they were.
                get { return (int)this["PartId"]; }
                set { this["PartId"] = value; }
            }

            public bool IsPartIdNull()
            {
                return IsNull("PartId");
            }

            public void SetPartIdNull()
            {
                this["PartId"] = DBNull.Value;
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

            public void SetInvCodeNull()
            {
                this["InvCode"] = DBNull.Value;
            }

            public string InvAddCode
            {
                // InvAddCode is a second string beside InvCode; neither is checked against the
                // other, and either can be DBNull while the other holds text.
                get { return (string)this["InvAddCode"]; }
                set { this["InvAddCode"] = value; }
            }

            public bool IsInvAddCodeNull()
            {
                return IsNull("InvAddCode");
            }

            public void SetInvAddCodeNull()
            {
                this["InvAddCode"] = DBNull.Value;
            }

            public string InvName
            {
                get { return (string)this["InvName"]; }
                set { this["InvName"] = value; }
            }

            public bool IsInvNameNull()
            {
                return IsNull("InvName");
            }

            public void SetInvNameNull()
            {
                this["InvName"] = DBNull.Value;
            }

            public string InvStd
            {
                get { return (string)this["InvStd"]; }
                set { this["InvStd"] = value; }
            }

            public bool IsInvStdNull()
            {
                return IsNull("InvStd");
            }

            public void SetInvStdNull()
            {
                this["InvStd"] = DBNull.Value;
            }

            public string UnitCode
            {
                get { return (string)this["UnitCode"]; }
                set { this["UnitCode"] = value; }
            }

            public bool IsUnitCodeNull()
            {
                return IsNull("UnitCode");
            }

            public void SetUnitCodeNull()
            {
                this["UnitCode"] = DBNull.Value;
            }

            public string UnitName
            {
                get { return (string)this["UnitName"]; }
                set { this["UnitName"] = value; }
            }

            public bool IsUnitNameNull()
            {
                return IsNull("UnitName");
            }

            public void SetUnitNameNull()
            {
                this["UnitName"] = DBNull.Value;
            }

            public string BasEngineerFigNo
            {
                // BasEngineerFigNo is a plain string column; like the other strings it throws on
                // DBNull, so IsBasEngineerFigNoNull guards the read.
                get { return (string)this["BasEngineerFigNo"]; }
                set { this["BasEngineerFigNo"] = value; }
            }

            public bool IsBasEngineerFigNoNull()
            {
                return IsNull("BasEngineerFigNo");
            }

            public void SetBasEngineerFigNoNull()
            {
                this["BasEngineerFigNo"] = DBNull.Value;
            }

            public int MoClass
            {
                // MoClass, Status and ExeStatus are plain ints whose values are not checked
                // against any list here, so any int is accepted.
                get { return (int)this["MoClass"]; }
                set { this["MoClass"] = value; }
            }

            public bool IsMoClassNull()
            {
                return IsNull("MoClass");
            }

            public void SetMoClassNull()
            {
                this["MoClass"] = DBNull.Value;
            }

            public string MotypeCode
            {
                get { return (string)this["MotypeCode"]; }
                set { this["MotypeCode"] = value; }
            }

            public bool IsMotypeCodeNull()
            {
                return IsNull("MotypeCode");
            }

            public void SetMotypeCodeNull()
            {
                this["MotypeCode"] = DBNull.Value;
            }

            public string MotypeDesc
            {
                get { return (string)this["MotypeDesc"]; }
                set { this["MotypeDesc"] = value; }
            }

            public bool IsMotypeDescNull()
            {
                return IsNull("MotypeDesc");
            }

            public void SetMotypeDescNull()
            {
                this["MotypeDesc"] = DBNull.Value;
            }

            public int Status
            {
                get { return (int)this["Status"]; }
                set { this["Status"] = value; }
            }

            public bool IsStatusNull()
            {
                return IsNull("Status");
            }

            public void SetStatusNull()
            {
                this["Status"] = DBNull.Value;
            }

            public int ExeStatus
            {
                get { return (int)this["ExeStatus"]; }
                set { this["ExeStatus"] = value; }
            }

            public bool IsExeStatusNull()
            {
                return IsNull("ExeStatus");
            }

            public void SetExeStatusNull()
            {
                this["ExeStatus"] = DBNull.Value;
            }

            public decimal Qty
            {
                // Summing Qty over three rows holding 10, DBNull and 5 gives 15 when IsQtyNull is
                // used to skip the null one; reading row.Qty on the second row throws
                // InvalidCastException instead.
                get { return (decimal)this["Qty"]; }
                set { this["Qty"] = value; }
            }

            public bool IsQtyNull()
            {
                return IsNull("Qty");
            }

            public void SetQtyNull()
            {
                this["Qty"] = DBNull.Value;
            }

            public decimal MrpQty
            {
                // MrpQty is a column of its own; nothing ties it to Qty, so the two can differ
                // freely.
                get { return (decimal)this["MrpQty"]; }
                set { this["MrpQty"] = value; }
            }

            public bool IsMrpQtyNull()
            {
                return IsNull("MrpQty");
            }

            public void SetMrpQtyNull()
            {
                this["MrpQty"] = DBNull.Value;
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

            public void SetAuxUnitCodeNull()
            {
                this["AuxUnitCode"] = DBNull.Value;
            }

            public string AuxUnitName
            {
                // AuxUnitName is stored apart from AuxUnitCode, so nulling one with its Set helper
                // leaves the other untouched.
                get { return (string)this["AuxUnitName"]; }
                set { this["AuxUnitName"] = value; }
            }

            public bool IsAuxUnitNameNull()
            {
                return IsNull("AuxUnitName");
            }

            public void SetAuxUnitNameNull()
            {
                this["AuxUnitName"] = DBNull.Value;
            }

            public decimal AuxQty
            {
                // AuxQty is not derived from Qty and ChangeRate here: with Qty 12 and ChangeRate 4
                // the row still returns whatever AuxQty was stored, or throws if that is DBNull.
                get { return (decimal)this["AuxQty"]; }
                set { this["AuxQty"] = value; }
            }

            public bool IsAuxQtyNull()
            {
                return IsNull("AuxQty");
            }

            public void SetAuxQtyNull()
            {
                this["AuxQty"] = DBNull.Value;
            }

            public decimal ChangeRate
            {
                get { return (decimal)this["ChangeRate"]; }
                set { this["ChangeRate"] = value; }
            }

            public bool IsChangeRateNull()
            {
                return IsNull("ChangeRate");
            }

            public void SetChangeRateNull()
            {
                this["ChangeRate"] = DBNull.Value;
            }

            public string MoLotCode
            {
                // MoLotCode is an ordinary nullable string; an empty string counts as a value, so
                // IsMoLotCodeNull reports it as not null.
                get { return (string)this["MoLotCode"]; }
                set { this["MoLotCode"] = value; }
            }

            public bool IsMoLotCodeNull()
            {
                return IsNull("MoLotCode");
            }

            public void SetMoLotCodeNull()
            {
                this["MoLotCode"] = DBNull.Value;
            }

            public DateTime StartDate
            {
                // StartDate and DueDate are not compared, so a DueDate earlier than StartDate is
                // stored and returned as given.
                get { return (DateTime)this["StartDate"]; }
                set { this["StartDate"] = value; }
            }

            public bool IsStartDateNull()
            {
                return IsNull("StartDate");
            }

            public void SetStartDateNull()
            {
                this["StartDate"] = DBNull.Value;
            }

            public DateTime DueDate
            {
                get { return (DateTime)this["DueDate"]; }
                set { this["DueDate"] = value; }
            }

            public bool IsDueDateNull()
            {
                return IsNull("DueDate");
            }

            public void SetDueDateNull()
            {
                this["DueDate"] = DBNull.Value;
            }

            public DateTime mindate
            {
                // Reads the lower-case mindate column; the getter throws on DBNull like the other
                // DateTime properties, so check IsmindateNull first.
                get { return (DateTime)this["mindate"]; }
                set { this["mindate"] = value; }
            }

            public bool IsmindateNull()
            {
                return IsNull("mindate");
            }

            public void SetmindateNull()
            {
                this["mindate"] = DBNull.Value;
            }

            public DateTime maxdate
            {
                get { return (DateTime)this["maxdate"]; }
                set { this["maxdate"] = value; }
            }

            public bool IsmaxdateNull()
            {
                return IsNull("maxdate");
            }

            public void SetmaxdateNull()
            {
                this["maxdate"] = DBNull.Value;
            }

            public string MDeptCode
            {
                // MDeptCode and DeptName, WcCode and WcDesc, and WhCode and WhName are separate
                // pairs of strings, with no lookup between a code and its name in this class.
                get { return (string)this["MDeptCode"]; }
                set { this["MDeptCode"] = value; }
            }

            public bool IsMDeptCodeNull()
            {
                return IsNull("MDeptCode");
            }

            public void SetMDeptCodeNull()
            {
                this["MDeptCode"] = DBNull.Value;
            }

            public string DeptName
            {
                get { return (string)this["DeptName"]; }
                set { this["DeptName"] = value; }
            }

            public bool IsDeptNameNull()
            {
                return IsNull("DeptName");
            }

            public void SetDeptNameNull()
            {
                this["DeptName"] = DBNull.Value;
            }

            public string WcCode
            {
                get { return (string)this["WcCode"]; }
                set { this["WcCode"] = value; }
            }

            public bool IsWcCodeNull()
            {
                return IsNull("WcCode");
            }

            public void SetWcCodeNull()
            {
                this["WcCode"] = DBNull.Value;
            }

            public string WcDesc
            {
                get { return (string)this["WcDesc"]; }
                set { this["WcDesc"] = value; }
            }

            public bool IsWcDescNull()
            {
                return IsNull("WcDesc");
            }

            public void SetWcDescNull()
            {
                this["WcDesc"] = DBNull.Value;
            }

            public string WhCode
            {
                get { return (string)this["WhCode"]; }
                set { this["WhCode"] = value; }
            }

            public bool IsWhCodeNull()
            {
                return IsNull("WhCode");
            }

            public void SetWhCodeNull()
            {
                this["WhCode"] = DBNull.Value;
            }

            public string WhName
            {
                get { return (string)this["WhName"]; }
                set { this["WhName"] = value; }
            }

            public bool IsWhNameNull()
            {
                return IsNull("WhName");
            }

            public void SetWhNameNull()
            {
                this["WhName"] = DBNull.Value;
            }

            public int SoType
            {
                // SoType, SoCode, SoSeq and SoDId are independent columns, so a line can carry
                // some of them and DBNull in the rest; each needs its own null test.
                get { return (int)this["SoType"]; }
                set { this["SoType"] = value; }
            }

            public bool IsSoTypeNull()
            {
                return IsNull("SoType");
            }

            public void SetSoTypeNull()
            {
                this["SoType"] = DBNull.Value;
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

            public void SetSoCodeNull()
            {
                this["SoCode"] = DBNull.Value;
            }

            public int SoSeq
            {
                get { return (int)this["SoSeq"]; }
                set { this["SoSeq"] = value; }
            }

            public bool IsSoSeqNull()
            {
                return IsNull("SoSeq");
            }

            public void SetSoSeqNull()
            {
                this["SoSeq"] = DBNull.Value;
            }

            public int SoDId
            {
                get { return (int)this["SoDId"]; }
                set { this["SoDId"] = value; }
            }

            public bool IsSoDIdNull()
            {
                return IsNull("SoDId");
            }

            public void SetSoDIdNull()
            {
                this["SoDId"] = DBNull.Value;
            }

            public string CustomCode
            {
                // CustomCode and CustomName are kept apart like the other code and name pairs, and
                // either may be DBNull alone.
                get { return (string)this["CustomCode"]; }
                set { this["CustomCode"] = value; }
            }

            public bool IsCustomCodeNull()
            {
                return IsNull("CustomCode");
            }

            public void SetCustomCodeNull()
            {
                this["CustomCode"] = DBNull.Value;
            }

            public string CustomName
            {
                get { return (string)this["CustomName"]; }
                set { this["CustomName"] = value; }
            }

            public bool IsCustomNameNull()
            {
                return IsNull("CustomName");
            }

            public void SetCustomNameNull()
            {
                this["CustomName"] = DBNull.Value;
            }

            public bool QcFlag
            {
                // The bool cast throws on DBNull, so a null QcFlag is not read as false;
                // IsQcFlagNull has to be checked first.
                get { return (bool)this["QcFlag"]; }
                set { this["QcFlag"] = value; }
            }

            public bool IsQcFlagNull()
            {
                return IsNull("QcFlag");
            }

            public void SetQcFlagNull()
            {
                this["QcFlag"] = DBNull.Value;
            }

            public string ReasonCode
            {
                get { return (string)this["ReasonCode"]; }
                set { this["ReasonCode"] = value; }
            }

            public bool IsReasonCodeNull()
            {
                return IsNull("ReasonCode");
            }

            public void SetReasonCodeNull()
            {
                this["ReasonCode"] = DBNull.Value;
            }

            public string ReasonDesc
            {
                // ReasonCode and ReasonDesc are plain strings in this table; no DataRelation links
                // them to the EcnReason table of EcnReasonDs, which is a separate DataSet.
                get { return (string)this["ReasonDesc"]; }
                set { this["ReasonDesc"] = value; }
            }

            public bool IsReasonDescNull()
            {
                return IsNull("ReasonDesc");
            }

            public void SetReasonDescNull()
            {
                this["ReasonDesc"] = DBNull.Value;
            }

            public string Remark
            {
                // Assigning an empty string to Remark stores an empty string, which IsRemarkNull
                // reports as not null; only SetRemarkNull makes it null.
                get { return (string)this["Remark"]; }
                set { this["Remark"] = value; }
            }

            public bool IsRemarkNull()
            {
                return IsNull("Remark");
            }

            public void SetRemarkNull()
            {
                this["Remark"] = DBNull.Value;
            }

            public decimal DeclaredQty
            {
                // DeclaredQty, QualifiedInQty, UnQualifiedInQty, ScrapQty and DisposeQty are
                // stored one by one: setting QualifiedInQty 8 and UnQualifiedInQty 2 leaves
                // DeclaredQty at whatever it held.
                get { return (decimal)this["DeclaredQty"]; }
                set { this["DeclaredQty"] = value; }
            }

            public bool IsDeclaredQtyNull()
            {
                return IsNull("DeclaredQty");
            }

            public void SetDeclaredQtyNull()
            {
                this["DeclaredQty"] = DBNull.Value;
            }

            public decimal QualifiedInQty
            {
                get { return (decimal)this["QualifiedInQty"]; }
                set { this["QualifiedInQty"] = value; }
            }

            public bool IsQualifiedInQtyNull()
            {
                return IsNull("QualifiedInQty");
            }

            public void SetQualifiedInQtyNull()
            {
                this["QualifiedInQty"] = DBNull.Value;
            }

            public decimal UnQualifiedInQty
            {
                get { return (decimal)this["UnQualifiedInQty"]; }
                set { this["UnQualifiedInQty"] = value; }
            }

            public bool IsUnQualifiedInQtyNull()
            {
                return IsNull("UnQualifiedInQty");
            }

            public void SetUnQualifiedInQtyNull()
            {
                this["UnQualifiedInQty"] = DBNull.Value;
            }

            public decimal ScrapQty
            {
                get { return (decimal)this["ScrapQty"]; }
                set { this["ScrapQty"] = value; }
            }

            public bool IsScrapQtyNull()
            {
                return IsNull("ScrapQty");
            }

            public void SetScrapQtyNull()
            {
                this["ScrapQty"] = DBNull.Value;
            }

            public decimal DisposeQty
            {
                get { return (decimal)this["DisposeQty"]; }
                set { this["DisposeQty"] = value; }
            }

            public bool IsDisposeQtyNull()
            {
                return IsNull("DisposeQty");
            }

            public void SetDisposeQtyNull()
            {
                this["DisposeQty"] = DBNull.Value;
            }

            public decimal MinQty
            {
                // No check keeps MinQty at or below MaxQty, or Qty between them, so a row with
                // MinQty 10 and MaxQty 5 is accepted.
                get { return (decimal)this["MinQty"]; }
                set { this["MinQty"] = value; }
            }

            public bool IsMinQtyNull()
            {
                return IsNull("MinQty");
            }

            public void SetMinQtyNull()
            {
                this["MinQty"] = DBNull.Value;
            }

            public decimal MaxQty
            {
                get { return (decimal)this["MaxQty"]; }
                set { this["MaxQty"] = value; }
            }

            public bool IsMaxQtyNull()
            {
                return IsNull("MaxQty");
            }

            public void SetMaxQtyNull()
            {
                this["MaxQty"] = DBNull.Value;
            }

            public int BomType
            {
                get { return (int)this["BomType"]; }
                set { this["BomType"] = value; }
            }

            public bool IsBomTypeNull()
            {
                return IsNull("BomType");
            }

            public void SetBomTypeNull()
            {
                this["BomType"] = DBNull.Value;
            }

            public int BomVersion
            {
                // BomVersion is cast straight to int, so a DBNull version throws here; code that
                // compares versions tests IsBomVersionNull first.
                get { return (int)this["BomVersion"]; }
                set { this["BomVersion"] = value; }
            }

            public bool IsBomVersionNull()
            {
                return IsNull("BomVersion");
            }

            public void SetBomVersionNull()
            {
                this["BomVersion"] = DBNull.Value;
            }

            public string BomVersionDesc
            {
                get { return (string)this["BomVersionDesc"]; }
                set { this["BomVersionDesc"] = value; }
            }

            public bool IsBomVersionDescNull()
            {
                return IsNull("BomVersionDesc");
            }

            public void SetBomVersionDescNull()
            {
                this["BomVersionDesc"] = DBNull.Value;
            }

            public DateTime BomVersionDate
            {
                // BomVersionDate is a DateTime value type and cannot come back as null; a missing
                // date shows only through IsBomVersionDateNull.
                get { return (DateTime)this["BomVersionDate"]; }
                set { this["BomVersionDate"] = value; }
            }

            public bool IsBomVersionDateNull()
            {
                return IsNull("BomVersionDate");
            }

            public void SetBomVersionDateNull()
            {
                this["BomVersionDate"] = DBNull.Value;
            }

            public string BomIdentCode
            {
                get { return (string)this["BomIdentCode"]; }
                set { this["BomIdentCode"] = value; }
            }

            public bool IsBomIdentCodeNull()
            {
                return IsNull("BomIdentCode");
            }

            public void SetBomIdentCodeNull()
            {
                this["BomIdentCode"] = DBNull.Value;
            }

            public string BomIdentDesc
            {
                // BomIdentDesc can hold text while BomIdentCode is DBNull, or the other way round,
                // because each has its own column and helpers.
                get { return (string)this["BomIdentDesc"]; }
                set { this["BomIdentDesc"] = value; }
            }

            public bool IsBomIdentDescNull()
            {
                return IsNull("BomIdentDesc");
            }

            public void SetBomIdentDescNull()
            {
                this["BomIdentDesc"] = DBNull.Value;
            }

            public int RoutingType
            {
                get { return (int)this["RoutingType"]; }
                set { this["RoutingType"] = value; }
            }

            public bool IsRoutingTypeNull()
            {
                return IsNull("RoutingType");
            }

            public void SetRoutingTypeNull()
            {
                this["RoutingType"] = DBNull.Value;
            }

            public int RoutingVersion
            {
                // RoutingVersion behaves like BomVersion: a direct int cast that throws on DBNull,
                // with a separate RoutingVersionDesc and RoutingVersionDate alongside it.
                get { return (int)this["RoutingVersion"]; }
                set { this["RoutingVersion"] = value; }
            }

            public bool IsRoutingVersionNull()
            {
                return IsNull("RoutingVersion");
            }

            public void SetRoutingVersionNull()
            {
                this["RoutingVersion"] = DBNull.Value;
            }

            public string RoutingVersionDesc
            {
                get { return (string)this["RoutingVersionDesc"]; }
                set { this["RoutingVersionDesc"] = value; }
            }

            public bool IsRoutingVersionDescNull()
            {
                return IsNull("RoutingVersionDesc");
            }

            public void SetRoutingVersionDescNull()
            {
                this["RoutingVersionDesc"] = DBNull.Value;
            }

            public DateTime RoutingVersionDate
            {
                get { return (DateTime)this["RoutingVersionDate"]; }
                set { this["RoutingVersionDate"] = value; }
            }

            public bool IsRoutingVersionDateNull()
            {
                return IsNull("RoutingVersionDate");
            }

            public void SetRoutingVersionDateNull()
            {
                this["RoutingVersionDate"] = DBNull.Value;
            }

            public string RoutingIdentCode
            {
                // RoutingIdentCode is a string column read by name; a missing value surfaces as
                // InvalidCastException here, not as null.
                get { return (string)this["RoutingIdentCode"]; }
                set { this["RoutingIdentCode"] = value; }
            }

            public bool IsRoutingIdentCodeNull()
            {
                return IsNull("RoutingIdentCode");
            }

            public void SetRoutingIdentCodeNull()
            {
                this["RoutingIdentCode"] = DBNull.Value;
            }

            public string RoutingIdentDesc
            {
                get { return (string)this["RoutingIdentDesc"]; }
                set { this["RoutingIdentDesc"] = value; }
            }

            public bool IsRoutingIdentDescNull()
            {
                return IsNull("RoutingIdentDesc");
            }

            public void SetRoutingIdentDescNull()
            {
                this["RoutingIdentDesc"] = DBNull.Value;
            }

            public string RelsUser
            {
                get { return (string)this["RelsUser"]; }
                set { this["RelsUser"] = value; }
            }

            public bool IsRelsUserNull()
            {
                return IsNull("RelsUser");
            }

            public void SetRelsUserNull()
            {
                this["RelsUser"] = DBNull.Value;
            }

            public DateTime RelsDate
            {
                get { return (DateTime)this["RelsDate"]; }
                set { this["RelsDate"] = value; }
            }

            public bool IsRelsDateNull()
            {
                return IsNull("RelsDate");
            }

            public void SetRelsDateNull()
            {
                // Storing DBNull.Value marks RelsDate null, and assigning a DateTime afterwards
                // makes IsRelsDateNull false again; RelsTime is unaffected either way.
                this["RelsDate"] = DBNull.Value;
            }

            public DateTime RelsTime
            {
                get { return (DateTime)this["RelsTime"]; }
                set { this["RelsTime"] = value; }
            }

            public bool IsRelsTimeNull()
            {
                return IsNull("RelsTime");
            }

            public void SetRelsTimeNull()
            {
                this["RelsTime"] = DBNull.Value;
            }

            public string CloseUser
            {
                // CloseUser, CloseDate and CloseTime can be set or nulled one at a time; nothing
                // here requires all three together.
                get { return (string)this["CloseUser"]; }
                set { this["CloseUser"] = value; }
            }

            public bool IsCloseUserNull()
            {
                return IsNull("CloseUser");
            }

            public void SetCloseUserNull()
            {
                this["CloseUser"] = DBNull.Value;
            }

            public DateTime CloseDate
            {
                get { return (DateTime)this["CloseDate"]; }
                set { this["CloseDate"] = value; }
            }

            public bool IsCloseDateNull()
            {
                return IsNull("CloseDate");
            }

            public void SetCloseDateNull()
            {
                this["CloseDate"] = DBNull.Value;
            }

            public DateTime CloseTime
            {
                get { return (DateTime)this["CloseTime"]; }
                set { this["CloseTime"] = value; }
            }

            public bool IsCloseTimeNull()
            {
                return IsNull("CloseTime");
            }

            public void SetCloseTimeNull()
            {
                this["CloseTime"] = DBNull.Value;
            }

            public string CreateUser
            {
                // Unlike in EcnReasonRow, CreateUser comes before CreateDate in this table, but
                // the properties look columns up by name, so the order of the columns does not
                // affect them.
                get { return (string)this["CreateUser"]; }
                set { this["CreateUser"] = value; }
            }

            public bool IsCreateUserNull()
            {
                return IsNull("CreateUser");
            }

            public void SetCreateUserNull()
            {
                this["CreateUser"] = DBNull.Value;
            }

            public DateTime CreateDate
            {
                get { return (DateTime)this["CreateDate"]; }
                set { this["CreateDate"] = value; }
            }

            public bool IsCreateDateNull()
            {
                return IsNull("CreateDate");
            }

            public void SetCreateDateNull()
            {
                // Nulling CreateDate leaves CreateTime as it was; each of the paired columns has
                // its own helper.
                this["CreateDate"] = DBNull.Value;
            }

            public DateTime CreateTime
            {
                get { return (DateTime)this["CreateTime"]; }
                set { this["CreateTime"] = value; }
            }

            public bool IsCreateTimeNull()
            {
                return IsNull("CreateTime");
            }

            public void SetCreateTimeNull()
            {
                this["CreateTime"] = DBNull.Value;
            }

            public string ModifyUser
            {
                // ModifyUser, ModifyDate and ModifyTime are filled only by callers; nothing in
                // this row stamps them when other columns change.
                get { return (string)this["ModifyUser"]; }
                set { this["ModifyUser"] = value; }
            }

            public bool IsModifyUserNull()
            {
                return IsNull("ModifyUser");
            }

            public void SetModifyUserNull()
            {
                this["ModifyUser"] = DBNull.Value;
            }

            public DateTime ModifyDate
            {
                // ModifyDate returns the stored DateTime with no conversion; as with each DateTime
                // column here, a null value has to be caught with IsModifyDateNull.
                get { return (DateTime)this["ModifyDate"]; }
                set { this["ModifyDate"] = value; }
            }

            public bool IsModifyDateNull()
            {
                return IsNull("ModifyDate");
            }

            public void SetModifyDateNull()
            {
                this["ModifyDate"] = DBNull.Value;
            }

            public DateTime ModifyTime
            {
                get { return (DateTime)this["ModifyTime"]; }
                set { this["ModifyTime"] = value; }
            }

            public bool IsModifyTimeNull()
            {
                return IsNull("ModifyTime");
            }

            public void SetModifyTimeNull()
            {
                // Like the other Set helpers, this writes DBNull.Value, which the row then reports
                // through IsModifyTimeNull and which the ModifyTime getter refuses with
                // InvalidCastException.
                this["ModifyTime"] = DBNull.Value;
            }
        }
    }
}

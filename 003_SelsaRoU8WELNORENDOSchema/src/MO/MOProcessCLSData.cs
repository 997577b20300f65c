// The order lines to close (SQLCMomProcess GetMOProcessCLSData, table MOCLSData) with what the close screen
// shows of them and the close date, error and processing date of each.
using System;
using System.Data;

namespace SelsaRo.U8.WELNOREN.DOSchema.MO
{
    public partial class MOProcessCLSData
    {
        /// <summary>
        /// Holds the one typed table behind the MOCLSData property. Both constructor paths must set
        /// it, or the property returns null.
        /// </summary>
        private MOCLSDataDataTable __mOCLSData;

        /// <summary>
        /// Builds the empty table with its columns and its MoDId key; the rows come later from a
        /// caller filling or loading it.
        /// </summary>
        public MOProcessCLSData()
        {
            __InitTables();
        }

        /// <summary>Binary form: the typed tables come back themselves; XML form: the data is read into new ones.</summary>
        protected MOProcessCLSData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context, false)
        {
            if (Tables.Count == 0)
            {
                // The table is created before GetSerializationData runs, so the data it reads
                // lands in the typed table this field already holds.
                __InitTables();
                GetSerializationData(info, context);
            }
            else
            {
                // The field stays null if no table named MOCLSData was restored. A restored table
                // of another class makes the cast throw InvalidCastException.
                __mOCLSData = (MOCLSDataDataTable)Tables["MOCLSData"];
            }
        }

        private void __InitTables()
        {
            // This name becomes the root element when the data set is written as XML. It differs
            // from the table name MOCLSData.
            DataSetName = "MOProcessCLSData";
            __mOCLSData = new MOCLSDataDataTable();
            // Only a table in Tables is serialized, merged or read into along with the data set.
            Tables.Add(__mOCLSData);
        }

        /// <summary>
        /// Returns the field itself, so changes made through it are changes to the data set's own
        /// table.
        /// </summary>
        public MOCLSDataDataTable MOCLSData
        {
            get { return __mOCLSData; }
        }

        /// <summary>
        /// Together with the protected constructor below, the attribute lets binary serialization
        /// carry this typed table.
        /// </summary>
        [Serializable]
        public class MOCLSDataDataTable : DataTable, System.Collections.IEnumerable
        {
            public MOCLSDataDataTable()
                : base("MOCLSData")
            {
                // No column here auto-numbers. MoId may repeat across rows, because only MoDId is
                // unique.
                Columns.Add("MoId", typeof(int));
                // Each row must be given a MoDId. It is the primary key, so a row with DBNull or
                // an already present value here cannot be added.
                Columns.Add("MoDId", typeof(int));
                Columns.Add("MoCode", typeof(string));
                Columns.Add("SortSeq", typeof(int));
                Columns.Add("MoClass", typeof(int));
                Columns.Add("MotypeCode", typeof(string));
                Columns.Add("MotypeDesc", typeof(string));
                Columns.Add("InvCode", typeof(string));
                Columns.Add("InvName", typeof(string));
                Columns.Add("InvStd", typeof(string));
                Columns.Add("InvAddCode", typeof(string));
                Columns.Add("InvUnit", typeof(string));
                Columns.Add("AuxUnitName", typeof(string));
                Columns.Add("BasEngineerFigNo", typeof(string));
                // Quantity columns are decimal, so sums keep exact base-ten fractions; 0.1 plus
                // 0.2 reads back as exactly 0.3.
                Columns.Add("Qty", typeof(decimal));
                Columns.Add("AuxQty", typeof(decimal));
                Columns.Add("ChangeRate", typeof(decimal));
                Columns.Add("MrpQty", typeof(decimal));
                Columns.Add("MoLotCode", typeof(string));
                // The DateTime columns hold DBNull until set, and their getters throw
                // InvalidCastException on it, so call the matching IsXNull first.
                Columns.Add("StartDate", typeof(DateTime));
                Columns.Add("DueDate", typeof(DateTime));
                Columns.Add("MdeptCode", typeof(string));
                Columns.Add("DeptName", typeof(string));
                Columns.Add("WhCode", typeof(string));
                Columns.Add("WhName", typeof(string));
                Columns.Add("SoType", typeof(int));
                Columns.Add("SoCode", typeof(string));
                Columns.Add("SoSeq", typeof(int));
                Columns.Add("CustomCode", typeof(string));
                Columns.Add("CustomName", typeof(string));
                Columns.Add("Status", typeof(int));
                Columns.Add("DeclaredQty", typeof(decimal));
                Columns.Add("QualifiedInQty", typeof(decimal));
                Columns.Add("UnQualifiedInQty", typeof(decimal));
                Columns.Add("ReasonCode", typeof(string));
                Columns.Add("ReasonDesc", typeof(string));
                Columns.Add("Remark", typeof(string));
                Columns.Add("CloseDate", typeof(DateTime));
                Columns.Add("OrgClsDate", typeof(DateTime));
                Columns.Add("Ufts", typeof(byte[]));
                Columns.Add("VerifyState", typeof(int));
                Columns.Add("WcCode", typeof(string));
                Columns.Add("WcDesc", typeof(string));
                Columns.Add("DailyQty", typeof(decimal));
                Columns.Add("AuxDailyQty", typeof(decimal));
                Columns.Add("OrgDays", typeof(int));
                Columns.Add("Errflag", typeof(int));
                Columns.Add("ErrNo", typeof(int));
                Columns.Add("Procdate", typeof(DateTime));
                // The key makes MoDId unique and non-nullable and lets FindByMoDId use Rows.Find,
                // which throws MissingPrimaryKeyException on a table without a key.
                PrimaryKey = new DataColumn[] { Columns["MoDId"] };
            }

            /// <summary>
            /// Binary deserialization path. The base restores schema, key and rows, so the column
            /// list is not rebuilt here.
            /// </summary>
            protected MOCLSDataDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
            }

            /// <summary>
            /// Counts every row in Rows, including rows marked deleted until their changes are
            /// accepted.
            /// </summary>
            public int Count
            {
                get { return Rows.Count; }
            }

            /// <summary>
            /// Enumerates Rows in order. Deleted but unaccepted rows are included, and their typed
            /// properties throw DeletedRowInaccessibleException.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return Rows.GetEnumerator();
            }

            /// <summary>
            /// Takes a position in Rows, not a MoDId. With rows keyed 57 and 12 added in that
            /// order, this[0] is the row for 57 and this[1] the row for 12. Out-of-range positions
            /// throw IndexOutOfRangeException.
            /// </summary>
            public MOCLSDataRow this[int index]
            {
                get { return (MOCLSDataRow)Rows[index]; }
            }

            /// <summary>
            /// Returns a detached row holding column defaults. Its MoDId must be set before
            /// AddMOCLSDataRow, or the add fails on the non-nullable key.
            /// </summary>
            public MOCLSDataRow NewMOCLSDataRow()
            {
                return (MOCLSDataRow)NewRow();
            }

            /// <summary>
            /// Throws ConstraintException when the MoDId is already in the table, and
            /// ArgumentException for a row that already belongs to a table.
            /// </summary>
            public void AddMOCLSDataRow(MOCLSDataRow row)
            {
                Rows.Add(row);
            }

            /// <summary>
            /// Finds the row through the MoDId key and returns null, not an exception, when no row
            /// has that value.
            /// </summary>
            public MOCLSDataRow FindByMoDId(int moDId)
            {
                return (MOCLSDataRow)Rows.Find(moDId);
            }

            /// <summary>
            /// Names the row class DataTable expects; it must match the type NewRowFromBuilder
            /// creates.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(MOCLSDataRow);
            }

            /// <summary>
            /// Every row built for this table, by NewRow, loading or merging, comes from here,
            /// which keeps the casts to MOCLSDataRow valid.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new MOCLSDataRow(builder);
            }
        }

        /// <summary>
        /// Unlike the generation row class, every column here has an IsXNull and SetXNull pair, so
        /// any column can be tested before its typed getter is used.
        /// </summary>
        public class MOCLSDataRow : DataRow
        {
            /// <summary>
            /// Internal, so rows exist only through the table's NewRowFromBuilder.
            /// </summary>
            internal MOCLSDataRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary>
            /// The getter unboxes the stored object to int, so a DBNull value throws
            /// InvalidCastException; IsMoIdNull is the guard.
            /// </summary>
            public int MoId
            {
                get { return (int)this["MoId"]; }
                set { this["MoId"] = value; }
            }

            public bool IsMoIdNull()
            {
                return IsNull("MoId");
            }

            /// <summary>
            /// MoId is not part of the key, so clearing it is allowed and leaves the row still
            /// findable by its MoDId.
            /// </summary>
            public void SetMoIdNull()
            {
                this["MoId"] = DBNull.Value;
            }

            /// <summary>
            /// This is the key column. Changing it on a row already in the table is checked against
            /// the other rows and throws ConstraintException on a clash.
            /// </summary>
            public int MoDId
            {
                get { return (int)this["MoDId"]; }
                set { this["MoDId"] = value; }
            }

            /// <summary>
            /// Rows in the table cannot hold null here because of the key, so a true result comes
            /// from a detached row whose MoDId has not been set yet.
            /// </summary>
            public bool IsMoDIdNull()
            {
                return IsNull("MoDId");
            }

            /// <summary>
            /// For a row already in the table, this assignment is rejected, because the primary key
            /// makes MoDId non-nullable.
            /// </summary>
            public void SetMoDIdNull()
            {
                this["MoDId"] = DBNull.Value;
            }

            /// <summary>
            /// Kept beside MoId with no link between them; the table does not check that rows
            /// sharing a MoId also share a MoCode.
            /// </summary>
            public string MoCode
            {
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

            /// <summary>
            /// A plain int column. The table is not ordered by it, so this[index] follows the order
            /// rows were added unless a caller sorts, for example through a DataView.
            /// </summary>
            public int SortSeq
            {
                get { return (int)this["SortSeq"]; }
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

            /// <summary>
            /// Stored as a raw int; no range of values is checked here.
            /// </summary>
            public int MoClass
            {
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

            /// <summary>
            /// The string given to the indexer must match a column name added in the constructor; a
            /// misspelling compiles and throws ArgumentException only when the property is first
            /// used.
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

            public void SetInvCodeNull()
            {
                this["InvCode"] = DBNull.Value;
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

            public string InvAddCode
            {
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

            public string InvUnit
            {
                get { return (string)this["InvUnit"]; }
                set { this["InvUnit"] = value; }
            }

            public bool IsInvUnitNull()
            {
                return IsNull("InvUnit");
            }

            public void SetInvUnitNull()
            {
                this["InvUnit"] = DBNull.Value;
            }

            public string AuxUnitName
            {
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

            public string BasEngineerFigNo
            {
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

            /// <summary>
            /// The column's declared type means any non-null value stored here is a decimal, so the
            /// unboxing cast fails only on DBNull.
            /// </summary>
            public decimal Qty
            {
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

            /// <summary>
            /// AuxQty is its own column; writing Qty or ChangeRate does not recompute it, and each
            /// value stays as set.
            /// </summary>
            public decimal AuxQty
            {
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

            /// <summary>
            /// Like the other quantities, MrpQty is stored and read as given; nothing here derives
            /// it from another column.
            /// </summary>
            public decimal MrpQty
            {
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

            public string MoLotCode
            {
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

            /// <summary>
            /// DateTime values keep the column's default DateTimeMode, UnspecifiedLocal, which
            /// governs how their Kind is written and read when the data set is serialized.
            /// </summary>
            public DateTime StartDate
            {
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

            /// <summary>
            /// Nothing relates StartDate and DueDate here, so a due date earlier than the start
            /// date is stored as given.
            /// </summary>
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

            /// <summary>
            /// Spelled MdeptCode in this table but MDeptCode in the generation table; each class's
            /// strings must keep their own table's spelling.
            /// </summary>
            public string MdeptCode
            {
                get { return (string)this["MdeptCode"]; }
                set { this["MdeptCode"] = value; }
            }

            public bool IsMdeptCodeNull()
            {
                return IsNull("MdeptCode");
            }

            public void SetMdeptCodeNull()
            {
                this["MdeptCode"] = DBNull.Value;
            }

            /// <summary>
            /// DeptName is not looked up from MdeptCode; changing one leaves the other unchanged.
            /// </summary>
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

            /// <summary>
            /// SoType, SoCode and SoSeq have null tests here, while in the generation table the
            /// same columns have none.
            /// </summary>
            public int SoType
            {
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

            public string CustomCode
            {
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

            /// <summary>
            /// Status is stored as a raw int with no check on its range; callers compare the number
            /// themselves.
            /// </summary>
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

            /// <summary>
            /// DeclaredQty, QualifiedInQty and UnQualifiedInQty are independent columns; setting
            /// one does not change the others.
            /// </summary>
            public decimal DeclaredQty
            {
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

            /// <summary>
            /// ReasonCode and ReasonDesc are separate columns, so assigning a new code leaves the
            /// old description in place until it is set too.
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

            public void SetReasonCodeNull()
            {
                this["ReasonCode"] = DBNull.Value;
            }

            public string ReasonDesc
            {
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

            /// <summary>
            /// CloseDate and OrgClsDate are separate columns; setting one leaves the other
            /// unchanged, and comparing them needs both null tests first.
            /// </summary>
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

            public DateTime OrgClsDate
            {
                get { return (DateTime)this["OrgClsDate"]; }
                set { this["OrgClsDate"] = value; }
            }

            public bool IsOrgClsDateNull()
            {
                return IsNull("OrgClsDate");
            }

            public void SetOrgClsDateNull()
            {
                this["OrgClsDate"] = DBNull.Value;
            }

            /// <summary>
            /// The getter casts to byte[] and throws on DBNull; an empty array, by contrast, is a
            /// non-null value and passes IsUftsNull.
            /// </summary>
            public byte[] Ufts
            {
                get { return (byte[])this["Ufts"]; }
                set { this["Ufts"] = value; }
            }

            public bool IsUftsNull()
            {
                return IsNull("Ufts");
            }

            public void SetUftsNull()
            {
                this["Ufts"] = DBNull.Value;
            }

            /// <summary>
            /// VerifyState, like Status, is a raw int with no range check here.
            /// </summary>
            public int VerifyState
            {
                get { return (int)this["VerifyState"]; }
                set { this["VerifyState"] = value; }
            }

            public bool IsVerifyStateNull()
            {
                return IsNull("VerifyState");
            }

            public void SetVerifyStateNull()
            {
                this["VerifyState"] = DBNull.Value;
            }

            /// <summary>
            /// WcCode and WcDesc, like the reason pair, are set independently; one does not fill in
            /// the other.
            /// </summary>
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

            /// <summary>
            /// DailyQty and AuxDailyQty are stored as given; nothing here derives them from Qty or
            /// OrgDays.
            /// </summary>
            public decimal DailyQty
            {
                get { return (decimal)this["DailyQty"]; }
                set { this["DailyQty"] = value; }
            }

            public bool IsDailyQtyNull()
            {
                return IsNull("DailyQty");
            }

            public void SetDailyQtyNull()
            {
                this["DailyQty"] = DBNull.Value;
            }

            public decimal AuxDailyQty
            {
                get { return (decimal)this["AuxDailyQty"]; }
                set { this["AuxDailyQty"] = value; }
            }

            public bool IsAuxDailyQtyNull()
            {
                return IsNull("AuxDailyQty");
            }

            public void SetAuxDailyQtyNull()
            {
                this["AuxDailyQty"] = DBNull.Value;
            }

            /// <summary>
            /// OrgDays is a plain int column with its own null test; zero and DBNull are different
            /// states here.
            /// </summary>
            public int OrgDays
            {
                get { return (int)this["OrgDays"]; }
                set { this["OrgDays"] = value; }
            }

            public bool IsOrgDaysNull()
            {
                return IsNull("OrgDays");
            }

            public void SetOrgDaysNull()
            {
                this["OrgDays"] = DBNull.Value;
            }

            /// <summary>
            /// Errflag and ErrNo are independent int columns. Setting one neither sets nor clears
            /// the other, so each needs its own null test before reading.
            /// </summary>
            public int Errflag
            {
                get { return (int)this["Errflag"]; }
                set { this["Errflag"] = value; }
            }

            public bool IsErrflagNull()
            {
                return IsNull("Errflag");
            }

            public void SetErrflagNull()
            {
                this["Errflag"] = DBNull.Value;
            }

            public int ErrNo
            {
                get { return (int)this["ErrNo"]; }
                set { this["ErrNo"] = value; }
            }

            public bool IsErrNoNull()
            {
                return IsNull("ErrNo");
            }

            public void SetErrNoNull()
            {
                this["ErrNo"] = DBNull.Value;
            }

            /// <summary>
            /// The DateTime getter throws on DBNull; test IsProcdateNull first on rows where no
            /// processing date was written.
            /// </summary>
            public DateTime Procdate
            {
                get { return (DateTime)this["Procdate"]; }
                set { this["Procdate"] = value; }
            }

            public bool IsProcdateNull()
            {
                return IsNull("Procdate");
            }

            /// <summary>
            /// Writes DBNull, after which IsProcdateNull reports true and the Procdate getter
            /// throws until a new date is assigned.
            /// </summary>
            public void SetProcdateNull()
            {
                this["Procdate"] = DBNull.Value;
            }
        }
    }
}

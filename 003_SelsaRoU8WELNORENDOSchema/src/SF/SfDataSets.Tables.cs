// The tables of the shop-floor DataSets that 003 names without a body (SfDataSets.cs): the columns
// their commands (038 SQLCCommonPRouting, SQLCOpTransform, SQLCWorkCenter, SQLCWorkShift) read and
// their entities use, in the plain form of the generated typed DataSets.
using System;
using System.Data;
using System.Runtime.Serialization;

namespace SelsaRo.U8.WELNOREN.DOSchema.SF
{
    public partial class CommonPRoutingDs
    {
        /// <summary>
        /// Typed handle on the SharingPRouting table. Only InitVars sets it, so it stays null until
        /// InitVars runs; every constructor and Clone therefore calls InitVars last.
        /// </summary>
        private SharingPRoutingDataTable __tableSharingPRouting;
        /// <summary>
        /// Typed handle on the CommonPRoutings table. Like the field above it is found by table
        /// name, so renaming the table in its constructor without changing the key in InitVars
        /// leaves this field null.
        /// </summary>
        private CommonPRoutingsDataTable __tableCommonPRoutings;

        public CommonPRoutingDs()
        {
            // DataSetName is the name of the set itself; InitVars never reads it, and it is
            // separate from the table names that InitVars does look up.
            DataSetName = "CommonPRoutingDs";
            // The tables are added before InitVars because InitVars finds them by name in Tables.
            // Reversing the order would leave both typed properties returning null.
            Tables.Add(new SharingPRoutingDataTable());
            Tables.Add(new CommonPRoutingsDataTable());
            InitVars();
        }

        /// <summary>
        /// On the deserialization path the base DataSet constructor restores the set from info. The
        /// public constructor does not run, so no tables are added by this class here.
        /// </summary>
        protected CommonPRoutingDs(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Binds the typed fields to whatever tables the base constructor restored. Without
            // this call both properties would return null after deserialization.
            InitVars();
        }

        public override DataSet Clone()
        {
            // base.Clone creates an instance of the same runtime type, which is why this cast
            // holds. The new set carries the structure but none of the rows.
            CommonPRoutingDs cln = (CommonPRoutingDs)base.Clone();
            // Re-reads the clone's fields from the clone's own Tables collection, so its typed
            // properties refer to the tables the clone actually holds and not to tables from its
            // construction.
            cln.InitVars();
            return cln;
        }

        private void InitVars()
        {
            // The string indexer of DataTableCollection returns null for a name it does not hold,
            // and casting null succeeds. A missing table therefore shows up later as a null
            // property at the caller, while a same-named table of another class throws
            // InvalidCastException here.
            __tableSharingPRouting = (SharingPRoutingDataTable)Tables["SharingPRouting"];
            __tableCommonPRoutings = (CommonPRoutingsDataTable)Tables["CommonPRoutings"];
        }

        /// <summary>
        /// Returns the cached field rather than looking the table up again. If the table is later
        /// removed or replaced through Tables, this property does not see the change until InitVars
        /// runs again.
        /// </summary>
        public SharingPRoutingDataTable SharingPRouting
        {
            get { return __tableSharingPRouting; }
        }

        public CommonPRoutingsDataTable CommonPRoutings
        {
            get { return __tableCommonPRoutings; }
        }

        /// <summary>
        /// Marks the table class serializable. The protected (info, context) constructor below lets
        /// deserialization rebuild this class instead of a plain DataTable.
        /// </summary>
        [Serializable]
        public class SharingPRoutingDataTable : DataTable
        {
            /// <summary>
            /// The name passed to base must equal the key used by InitVars, "SharingPRouting"; if
            /// it differs, the lookup returns null.
            /// </summary>
            public SharingPRoutingDataTable()
                : base("SharingPRouting")
            {
                // Columns get ordinals in the order they are added: AutoId 0, PRoutingId 1, PartId
                // 2, SharingPartId 3, Ufts 4. No primary key, unique constraint or AllowDBNull
                // change is set, so duplicate ids and DBNull are accepted in every column.
                Columns.Add("AutoId", typeof(string));
                Columns.Add("PRoutingId", typeof(int));
                Columns.Add("PartId", typeof(int));
                Columns.Add("SharingPartId", typeof(int));
                Columns.Add("Ufts", typeof(byte[]));
            }

            /// <summary>
            /// The body is empty because the base DataTable constructor restores the columns and
            /// rows from info.
            /// </summary>
            protected SharingPRoutingDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
            }

            /// <summary>
            /// Casts the untyped row to the typed row. Rows[index] throws IndexOutOfRangeException
            /// when index is negative or not below Rows.Count; for example, index 3 on a table of 3
            /// rows throws.
            /// </summary>
            public SharingPRoutingRow this[int index]
            {
                get { return (SharingPRoutingRow)Rows[index]; }
            }

            /// <summary>
            /// NewRow builds its row through NewRowFromBuilder below, which is what makes this cast
            /// valid. The row is detached: it is not in Rows until AddSharingPRoutingRow is called,
            /// and its cells start as DBNull.
            /// </summary>
            public SharingPRoutingRow NewSharingPRoutingRow()
            {
                return (SharingPRoutingRow)NewRow();
            }

            /// <summary>
            /// Rows.Add throws ArgumentException if the row already belongs to this table or to
            /// another one. A row must come from NewSharingPRoutingRow on this same table.
            /// </summary>
            public void AddSharingPRoutingRow(SharingPRoutingRow row)
            {
                Rows.Add(row);
            }

            /// <summary>
            /// DataTable calls this when it needs a new empty table of the same kind, as in Clone
            /// and Copy. Copies therefore stay SharingPRoutingDataTable and still pass the cast in
            /// InitVars.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new SharingPRoutingDataTable();
            }

            /// <summary>
            /// Tells DataTable which DataRow subclass its rows are, so the row arrays it builds are
            /// typed as SharingPRoutingRow.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(SharingPRoutingRow);
            }

            /// <summary>
            /// Every row this table creates passes through here. That is why the casts in the
            /// indexer and in NewSharingPRoutingRow cannot fail for rows of this table.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new SharingPRoutingRow(builder);
            }
        }

        /// <summary>
        /// Typed view over one SharingPRouting row. Each property reads or writes the cell with the
        /// same column name through the DataRow string indexer.
        /// </summary>
        public class SharingPRoutingRow : DataRow
        {
            /// <summary>
            /// The constructor is internal, so code outside the assembly gets rows only through the
            /// table's NewSharingPRoutingRow.
            /// </summary>
            internal SharingPRoutingRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary>
            /// AutoId is stored as a string, while PRoutingId, PartId and SharingPartId are int.
            /// </summary>
            public string AutoId
            {
                // The getter casts the raw cell. A cell holding DBNull, as every cell of a new row
                // does until it is set, makes this throw InvalidCastException.
                get { return (string)this["AutoId"]; }
                set { this["AutoId"] = value; }
            }

            public int PRoutingId
            {
                // Unboxing DBNull to int also throws InvalidCastException. Test with
                // IsNull("PRoutingId") before reading a row whose cell may be unset.
                get { return (int)this["PRoutingId"]; }
                set { this["PRoutingId"] = value; }
            }

            public int PartId
            {
                get { return (int)this["PartId"]; }
                set { this["PartId"] = value; }
            }

            public int SharingPartId
            {
                get { return (int)this["SharingPartId"]; }
                set { this["SharingPartId"] = value; }
            }

            public byte[] Ufts
            {
                // Reading Ufts from a row where it was never set throws, just as the other getters
                // do.
                get { return (byte[])this["Ufts"]; }
                set { this["Ufts"] = value; }
            }

            /// <summary>
            /// PartId is the only column of this row with its own null test. Call it before reading
            /// PartId, because the int getter throws when the cell is DBNull.
            /// </summary>
            public bool IsPartIdNull()
            {
                return IsNull("PartId");
            }

            /// <summary>
            /// Writes DBNull straight to the cell because the typed int setter has no way to
            /// express a missing value.
            /// </summary>
            public void SetPartIdNull()
            {
                this["PartId"] = DBNull.Value;
            }
        }

        /// <summary>
        /// Holds the same five columns as SharingPRoutingDataTable, with the same names, types and
        /// order, under the table name CommonPRoutings. The two are separate classes, so a row of
        /// one is rejected by Rows.Add of the other.
        /// </summary>
        [Serializable]
        public class CommonPRoutingsDataTable : DataTable
        {
            /// <summary>
            /// The name must match the key "CommonPRoutings" in InitVars.
            /// </summary>
            public CommonPRoutingsDataTable()
                : base("CommonPRoutings")
            {
                // The ordinals match those of SharingPRouting, 0 to 4, so code that reads by
                // ordinal works the same on both tables.
                Columns.Add("AutoId", typeof(string));
                Columns.Add("PRoutingId", typeof(int));
                Columns.Add("PartId", typeof(int));
                Columns.Add("SharingPartId", typeof(int));
                Columns.Add("Ufts", typeof(byte[]));
            }

            protected CommonPRoutingsDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
            }

            public CommonPRoutingsRow this[int index]
            {
                // Throws IndexOutOfRangeException for an index outside 0 to Rows.Count - 1.
                get { return (CommonPRoutingsRow)Rows[index]; }
            }

            public CommonPRoutingsRow NewCommonPRoutingsRow()
            {
                // The row is detached, with every cell DBNull, until AddCommonPRoutingsRow puts it
                // into Rows.
                return (CommonPRoutingsRow)NewRow();
            }

            public void AddCommonPRoutingsRow(CommonPRoutingsRow row)
            {
                Rows.Add(row);
            }

            /// <summary>
            /// Keeps Clone and Copy of this table typed as CommonPRoutingsDataTable.
            /// </summary>
            protected override DataTable CreateInstance()
            {
                return new CommonPRoutingsDataTable();
            }

            protected override Type GetRowType()
            {
                return typeof(CommonPRoutingsRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // Every NewRow call on this table goes through here, which is what makes the typed
                // casts above valid.
                return new CommonPRoutingsRow(builder);
            }
        }

        /// <summary>
        /// Typed row for CommonPRoutings, with the same properties and the same behaviour on DBNull
        /// as SharingPRoutingRow.
        /// </summary>
        public class CommonPRoutingsRow : DataRow
        {
            internal CommonPRoutingsRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public string AutoId
            {
                // Throws InvalidCastException if AutoId is still DBNull.
                get { return (string)this["AutoId"]; }
                set { this["AutoId"] = value; }
            }

            public int PRoutingId
            {
                get { return (int)this["PRoutingId"]; }
                set { this["PRoutingId"] = value; }
            }

            public int PartId
            {
                get { return (int)this["PartId"]; }
                set { this["PartId"] = value; }
            }

            public int SharingPartId
            {
                get { return (int)this["SharingPartId"]; }
                set { this["SharingPartId"] = value; }
            }

            public byte[] Ufts
            {
                get { return (byte[])this["Ufts"]; }
                set { this["Ufts"] = value; }
            }

            /// <summary>
            /// As in the other routing row, PartId is the only column with a null test; the other
            /// columns can use the inherited IsNull(name).
            /// </summary>
            public bool IsPartIdNull()
            {
                return IsNull("PartId");
            }

            public void SetPartIdNull()
            {
                this["PartId"] = DBNull.Value;
            }
        }
    }

    public partial class OpTransformDs
    {
        /// <summary>
        /// Stays null until InitVars finds the table named "OpTransform".
        /// </summary>
        private OpTransformDataTable __tableOpTransform;

        public OpTransformDs()
        {
            DataSetName = "OpTransformDs";
            // The table is added before InitVars so that the lookup by name finds it.
            Tables.Add(new OpTransformDataTable());
            InitVars();
        }

        protected OpTransformDs(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Rebinds the field after the base constructor restores the set from serialized data.
            InitVars();
        }

        public override DataSet Clone()
        {
            OpTransformDs cln = (OpTransformDs)base.Clone();
            // Points the clone's field at the clone's own OpTransform table.
            cln.InitVars();
            return cln;
        }

        private void InitVars()
        {
            // A missing table yields null here, not an exception.
            __tableOpTransform = (OpTransformDataTable)Tables["OpTransform"];
        }

        public OpTransformDataTable OpTransform
        {
            get { return __tableOpTransform; }
        }

        [Serializable]
        public class OpTransformDataTable : DataTable
        {
            /// <summary>
            /// The base name "OpTransform" is the key InitVars uses.
            /// </summary>
            public OpTransformDataTable()
                : base("OpTransform")
            {
                // There are 56 columns, with ordinals following this order: TransformId is 0 and
                // BFedFlag, added last, is 55. For example, QcFlag is the 44th column added, so
                // its ordinal is 43. No key or constraint is declared.
                Columns.Add("TransformId", typeof(int));
                Columns.Add("DocCode", typeof(string));
                // DocDate is one full DateTime value, while creation and modification are each
                // split below into a Date column and a Time column.
                Columns.Add("DocDate", typeof(global::System.DateTime));
                Columns.Add("MoId", typeof(int));
                Columns.Add("MoDId", typeof(int));
                Columns.Add("MoRoutingId", typeof(int));
                Columns.Add("MoRoutingDId", typeof(int));
                Columns.Add("TransformType", typeof(int));
                Columns.Add("OpStatus", typeof(int));
                // The quantity columns are decimal, but Define7 and Define16 are double.
                // Arithmetic that mixes them needs an explicit conversion, because C# has no
                // implicit conversion between double and decimal.
                Columns.Add("TransOutQty", typeof(decimal));
                Columns.Add("InMoRoutingDId", typeof(int));
                Columns.Add("QualifiedQty", typeof(decimal));
                Columns.Add("ScrapQty", typeof(decimal));
                Columns.Add("RefusedQty", typeof(decimal));
                Columns.Add("DeclareQty", typeof(decimal));
                Columns.Add("MachiningQty", typeof(decimal));
                Columns.Add("DeclaredQty", typeof(decimal));
                Columns.Add("Remark", typeof(string));
                // CreateDate and CreateTime are separate DateTime columns, as are ModifyDate and
                // ModifyTime. Nothing in this class combines them.
                Columns.Add("CreateDate", typeof(global::System.DateTime));
                Columns.Add("CreateTime", typeof(global::System.DateTime));
                Columns.Add("CreateUser", typeof(string));
                Columns.Add("ModifyDate", typeof(global::System.DateTime));
                Columns.Add("ModifyTime", typeof(global::System.DateTime));
                Columns.Add("ModifyUser", typeof(string));
                // UpdCount is a plain int column; nothing here increments it.
                Columns.Add("UpdCount", typeof(int));
                Columns.Add("Ufts", typeof(byte[]));
                // Define1 to Define16 have mixed types: DateTime at 4 and 6, int at 5 and 15,
                // double at 7 and 16, and string for the rest. Each property must be read with its
                // own type.
                Columns.Add("Define1", typeof(string));
                Columns.Add("Define2", typeof(string));
                Columns.Add("Define3", typeof(string));
                Columns.Add("Define4", typeof(global::System.DateTime));
                Columns.Add("Define5", typeof(int));
                Columns.Add("Define6", typeof(global::System.DateTime));
                Columns.Add("Define7", typeof(double));
                Columns.Add("Define8", typeof(string));
                Columns.Add("Define9", typeof(string));
                Columns.Add("Define10", typeof(string));
                Columns.Add("Define11", typeof(string));
                Columns.Add("Define12", typeof(string));
                Columns.Add("Define13", typeof(string));
                Columns.Add("Define14", typeof(string));
                Columns.Add("Define15", typeof(int));
                Columns.Add("Define16", typeof(double));
                Columns.Add("VTid", typeof(int));
                // QcFlag, OutQcFlag and BFedFlag are bool. Like the value columns, their getters
                // throw on DBNull.
                Columns.Add("QcFlag", typeof(bool));
                Columns.Add("OutQcFlag", typeof(bool));
                Columns.Add("InAuxUnitCode", typeof(string));
                // InChangeRate is decimal, and InAuxUnitCode is one of the few columns here with a
                // null test.
                Columns.Add("InChangeRate", typeof(decimal));
                Columns.Add("ReasonCode", typeof(string));
                Columns.Add("QualifiedReasonCode", typeof(string));
                Columns.Add("RefusedReasonCode", typeof(string));
                Columns.Add("ScrapReasonCode", typeof(string));
                Columns.Add("QcType", typeof(int));
                Columns.Add("CheckId", typeof(int));
                Columns.Add("WorkHrId", typeof(int));
                Columns.Add("Status", typeof(int));
                Columns.Add("BFedFlag", typeof(bool));
            }

            /// <summary>
            /// Deserialization restores all 56 columns through the base constructor.
            /// </summary>
            protected OpTransformDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
            }

            public OpTransformRow this[int index]
            {
                // Typed access by position; an index outside 0 to Rows.Count - 1 throws
                // IndexOutOfRangeException.
                get { return (OpTransformRow)Rows[index]; }
            }

            public OpTransformRow NewOpTransformRow()
            {
                // Every cell of the new row is DBNull until set, so reading any property before
                // setting it throws.
                return (OpTransformRow)NewRow();
            }

            public void AddOpTransformRow(OpTransformRow row)
            {
                // Throws ArgumentException if the row is already in a table.
                Rows.Add(row);
            }

            protected override DataTable CreateInstance()
            {
                // Keeps copies of the table typed.
                return new OpTransformDataTable();
            }

            protected override Type GetRowType()
            {
                return typeof(OpTransformRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // Guarantees that rows of this table are OpTransformRow.
                return new OpTransformRow(builder);
            }
        }

        /// <summary>
        /// Typed row with one property per column: 56 properties, each a cast over the cell of the
        /// same name.
        /// </summary>
        public class OpTransformRow : DataRow
        {
            internal OpTransformRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public int TransformId
            {
                // Every getter in this class casts its cell directly. A DBNull cell throws
                // InvalidCastException, whether the column holds a value type or a string.
                get { return (int)this["TransformId"]; }
                set { this["TransformId"] = value; }
            }

            public string DocCode
            {
                get { return (string)this["DocCode"]; }
                set { this["DocCode"] = value; }
            }

            public global::System.DateTime DocDate
            {
                // A DBNull DocDate throws here instead of returning DateTime.MinValue.
                get { return (global::System.DateTime)this["DocDate"]; }
                set { this["DocDate"] = value; }
            }

            public int MoId
            {
                get { return (int)this["MoId"]; }
                set { this["MoId"] = value; }
            }

            public int MoDId
            {
                get { return (int)this["MoDId"]; }
                set { this["MoDId"] = value; }
            }

            public int MoRoutingId
            {
                get { return (int)this["MoRoutingId"]; }
                set { this["MoRoutingId"] = value; }
            }

            public int MoRoutingDId
            {
                get { return (int)this["MoRoutingDId"]; }
                set { this["MoRoutingDId"] = value; }
            }

            public int TransformType
            {
                get { return (int)this["TransformType"]; }
                set { this["TransformType"] = value; }
            }

            public int OpStatus
            {
                get { return (int)this["OpStatus"]; }
                set { this["OpStatus"] = value; }
            }

            public decimal TransOutQty
            {
                // Reading a quantity that was never set throws rather than returning zero.
                get { return (decimal)this["TransOutQty"]; }
                set { this["TransOutQty"] = value; }
            }

            public int InMoRoutingDId
            {
                get { return (int)this["InMoRoutingDId"]; }
                set { this["InMoRoutingDId"] = value; }
            }

            public decimal QualifiedQty
            {
                get { return (decimal)this["QualifiedQty"]; }
                set { this["QualifiedQty"] = value; }
            }

            public decimal ScrapQty
            {
                get { return (decimal)this["ScrapQty"]; }
                set { this["ScrapQty"] = value; }
            }

            public decimal RefusedQty
            {
                get { return (decimal)this["RefusedQty"]; }
                set { this["RefusedQty"] = value; }
            }

            public decimal DeclareQty
            {
                get { return (decimal)this["DeclareQty"]; }
                set { this["DeclareQty"] = value; }
            }

            public decimal MachiningQty
            {
                get { return (decimal)this["MachiningQty"]; }
                set { this["MachiningQty"] = value; }
            }

            public decimal DeclaredQty
            {
                get { return (decimal)this["DeclaredQty"]; }
                set { this["DeclaredQty"] = value; }
            }

            public string Remark
            {
                get { return (string)this["Remark"]; }
                set { this["Remark"] = value; }
            }

            public global::System.DateTime CreateDate
            {
                get { return (global::System.DateTime)this["CreateDate"]; }
                set { this["CreateDate"] = value; }
            }

            public global::System.DateTime CreateTime
            {
                get { return (global::System.DateTime)this["CreateTime"]; }
                set { this["CreateTime"] = value; }
            }

            public string CreateUser
            {
                get { return (string)this["CreateUser"]; }
                set { this["CreateUser"] = value; }
            }

            public global::System.DateTime ModifyDate
            {
                get { return (global::System.DateTime)this["ModifyDate"]; }
                set { this["ModifyDate"] = value; }
            }

            public global::System.DateTime ModifyTime
            {
                get { return (global::System.DateTime)this["ModifyTime"]; }
                set { this["ModifyTime"] = value; }
            }

            public string ModifyUser
            {
                get { return (string)this["ModifyUser"]; }
                set { this["ModifyUser"] = value; }
            }

            public int UpdCount
            {
                get { return (int)this["UpdCount"]; }
                set { this["UpdCount"] = value; }
            }

            public byte[] Ufts
            {
                get { return (byte[])this["Ufts"]; }
                set { this["Ufts"] = value; }
            }

            public string Define1
            {
                get { return (string)this["Define1"]; }
                set { this["Define1"] = value; }
            }

            public string Define2
            {
                get { return (string)this["Define2"]; }
                set { this["Define2"] = value; }
            }

            public string Define3
            {
                get { return (string)this["Define3"]; }
                set { this["Define3"] = value; }
            }

            public global::System.DateTime Define4
            {
                // Define4 and Define6 are DateTime, so they cannot be read as strings like the
                // other Define columns.
                get { return (global::System.DateTime)this["Define4"]; }
                set { this["Define4"] = value; }
            }

            public int Define5
            {
                get { return (int)this["Define5"]; }
                set { this["Define5"] = value; }
            }

            public global::System.DateTime Define6
            {
                get { return (global::System.DateTime)this["Define6"]; }
                set { this["Define6"] = value; }
            }

            public double Define7
            {
                // Define7 reads as double.
                get { return (double)this["Define7"]; }
                set { this["Define7"] = value; }
            }

            public string Define8
            {
                get { return (string)this["Define8"]; }
                set { this["Define8"] = value; }
            }

            public string Define9
            {
                get { return (string)this["Define9"]; }
                set { this["Define9"] = value; }
            }

            public string Define10
            {
                get { return (string)this["Define10"]; }
                set { this["Define10"] = value; }
            }

            public string Define11
            {
                get { return (string)this["Define11"]; }
                set { this["Define11"] = value; }
            }

            public string Define12
            {
                get { return (string)this["Define12"]; }
                set { this["Define12"] = value; }
            }

            public string Define13
            {
                get { return (string)this["Define13"]; }
                set { this["Define13"] = value; }
            }

            public string Define14
            {
                get { return (string)this["Define14"]; }
                set { this["Define14"] = value; }
            }

            public int Define15
            {
                // Define15 reads as int.
                get { return (int)this["Define15"]; }
                set { this["Define15"] = value; }
            }

            public double Define16
            {
                get { return (double)this["Define16"]; }
                set { this["Define16"] = value; }
            }

            public int VTid
            {
                get { return (int)this["VTid"]; }
                set { this["VTid"] = value; }
            }

            public bool QcFlag
            {
                // A DBNull QcFlag throws rather than reading as false.
                get { return (bool)this["QcFlag"]; }
                set { this["QcFlag"] = value; }
            }

            public bool OutQcFlag
            {
                get { return (bool)this["OutQcFlag"]; }
                set { this["OutQcFlag"] = value; }
            }

            public string InAuxUnitCode
            {
                get { return (string)this["InAuxUnitCode"]; }
                set { this["InAuxUnitCode"] = value; }
            }

            public decimal InChangeRate
            {
                get { return (decimal)this["InChangeRate"]; }
                set { this["InChangeRate"] = value; }
            }

            public string ReasonCode
            {
                get { return (string)this["ReasonCode"]; }
                set { this["ReasonCode"] = value; }
            }

            public string QualifiedReasonCode
            {
                get { return (string)this["QualifiedReasonCode"]; }
                set { this["QualifiedReasonCode"] = value; }
            }

            public string RefusedReasonCode
            {
                get { return (string)this["RefusedReasonCode"]; }
                set { this["RefusedReasonCode"] = value; }
            }

            public string ScrapReasonCode
            {
                get { return (string)this["ScrapReasonCode"]; }
                set { this["ScrapReasonCode"] = value; }
            }

            public int QcType
            {
                get { return (int)this["QcType"]; }
                set { this["QcType"] = value; }
            }

            public int CheckId
            {
                get { return (int)this["CheckId"]; }
                set { this["CheckId"] = value; }
            }

            public int WorkHrId
            {
                get { return (int)this["WorkHrId"]; }
                set { this["WorkHrId"] = value; }
            }

            public int Status
            {
                get { return (int)this["Status"]; }
                set { this["Status"] = value; }
            }

            public bool BFedFlag
            {
                get { return (bool)this["BFedFlag"]; }
                set { this["BFedFlag"] = value; }
            }

            /// <summary>
            /// Null tests exist only for InAuxUnitCode, ReasonCode, QualifiedReasonCode,
            /// RefusedReasonCode and ScrapReasonCode. Every other column needs the inherited
            /// IsNull(name) before it is read.
            /// </summary>
            public bool IsInAuxUnitCodeNull()
            {
                return IsNull("InAuxUnitCode");
            }

            public void SetInAuxUnitCodeNull()
            {
                // Writes DBNull to the cell, marking the code as absent; a later read of
                // InAuxUnitCode then throws until a string is set.
                this["InAuxUnitCode"] = DBNull.Value;
            }

            public bool IsReasonCodeNull()
            {
                return IsNull("ReasonCode");
            }

            public void SetReasonCodeNull()
            {
                // After this call IsReasonCodeNull returns true and the ReasonCode getter throws.
                this["ReasonCode"] = DBNull.Value;
            }

            public bool IsQualifiedReasonCodeNull()
            {
                return IsNull("QualifiedReasonCode");
            }

            public void SetQualifiedReasonCodeNull()
            {
                // Same pattern for QualifiedReasonCode: DBNull in, getter throws until reset.
                this["QualifiedReasonCode"] = DBNull.Value;
            }

            public bool IsRefusedReasonCodeNull()
            {
                return IsNull("RefusedReasonCode");
            }

            public void SetRefusedReasonCodeNull()
            {
                // Same pattern for RefusedReasonCode.
                this["RefusedReasonCode"] = DBNull.Value;
            }

            public bool IsScrapReasonCodeNull()
            {
                return IsNull("ScrapReasonCode");
            }

            public void SetScrapReasonCodeNull()
            {
                // Same pattern for ScrapReasonCode.
                this["ScrapReasonCode"] = DBNull.Value;
            }
        }
    }

    public partial class WorkCenterDs
    {
        /// <summary>
        /// Set only by InitVars from the table named "WorkCenter".
        /// </summary>
        private WorkCenterDataTable __tableWorkCenter;

        public WorkCenterDs()
        {
            DataSetName = "WorkCenterDs";
            // The table is added before InitVars so the name lookup finds it.
            Tables.Add(new WorkCenterDataTable());
            InitVars();
        }

        protected WorkCenterDs(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Rebinds the field after deserialization; without this call the WorkCenter property
            // returns null.
            InitVars();
        }

        public override DataSet Clone()
        {
            WorkCenterDs cln = (WorkCenterDs)base.Clone();
            // Refreshes the clone's field so it refers to the clone's own table.
            cln.InitVars();
            return cln;
        }

        private void InitVars()
        {
            // Returns null for a missing table; a table of another class under this name throws
            // InvalidCastException.
            __tableWorkCenter = (WorkCenterDataTable)Tables["WorkCenter"];
        }

        public WorkCenterDataTable WorkCenter
        {
            get { return __tableWorkCenter; }
        }

        [Serializable]
        public class WorkCenterDataTable : DataTable
        {
            /// <summary>
            /// The table name must match the InitVars key "WorkCenter".
            /// </summary>
            public WorkCenterDataTable()
                : base("WorkCenter")
            {
                // There are 14 columns with ordinals 0 to 13 in this order: WcId is 0, DeptCode 5
                // and Ufts 13. No key makes WcId or WcCode unique.
                Columns.Add("WcId", typeof(int));
                Columns.Add("WcCode", typeof(string));
                Columns.Add("Description", typeof(string));
                Columns.Add("CalendarId", typeof(int));
                // ProductLineFlag is bool, and its getter throws on DBNull like the rest.
                Columns.Add("ProductLineFlag", typeof(bool));
                Columns.Add("DeptCode", typeof(string));
                Columns.Add("CreateDate", typeof(global::System.DateTime));
                Columns.Add("CreateTime", typeof(global::System.DateTime));
                Columns.Add("CreateUser", typeof(string));
                Columns.Add("ModifyDate", typeof(global::System.DateTime));
                Columns.Add("ModifyTime", typeof(global::System.DateTime));
                Columns.Add("ModifyUser", typeof(string));
                Columns.Add("UpdCount", typeof(int));
                Columns.Add("Ufts", typeof(byte[]));
            }

            protected WorkCenterDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
            }

            public WorkCenterRow this[int index]
            {
                // Throws IndexOutOfRangeException for an index outside 0 to Rows.Count - 1.
                get { return (WorkCenterRow)Rows[index]; }
            }

            public WorkCenterRow NewWorkCenterRow()
            {
                // The new row is detached and holds DBNull in all 14 cells.
                return (WorkCenterRow)NewRow();
            }

            public void AddWorkCenterRow(WorkCenterRow row)
            {
                // Throws ArgumentException for a row already in a table.
                Rows.Add(row);
            }

            protected override DataTable CreateInstance()
            {
                // Keeps Clone and Copy typed as WorkCenterDataTable.
                return new WorkCenterDataTable();
            }

            protected override Type GetRowType()
            {
                return typeof(WorkCenterRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // Makes every row of this table a WorkCenterRow.
                return new WorkCenterRow(builder);
            }
        }

        /// <summary>
        /// Typed row over the 14 WorkCenter cells; each property casts its cell by column name.
        /// </summary>
        public class WorkCenterRow : DataRow
        {
            internal WorkCenterRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public int WcId
            {
                // Throws InvalidCastException when WcId is DBNull.
                get { return (int)this["WcId"]; }
                set { this["WcId"] = value; }
            }

            public string WcCode
            {
                get { return (string)this["WcCode"]; }
                set { this["WcCode"] = value; }
            }

            public string Description
            {
                get { return (string)this["Description"]; }
                set { this["Description"] = value; }
            }

            public int CalendarId
            {
                // Call IsCalendarIdNull first, because a DBNull cell makes this int cast throw.
                get { return (int)this["CalendarId"]; }
                set { this["CalendarId"] = value; }
            }

            public bool ProductLineFlag
            {
                get { return (bool)this["ProductLineFlag"]; }
                set { this["ProductLineFlag"] = value; }
            }

            public string DeptCode
            {
                // Call IsDeptCodeNull first; a DBNull cell throws here too.
                get { return (string)this["DeptCode"]; }
                set { this["DeptCode"] = value; }
            }

            public global::System.DateTime CreateDate
            {
                get { return (global::System.DateTime)this["CreateDate"]; }
                set { this["CreateDate"] = value; }
            }

            public global::System.DateTime CreateTime
            {
                get { return (global::System.DateTime)this["CreateTime"]; }
                set { this["CreateTime"] = value; }
            }

            public string CreateUser
            {
                get { return (string)this["CreateUser"]; }
                set { this["CreateUser"] = value; }
            }

            public global::System.DateTime ModifyDate
            {
                get { return (global::System.DateTime)this["ModifyDate"]; }
                set { this["ModifyDate"] = value; }
            }

            public global::System.DateTime ModifyTime
            {
                get { return (global::System.DateTime)this["ModifyTime"]; }
                set { this["ModifyTime"] = value; }
            }

            public string ModifyUser
            {
                get { return (string)this["ModifyUser"]; }
                set { this["ModifyUser"] = value; }
            }

            public int UpdCount
            {
                get { return (int)this["UpdCount"]; }
                set { this["UpdCount"] = value; }
            }

            public byte[] Ufts
            {
                get { return (byte[])this["Ufts"]; }
                set { this["Ufts"] = value; }
            }

            /// <summary>
            /// CalendarId and DeptCode are the only WorkCenter columns with their own null tests.
            /// </summary>
            public bool IsCalendarIdNull()
            {
                return IsNull("CalendarId");
            }

            public void SetCalendarIdNull()
            {
                // Clears CalendarId to DBNull, which the int setter cannot do.
                this["CalendarId"] = DBNull.Value;
            }

            public bool IsDeptCodeNull()
            {
                return IsNull("DeptCode");
            }

            public void SetDeptCodeNull()
            {
                // Clears DeptCode; reading DeptCode then throws until a string is set again.
                this["DeptCode"] = DBNull.Value;
            }
        }
    }

    public partial class WorkShiftDs
    {
        /// <summary>
        /// Stays null until InitVars finds the table named "WorkShift".
        /// </summary>
        private WorkShiftDataTable __tableWorkShift;

        public WorkShiftDs()
        {
            DataSetName = "WorkShiftDs";
            // The table is added first so that InitVars can find it by name.
            Tables.Add(new WorkShiftDataTable());
            InitVars();
        }

        protected WorkShiftDs(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Rebinds the field after deserialization.
            InitVars();
        }

        public override DataSet Clone()
        {
            WorkShiftDs cln = (WorkShiftDs)base.Clone();
            // Points the clone's field at the clone's own table.
            cln.InitVars();
            return cln;
        }

        private void InitVars()
        {
            // A missing "WorkShift" table leaves this field null without an exception.
            __tableWorkShift = (WorkShiftDataTable)Tables["WorkShift"];
        }

        public WorkShiftDataTable WorkShift
        {
            get { return __tableWorkShift; }
        }

        [Serializable]
        public class WorkShiftDataTable : DataTable
        {
            /// <summary>
            /// The table name matches the key used by InitVars.
            /// </summary>
            public WorkShiftDataTable()
                : base("WorkShift")
            {
                // There are four columns with ordinals WorkShiftId 0, Code 1, Description 2 and
                // Ufts 3. No constraint prevents a repeated Code.
                Columns.Add("WorkShiftId", typeof(int));
                Columns.Add("Code", typeof(string));
                Columns.Add("Description", typeof(string));
                Columns.Add("Ufts", typeof(byte[]));
            }

            protected WorkShiftDataTable(SerializationInfo info, StreamingContext context)
                : base(info, context)
            {
            }

            public WorkShiftRow this[int index]
            {
                // Throws IndexOutOfRangeException for an index outside 0 to Rows.Count - 1.
                get { return (WorkShiftRow)Rows[index]; }
            }

            public WorkShiftRow NewWorkShiftRow()
            {
                // All four cells of the new row start as DBNull.
                return (WorkShiftRow)NewRow();
            }

            public void AddWorkShiftRow(WorkShiftRow row)
            {
                // Throws ArgumentException if the row is already in a table.
                Rows.Add(row);
            }

            protected override DataTable CreateInstance()
            {
                // Copies of the table stay WorkShiftDataTable.
                return new WorkShiftDataTable();
            }

            protected override Type GetRowType()
            {
                return typeof(WorkShiftRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // Every row of this table is a WorkShiftRow.
                return new WorkShiftRow(builder);
            }
        }

        /// <summary>
        /// This row has no per-column null tests. Use the inherited IsNull(name), for example
        /// IsNull("Code"), before reading a cell that may be unset, since each getter throws on
        /// DBNull.
        /// </summary>
        public class WorkShiftRow : DataRow
        {
            internal WorkShiftRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public int WorkShiftId
            {
                // Unboxing a DBNull WorkShiftId throws InvalidCastException.
                get { return (int)this["WorkShiftId"]; }
                set { this["WorkShiftId"] = value; }
            }

            public string Code
            {
                get { return (string)this["Code"]; }
                set { this["Code"] = value; }
            }

            public string Description
            {
                get { return (string)this["Description"]; }
                set { this["Description"] = value; }
            }

            public byte[] Ufts
            {
                // Ufts reads as byte[]; a DBNull cell throws here as well.
                get { return (byte[])this["Ufts"]; }
                set { this["Ufts"] = value; }
            }
        }
    }
}

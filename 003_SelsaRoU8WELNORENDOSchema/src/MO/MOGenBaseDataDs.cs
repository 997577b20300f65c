// The sales order lines that orders can be generated from (Usp_MO_GetMOGenBaseData) with the quantity to
// generate of each; typed are the columns the code reads. Id numbers the rows (lines split by lot size get
// their own).
using System;
using System.Data;

namespace SelsaRo.U8.WELNOREN.DOSchema.MO
{
    public partial class MOGenBaseDataDs
    {
        /// <summary>
        /// Holds the single typed table. Both constructors must set it, because the MOGenBaseData
        /// property returns this field directly and would otherwise hand back null.
        /// </summary>
        private MOGenBaseDataDataTable __mOGenBaseData;

        /// <summary>
        /// Starts with no rows. The typed table, its columns and its Id key are built and
        /// registered here; rows arrive only when a caller adds or loads them.
        /// </summary>
        public MOGenBaseDataDs()
        {
            __InitTables();
        }

        /// <summary>Binary form: the typed tables come back themselves; XML form: the data is read into new ones.</summary>
        protected MOGenBaseDataDs(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context, false)
        {
            if (Tables.Count == 0)
            {
                // The typed table is created before GetSerializationData runs, so the data it
                // reads is placed in the table this field already points to.
                __InitTables();
                GetSerializationData(info, context);
            }
            else
            {
                // If no table of that name was restored, the indexer yields null and the field
                // stays null. A restored table of another class makes the cast throw
                // InvalidCastException.
                __mOGenBaseData = (MOGenBaseDataDataTable)Tables["MOGenBaseData"];
            }
        }

        private void __InitTables()
        {
            // DataSetName becomes the root element name when the data set is written as XML.
            DataSetName = "MOGenBaseDataDs";
            __mOGenBaseData = new MOGenBaseDataDataTable();
            // Only a table registered in Tables takes part in the data set's serialization,
            // merging and XML reading; the field alone would not include it.
            Tables.Add(__mOGenBaseData);
        }

        /// <summary>
        /// Returns the field itself, so every change made through it changes the data set's own
        /// table.
        /// </summary>
        public MOGenBaseDataDataTable MOGenBaseData
        {
            get { return __mOGenBaseData; }
        }

        /// <summary>
        /// Together with the protected constructor below, the attribute lets binary serialization
        /// of the data set carry the typed table.
        /// </summary>
        [Serializable]
        public class MOGenBaseDataDataTable : DataTable, System.Collections.IEnumerable
        {
            public MOGenBaseDataDataTable()
                : base("MOGenBaseData")
            {
                // AutoIncrement uses the default seed 0 and step 1, so rows added without an Id
                // get 0, 1, 2 and so on. SoDId has no uniqueness rule, so several rows may carry
                // the same sales order line.
                Columns.Add("Id", typeof(int)).AutoIncrement = true;
                // These columns accept DBNull, but only CBomId, ChangeRate, UnGenQty and Ufts have
                // null tests on the row class. Reading any other column that holds DBNull through
                // its typed property throws InvalidCastException.
                Columns.Add("Flag", typeof(bool));
                Columns.Add("SoType", typeof(int));
                Columns.Add("DSoType", typeof(string));
                Columns.Add("SoId", typeof(int));
                Columns.Add("SoDId", typeof(int));
                Columns.Add("SoCode", typeof(string));
                Columns.Add("SoSeq", typeof(int));
                Columns.Add("PartId", typeof(int));
                Columns.Add("InvCode", typeof(string));
                Columns.Add("CBomId", typeof(int));
                Columns.Add("ChangeRate", typeof(decimal));
                Columns.Add("GroupType", typeof(int));
                Columns.Add("DueDate", typeof(DateTime));
                Columns.Add("GenQty", typeof(decimal));
                Columns.Add("UnGenQty", typeof(decimal));
                Columns.Add("MoId", typeof(int));
                Columns.Add("MoCode", typeof(string));
                Columns.Add("MDeptCode", typeof(string));
                Columns.Add("MDeptName", typeof(string));
                Columns.Add("Remark", typeof(string));
                Columns.Add("Ufts", typeof(byte[]));
                // The primary key makes Id unique and non-nullable and gives FindById the index it
                // needs. Adding a row whose Id is already present throws ConstraintException.
                PrimaryKey = new DataColumn[] { Columns["Id"] };
            }

            /// <summary>
            /// Used by binary deserialization. The base restores columns, key and rows, so the
            /// column setup of the other constructor is not repeated.
            /// </summary>
            protected MOGenBaseDataDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
            }

            /// <summary>
            /// Counts every row in Rows, including rows marked deleted whose changes are not yet
            /// accepted.
            /// </summary>
            public int Count
            {
                get { return Rows.Count; }
            }

            /// <summary>
            /// Yields rows in Rows order; each is a MOGenBaseDataRow because NewRowFromBuilder
            /// builds every row. Deleted but unaccepted rows still appear, and reading their
            /// properties throws DeletedRowInaccessibleException.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return Rows.GetEnumerator();
            }

            /// <summary>
            /// Takes a position in Rows, not an Id. In a table holding Ids 0, 1 and 2, after the
            /// row with Id 0 is removed, this[0] returns the row with Id 1. Out-of-range positions
            /// throw IndexOutOfRangeException.
            /// </summary>
            public MOGenBaseDataRow this[int index]
            {
                get { return (MOGenBaseDataRow)Rows[index]; }
            }

            /// <summary>
            /// Looks the value up through the primary key and returns null, not an exception, when
            /// no row has that Id.
            /// </summary>
            public MOGenBaseDataRow FindById(int id)
            {
                return (MOGenBaseDataRow)Rows.Find(id);
            }

            /// <summary>
            /// The row comes back detached, holding column defaults; it joins the table only
            /// through AddMOGenBaseDataRow.
            /// </summary>
            public MOGenBaseDataRow NewMOGenBaseDataRow()
            {
                return (MOGenBaseDataRow)NewRow();
            }

            /// <summary>
            /// Rows.Add enforces the key, so a duplicate or null Id throws, as does a row that
            /// already belongs to a table.
            /// </summary>
            public void AddMOGenBaseDataRow(MOGenBaseDataRow row)
            {
                Rows.Add(row);
            }

            protected override Type GetRowType()
            {
                return typeof(MOGenBaseDataRow);
            }

            /// <summary>
            /// Every row this table makes, whether by NewRow, loading or merging, passes through
            /// here, which keeps the casts to MOGenBaseDataRow valid.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new MOGenBaseDataRow(builder);
            }
        }

        public class MOGenBaseDataRow : DataRow
        {
            /// <summary>
            /// Internal, so rows come into being only through the table's NewRowFromBuilder.
            /// </summary>
            internal MOGenBaseDataRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary>
            /// Each property reads and writes its column by a string name. Renaming a column in the
            /// table constructor without changing that string makes the property throw
            /// ArgumentException at first use.
            /// </summary>
            public int Id
            {
                get { return (int)this["Id"]; }
                set { this["Id"] = value; }
            }

            public bool Flag
            {
                get { return (bool)this["Flag"]; }
                set { this["Flag"] = value; }
            }

            public int SoType
            {
                get { return (int)this["SoType"]; }
                set { this["SoType"] = value; }
            }

            public string DSoType
            {
                get { return (string)this["DSoType"]; }
                set { this["DSoType"] = value; }
            }

            public int SoId
            {
                get { return (int)this["SoId"]; }
                set { this["SoId"] = value; }
            }

            public int SoDId
            {
                get { return (int)this["SoDId"]; }
                set { this["SoDId"] = value; }
            }

            public string SoCode
            {
                get { return (string)this["SoCode"]; }
                set { this["SoCode"] = value; }
            }

            public int SoSeq
            {
                get { return (int)this["SoSeq"]; }
                set { this["SoSeq"] = value; }
            }

            public int PartId
            {
                get { return (int)this["PartId"]; }
                set { this["PartId"] = value; }
            }

            public string InvCode
            {
                get { return (string)this["InvCode"]; }
                set { this["InvCode"] = value; }
            }

            public int CBomId
            {
                get { return (int)this["CBomId"]; }
                set { this["CBomId"] = value; }
            }

            /// <summary>
            /// Call this before reading CBomId, whose int cast throws on DBNull.
            /// </summary>
            public bool IsCBomIdNull()
            {
                return IsNull("CBomId");
            }

            public void SetCBomIdNull()
            {
                this["CBomId"] = DBNull.Value;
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

            public int GroupType
            {
                get { return (int)this["GroupType"]; }
                set { this["GroupType"] = value; }
            }

            public DateTime DueDate
            {
                get { return (DateTime)this["DueDate"]; }
                set { this["DueDate"] = value; }
            }

            public decimal GenQty
            {
                get { return (decimal)this["GenQty"]; }
                set { this["GenQty"] = value; }
            }

            public decimal UnGenQty
            {
                get { return (decimal)this["UnGenQty"]; }
                set { this["UnGenQty"] = value; }
            }

            /// <summary>
            /// UnGenQty can be tested for DBNull, but unlike CBomId it has no helper that sets it
            /// to DBNull.
            /// </summary>
            public bool IsUnGenQtyNull()
            {
                return IsNull("UnGenQty");
            }

            public int MoId
            {
                get { return (int)this["MoId"]; }
                set { this["MoId"] = value; }
            }

            public string MoCode
            {
                get { return (string)this["MoCode"]; }
                set { this["MoCode"] = value; }
            }

            public string MDeptCode
            {
                get { return (string)this["MDeptCode"]; }
                set { this["MDeptCode"] = value; }
            }

            public string MDeptName
            {
                get { return (string)this["MDeptName"]; }
                set { this["MDeptName"] = value; }
            }

            public string Remark
            {
                get { return (string)this["Remark"]; }
                set { this["Remark"] = value; }
            }

            public byte[] Ufts
            {
                get { return (byte[])this["Ufts"]; }
                set { this["Ufts"] = value; }
            }

            /// <summary>
            /// Test this first; the byte[] cast in the Ufts getter throws on DBNull.
            /// </summary>
            public bool IsUftsNull()
            {
                return IsNull("Ufts");
            }

            public void SetUftsNull()
            {
                this["Ufts"] = DBNull.Value;
            }
        }
    }
}

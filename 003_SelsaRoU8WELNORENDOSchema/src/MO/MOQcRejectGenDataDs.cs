// The rejected inspection lines that orders are generated from (Usp_MO_GetQcRejectGenData), with the order
// code, line and dates each gets; typed are the columns the code reads and the save passes on.
using System;
using System.Data;

namespace SelsaRo.U8.WELNOREN.DOSchema.MO
{
    public partial class MOQcRejectGenDataDs
    {
        /// <summary>
        /// Typed handle on the set's only table; __InitTables sets it for new or XML-read sets, the
        /// else branch of the serialization constructor sets it for binary-read ones, and the
        /// MOQcRejectGenData property hands it out unchanged.
        /// </summary>
        private MOQcRejectGenDataDataTable __mOQcRejectGenData;

        /// <summary>
        /// The table and all its columns exist as soon as this returns, so rows can be added
        /// straight away with NewMOQcRejectGenDataRow followed by AddMOQcRejectGenDataRow.
        /// </summary>
        public MOQcRejectGenDataDs()
        {
            __InitTables();
        }

        /// <summary>Binary form: the typed tables come back themselves; XML form: the data is read into new ones.</summary>
        protected MOQcRejectGenDataDs(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context, false)
        {
            // An empty Tables collection means the base constructor, told not to build the schema,
            // read nothing; the typed table has to exist before GetSerializationData so the rows
            // land in its typed columns.
            if (Tables.Count == 0)
            {
                __InitTables();
                GetSerializationData(info, context);
            }
            else
            {
                // The name must be the one the table constructor gives to DataTable; if no table
                // has it the field stays null, and a table of another class under that name makes
                // the cast throw InvalidCastException.
                __mOQcRejectGenData = (MOQcRejectGenDataDataTable)Tables["MOQcRejectGenData"];
            }
        }

        /// <summary>
        /// Runs once per instance, from one constructor or the other; adding a second table named
        /// MOQcRejectGenData to the same set would throw DuplicateNameException.
        /// </summary>
        private void __InitTables()
        {
            DataSetName = "MOQcRejectGenDataDs";
            __mOQcRejectGenData = new MOQcRejectGenDataDataTable();
            Tables.Add(__mOQcRejectGenData);
        }

        public MOQcRejectGenDataDataTable MOQcRejectGenData
        {
            get { return __mOQcRejectGenData; }
        }

        /// <summary>
        /// The protected constructor below rebuilds a deserialized table, taking its columns, key
        /// and rows from the stream instead of from the column list of the public constructor.
        /// </summary>
        [Serializable]
        public class MOQcRejectGenDataDataTable : DataTable, System.Collections.IEnumerable
        {
            /// <summary>
            /// Columns get ordinals in the order they are added here; the row properties read by
            /// name, so the order matters only to code that reads cells by position.
            /// </summary>
            public MOQcRejectGenDataDataTable()
                : base("MOQcRejectGenData")
            {
                Columns.Add("Flag", typeof(bool));
                Columns.Add("Id", typeof(int));
                Columns.Add("MoCode", typeof(string));
                Columns.Add("SortSeq", typeof(int));
                Columns.Add("SMoId", typeof(int));
                Columns.Add("SMoDId", typeof(int));
                Columns.Add("SMoCode", typeof(string));
                Columns.Add("SMDeptCode", typeof(string));
                Columns.Add("QcId", typeof(int));
                Columns.Add("QcDId", typeof(int));
                Columns.Add("QcCode", typeof(string));
                Columns.Add("PartId", typeof(int));
                Columns.Add("InvCode", typeof(string));
                Columns.Add("InvFree_1", typeof(string));
                Columns.Add("InvFree_2", typeof(string));
                Columns.Add("InvFree_3", typeof(string));
                Columns.Add("InvFree_4", typeof(string));
                Columns.Add("InvFree_5", typeof(string));
                Columns.Add("InvFree_6", typeof(string));
                Columns.Add("InvFree_7", typeof(string));
                Columns.Add("InvFree_8", typeof(string));
                Columns.Add("InvFree_9", typeof(string));
                Columns.Add("InvFree_10", typeof(string));
                Columns.Add("Qty", typeof(decimal));
                Columns.Add("QcUnRmQty", typeof(decimal));
                Columns.Add("StartDate", typeof(DateTime));
                Columns.Add("DueDate", typeof(DateTime));
                Columns.Add("QcLotCode", typeof(string));
                Columns.Add("Ufts", typeof(byte[]));
                // The key makes Id unique and non-null: adding a row whose Id is already present
                // throws ConstraintException, a row with a DBNull Id throws
                // NoNullAllowedException, and Rows.Find(id) can look rows up.
                PrimaryKey = new DataColumn[] { Columns["Id"] };
            }

            protected MOQcRejectGenDataDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
            }

            /// <summary>
            /// Equals Rows.Count, which still includes rows deleted but not yet removed by
            /// AcceptChanges; for an empty table it is 0.
            /// </summary>
            public int Count
            {
                get { return Rows.Count; }
            }

            /// <summary>
            /// Lets foreach run over the table itself; each item is a DataRow that casts to
            /// MOQcRejectGenDataRow, since rows the table creates come from NewRowFromBuilder.
            /// </summary>
            public System.Collections.IEnumerator GetEnumerator()
            {
                return Rows.GetEnumerator();
            }

            /// <summary>
            /// Position-based: valid indexes run from 0 to Count - 1 and anything else throws from
            /// Rows, so on an empty table every index fails.
            /// </summary>
            public MOQcRejectGenDataRow this[int index]
            {
                get { return (MOQcRejectGenDataRow)Rows[index]; }
            }

            /// <summary>
            /// The new row has this table's columns, all DBNull because no defaults are set, and is
            /// detached: it is not in Rows until AddMOQcRejectGenDataRow, and its getters throw
            /// until the cells are filled.
            /// </summary>
            public MOQcRejectGenDataRow NewMOQcRejectGenDataRow()
            {
                return (MOQcRejectGenDataRow)NewRow();
            }

            /// <summary>
            /// Adding runs the Id key check; a row that already belongs to this or another table is
            /// refused with ArgumentException.
            /// </summary>
            public void AddMOQcRejectGenDataRow(MOQcRejectGenDataRow row)
            {
                Rows.Add(row);
            }

            /// <summary>
            /// Tells DataTable which class to use for the row arrays it builds, so the results of
            /// calls such as Select hold this row type.
            /// </summary>
            protected override Type GetRowType()
            {
                return typeof(MOQcRejectGenDataRow);
            }

            /// <summary>
            /// Every row the table makes, whether by NewRow, a fill or ImportRow, is built here,
            /// which is what makes the casts in the indexer and NewMOQcRejectGenDataRow hold.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new MOQcRejectGenDataRow(builder);
            }
        }

        /// <summary>
        /// Each property reads or writes its cell by column name and casts it to the column's type;
        /// a DBNull cell makes the getter throw InvalidCastException, and only Flag, Qty,
        /// QcUnRmQty, StartDate and DueDate offer a null test to call first.
        /// </summary>
        public class MOQcRejectGenDataRow : DataRow
        {
            internal MOQcRejectGenDataRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            /// <summary>
            /// A row from NewMOQcRejectGenDataRow holds DBNull here, so check IsFlagNull before
            /// reading Flag.
            /// </summary>
            public bool Flag
            {
                get { return (bool)this["Flag"]; }
                set { this["Flag"] = value; }
            }

            public bool IsFlagNull()
            {
                return IsNull("Flag");
            }

            public void SetFlagNull()
            {
                this["Flag"] = DBNull.Value;
            }

            /// <summary>
            /// On a row already in the table, a new Id is checked against the key at once unless
            /// the row is inside BeginEdit, so taking another row's Id throws ConstraintException.
            /// </summary>
            public int Id
            {
                get { return (int)this["Id"]; }
                set { this["Id"] = value; }
            }

            public string MoCode
            {
                get { return (string)this["MoCode"]; }
                set { this["MoCode"] = value; }
            }

            public int SortSeq
            {
                get { return (int)this["SortSeq"]; }
                set { this["SortSeq"] = value; }
            }

            public int SMoId
            {
                get { return (int)this["SMoId"]; }
                set { this["SMoId"] = value; }
            }

            public int SMoDId
            {
                get { return (int)this["SMoDId"]; }
                set { this["SMoDId"] = value; }
            }

            public string SMoCode
            {
                get { return (string)this["SMoCode"]; }
                set { this["SMoCode"] = value; }
            }

            public string SMDeptCode
            {
                get { return (string)this["SMDeptCode"]; }
                set { this["SMDeptCode"] = value; }
            }

            public int QcId
            {
                get { return (int)this["QcId"]; }
                set { this["QcId"] = value; }
            }

            public int QcDId
            {
                get { return (int)this["QcDId"]; }
                set { this["QcDId"] = value; }
            }

            public string QcCode
            {
                get { return (string)this["QcCode"]; }
                set { this["QcCode"] = value; }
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

            /// <summary>
            /// Read only after IsQtyNull returns false; SetQtyNull puts DBNull back, after which
            /// this getter throws InvalidCastException.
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

            public decimal QcUnRmQty
            {
                get { return (decimal)this["QcUnRmQty"]; }
                set { this["QcUnRmQty"] = value; }
            }

            /// <summary>
            /// Check this before reading QcUnRmQty, since a DBNull cell makes that getter throw
            /// InvalidCastException.
            /// </summary>
            public bool IsQcUnRmQtyNull()
            {
                return IsNull("QcUnRmQty");
            }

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

            public string QcLotCode
            {
                get { return (string)this["QcLotCode"]; }
                set { this["QcLotCode"] = value; }
            }

            /// <summary>
            /// There is no null test for Ufts; a DBNull cell throws InvalidCastException on read,
            /// as with the other columns that lack one.
            /// </summary>
            public byte[] Ufts
            {
                get { return (byte[])this["Ufts"]; }
                set { this["Ufts"] = value; }
            }
        }
    }
}

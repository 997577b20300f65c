// The allocations of an order line (mom_moallocate) as the SQLCMom allocation queries give them; typed are the
// columns the code reads, the query adds the others.
using System;
using System.Data;

namespace SelsaRo.U8.WELNOREN.DOSchema.MO
{
    public partial class MOrderAllocatesDs
    {
        /// <summary>
        /// Typed handle on the set's only table, set by __InitTables for new or XML-read sets and
        /// looked up by name for binary-read ones.
        /// </summary>
        private MoAllocatesDataTable __moAllocates;

        public MOrderAllocatesDs()
        {
            __InitTables();
        }

        /// <summary>Binary form: the typed tables come back themselves; XML form: the data is read into new ones.</summary>
        protected MOrderAllocatesDs(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context, false)
        {
            // Empty Tables means the base constructor read no schema (XML form), so the typed
            // table is made before GetSerializationData reads rows into it.
            if (Tables.Count == 0)
            {
                __InitTables();
                GetSerializationData(info, context);
            }
            else
            {
                // The lookup name must match the one the table constructor passes to DataTable, or
                // the field stays null.
                __moAllocates = (MoAllocatesDataTable)Tables["MoAllocates"];
            }
        }

        private void __InitTables()
        {
            DataSetName = "MOrderAllocatesDs";
            __moAllocates = new MoAllocatesDataTable();
            Tables.Add(__moAllocates);
        }

        public MoAllocatesDataTable MoAllocates
        {
            get { return __moAllocates; }
        }

        [Serializable]
        public class MoAllocatesDataTable : DataTable, System.Collections.IEnumerable
        {
            /// <summary>
            /// Keyed on AllocateId, which must be unique and non-null; MoDId, SortSeq and
            /// ComponentId carry no constraint, so several rows may share an order line or a sort
            /// value.
            /// </summary>
            public MoAllocatesDataTable()
                : base("MoAllocates")
            {
                Columns.Add("AllocateId", typeof(int));
                Columns.Add("MoDId", typeof(int));
                Columns.Add("SortSeq", typeof(int));
                Columns.Add("ComponentId", typeof(int));
                PrimaryKey = new DataColumn[] { Columns["AllocateId"] };
            }

            protected MoAllocatesDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
            }

            /// <summary>
            /// Includes rows deleted but not yet removed by AcceptChanges; 0 for an empty table.
            /// </summary>
            public int Count
            {
                get { return Rows.Count; }
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return Rows.GetEnumerator();
            }

            public MoAllocatesRow this[int index]
            {
                get { return (MoAllocatesRow)Rows[index]; }
            }

            /// <summary>
            /// The row is detached and every cell is DBNull until set; it joins the table only
            /// through AddMoAllocatesRow, which runs the AllocateId key check.
            /// </summary>
            public MoAllocatesRow NewMoAllocatesRow()
            {
                return (MoAllocatesRow)NewRow();
            }

            public void AddMoAllocatesRow(MoAllocatesRow row)
            {
                Rows.Add(row);
            }

            protected override Type GetRowType()
            {
                return typeof(MoAllocatesRow);
            }

            /// <summary>
            /// Rows the table creates are built here, so the casts in the indexer and
            /// NewMoAllocatesRow hold.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new MoAllocatesRow(builder);
            }
        }

        /// <summary>
        /// Each property reads by column name and casts to int; there are no null tests, so reading
        /// a DBNull cell throws InvalidCastException.
        /// </summary>
        public class MoAllocatesRow : DataRow
        {
            internal MoAllocatesRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public int AllocateId
            {
                get { return (int)this["AllocateId"]; }
                set { this["AllocateId"] = value; }
            }

            public int MoDId
            {
                get { return (int)this["MoDId"]; }
                set { this["MoDId"] = value; }
            }

            public int SortSeq
            {
                get { return (int)this["SortSeq"]; }
                set { this["SortSeq"] = value; }
            }

            public int ComponentId
            {
                get { return (int)this["ComponentId"]; }
                set { this["ComponentId"] = value; }
            }
        }
    }
}

// The substitutes of allocations (mom_moallocatesub) as the SQLCMom substitute queries give them; typed are the
// columns the code reads, the query adds the others.
using System;
using System.Data;

namespace SelsaRo.U8.WELNOREN.DOSchema.MO
{
    public partial class MOrderAllocateSubsDs
    {
        /// <summary>
        /// Typed handle on the set's only table, set by __InitTables for new or XML-read sets and
        /// looked up by name for binary-read ones.
        /// </summary>
        private MoAllocateSubsDataTable __moAllocateSubs;

        public MOrderAllocateSubsDs()
        {
            __InitTables();
        }

        /// <summary>Binary form: the typed tables come back themselves; XML form: the data is read into new ones.</summary>
        protected MOrderAllocateSubsDs(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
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
                // the field stays null; a table of another class under that name makes the cast
                // throw.
                __moAllocateSubs = (MoAllocateSubsDataTable)Tables["MoAllocateSubs"];
            }
        }

        private void __InitTables()
        {
            DataSetName = "MOrderAllocateSubsDs";
            __moAllocateSubs = new MoAllocateSubsDataTable();
            Tables.Add(__moAllocateSubs);
        }

        public MoAllocateSubsDataTable MoAllocateSubs
        {
            get { return __moAllocateSubs; }
        }

        [Serializable]
        public class MoAllocateSubsDataTable : DataTable, System.Collections.IEnumerable
        {
            /// <summary>
            /// Keyed on MoallocateSubId, which must be unique and non-null, so adding a repeated id
            /// throws ConstraintException; AllocateId carries no constraint and may repeat, and
            /// nothing in this table checks it against an allocation.
            /// </summary>
            public MoAllocateSubsDataTable()
                : base("MoAllocateSubs")
            {
                Columns.Add("MoallocateSubId", typeof(int));
                Columns.Add("AllocateId", typeof(int));
                Columns.Add("Sequence", typeof(int));
                Columns.Add("PartId", typeof(int));
                PrimaryKey = new DataColumn[] { Columns["MoallocateSubId"] };
            }

            protected MoAllocateSubsDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
            }

            /// <summary>
            /// Includes rows deleted but not yet removed by AcceptChanges.
            /// </summary>
            public int Count
            {
                get { return Rows.Count; }
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return Rows.GetEnumerator();
            }

            public MoAllocateSubsRow this[int index]
            {
                get { return (MoAllocateSubsRow)Rows[index]; }
            }

            /// <summary>
            /// The row is detached and every cell is DBNull until set; it joins the table only
            /// through AddMoAllocateSubsRow.
            /// </summary>
            public MoAllocateSubsRow NewMoAllocateSubsRow()
            {
                return (MoAllocateSubsRow)NewRow();
            }

            public void AddMoAllocateSubsRow(MoAllocateSubsRow row)
            {
                Rows.Add(row);
            }

            protected override Type GetRowType()
            {
                return typeof(MoAllocateSubsRow);
            }

            /// <summary>
            /// Rows the table creates are built here, so the casts in the indexer and
            /// NewMoAllocateSubsRow hold.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new MoAllocateSubsRow(builder);
            }
        }

        /// <summary>
        /// Each property reads by column name and casts to int; there are no null tests, so reading
        /// a DBNull cell throws InvalidCastException.
        /// </summary>
        public class MoAllocateSubsRow : DataRow
        {
            internal MoAllocateSubsRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public int MoallocateSubId
            {
                get { return (int)this["MoallocateSubId"]; }
                set { this["MoallocateSubId"] = value; }
            }

            public int AllocateId
            {
                get { return (int)this["AllocateId"]; }
                set { this["AllocateId"] = value; }
            }

            public int Sequence
            {
                get { return (int)this["Sequence"]; }
                set { this["Sequence"] = value; }
            }

            public int PartId
            {
                get { return (int)this["PartId"]; }
                set { this["PartId"] = value; }
            }
        }
    }
}

// Order types (mom_motype): the columns the SQLCMoType commands select.
using System;
using System.Data;

namespace SelsaRo.U8.WELNOREN.DOSchema.MO
{
    public partial class MoTypeDs
    {
        /// <summary>
        /// The cached MoType table. It is set once the table exists in Tables, either by
        /// __InitTables or by the deserializing constructor, and the MoType property reads it.
        /// </summary>
        private MoTypeDataTable __moType;

        public MoTypeDs()
        {
            // Builds the one MoType table, so a set made with this constructor always has a
            // non-null MoType.
            __InitTables();
        }

        /// <summary>Binary form: the typed tables come back themselves; XML form: the data is read into new ones.</summary>
        protected MoTypeDs(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context, false)
        {
            // An empty Tables collection means the base restored no tables. The schema is built
            // first and the serialized data is then read into it, because the data needs the
            // columns to exist before it can be loaded.
            if (Tables.Count == 0)
            {
                __InitTables();
                GetSerializationData(info, context);
            }
            else
            {
                // The restored table is found by name, so the name "MoType" passed in the table
                // constructor must not change.
                __moType = (MoTypeDataTable)Tables["MoType"];
            }
        }

        private void __InitTables()
        {
            DataSetName = "MoTypeDs";
            __moType = new MoTypeDataTable();
            Tables.Add(__moType);
        }

        public MoTypeDataTable MoType
        {
            get { return __moType; }
        }

        [Serializable]
        public class MoTypeDataTable : DataTable, System.Collections.IEnumerable
        {
            public MoTypeDataTable()
                : base("MoType")
            {
                // The order in which columns are added fixes their ordinals for ItemArray and for
                // positional loads; the row properties look columns up by name.
                Columns.Add("MoTypeId", typeof(int));
                Columns.Add("MotypeCode", typeof(string));
                Columns.Add("Description", typeof(string));
                Columns.Add("Ufts", typeof(byte[]));
                // Making MoTypeId the key also makes it unique and non-null. Adding a second row
                // with an existing id, or a row with no id, throws, and Rows.Find searches on this
                // column.
                PrimaryKey = new DataColumn[] { Columns["MoTypeId"] };
            }

            protected MoTypeDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
            }

            public int Count
            {
                get { return Rows.Count; }
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return Rows.GetEnumerator();
            }

            public MoTypeRow this[int index]
            {
                get { return (MoTypeRow)Rows[index]; }
            }

            public MoTypeRow NewMoTypeRow()
            {
                return (MoTypeRow)NewRow();
            }

            public void AddMoTypeRow(MoTypeRow row)
            {
                Rows.Add(row);
            }

            protected override Type GetRowType()
            {
                return typeof(MoTypeRow);
            }

            /// <summary>
            /// Makes NewRow produce a MoTypeRow. The casts in NewMoTypeRow and in the indexer
            /// depend on this.
            /// </summary>
            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new MoTypeRow(builder);
            }
        }

        public class MoTypeRow : DataRow
        {
            internal MoTypeRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public int MoTypeId
            {
                // The getter unboxes directly, so a DBNull in this column, or in any other column
                // read by a property here, throws InvalidCastException.
                get { return (int)this["MoTypeId"]; }
                set { this["MoTypeId"] = value; }
            }

            public string MotypeCode
            {
                get { return (string)this["MotypeCode"]; }
                set { this["MotypeCode"] = value; }
            }

            public string Description
            {
                get { return (string)this["Description"]; }
                set { this["Description"] = value; }
            }

            public byte[] Ufts
            {
                get { return (byte[])this["Ufts"]; }
                set { this["Ufts"] = value; }
            }
        }
    }
}

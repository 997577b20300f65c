/*
 * A typed DataSet holding one enum type's display list. Its DisplayEnumRes table has one row per
 * member, keyed by member name (Id), with a resource id and the text shown. The table overrides
 * GetRowType, NewRowFromBuilder and CreateInstance, so the rows it creates and its copies come out
 * as DisplayEnumResRow and DisplayEnumResDataTable. That is what lets NewDisplayEnumResRow and
 * FindById cast their results.
 */
using System;
using System.Data;

namespace SelsaRo.U8.WELNOREN.DP.DisplayEnum
{
    /// <summary>
    /// The display list of one enum type (its schema was not shipped): table DisplayEnumRes
    /// {Id (key: the member name), ResId (its text resource), DisplayString (the text)}.
    /// </summary>
    [Serializable]
    public class DisplayEnumDs : DataSet
    {
        [Serializable]
        public class DisplayEnumResDataTable : DataTable, System.Collections.IEnumerable
        {
            public DisplayEnumResDataTable()
                : base("DisplayEnumRes")
            {
                // Making Id the primary key rejects a second row with the same member name, and it
                // is what Rows.Find in FindById needs; without a key Find throws.
                DataColumn key = Columns.Add("Id", typeof(string));
                Columns.Add("ResId", typeof(string));
                Columns.Add("DisplayString", typeof(string));
                PrimaryKey = new DataColumn[] { key };
            }

            /// <summary>
            /// Deserialization calls this constructor, and it restores the columns and key from the
            /// stream, so it does not add them again.
            /// </summary>
            protected DisplayEnumResDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
            }

            public DisplayEnumResRow NewDisplayEnumResRow()
            {
                return (DisplayEnumResRow)NewRow();
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return Rows.GetEnumerator();
            }

            public DisplayEnumResRow FindById(string id)
            {
                // Rows.Find searches the key index and returns null when no row has this member
                // name, so callers get null for an unknown name.
                return (DisplayEnumResRow)Rows.Find(id);
            }

            protected override Type GetRowType()
            {
                return typeof(DisplayEnumResRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                // DataTable calls this for every new row, so NewRow and Find hand back
                // DisplayEnumResRow instances.
                return new DisplayEnumResRow(builder);
            }

            protected override DataTable CreateInstance()
            {
                return new DisplayEnumResDataTable();
            }
        }

        public class DisplayEnumResRow : DataRow
        {
            internal DisplayEnumResRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public string Id
            {
                // The string cast throws InvalidCastException when the field holds DBNull, for
                // example on a new row whose Id was never set.
                get { return (string)this["Id"]; }
                set { this["Id"] = value; }
            }

            public string ResId
            {
                get { return (string)this["ResId"]; }
                set { this["ResId"] = value; }
            }

            public string DisplayString
            {
                get { return (string)this["DisplayString"]; }
                set { this["DisplayString"] = value; }
            }
        }
    }
}

/*
 * A typed DataSet that maps the rows of a sorted detail grid. Each Map row links a row's data row
 * number to its sorted row number and is keyed by the sort key text in SortedKeyValue. Rows are
 * added, removed and looked up only through the table's methods. The row-type overrides make every
 * row a MapRow, so the casts in NewMapRow and FindBySortedKeyValue hold.
 */
using System;
using System.Data;

namespace SelsaRo.U8.WELNOREN.DP.Sort
{
    /// <summary>
    /// The row-number map of a sorted detail grid (its schema was not shipped): table Map
    /// {DataRowNo int, SortedKeyValue varchar (key), SortedRowNo int}.
    /// </summary>
    [Serializable]
    public class DPSortDs : DataSet
    {
        [Serializable]
        public class MapDataTable : DataTable, System.Collections.IEnumerable
        {
            public MapDataTable()
                : base("Map")
            {
                Columns.Add("DataRowNo", typeof(int));
                // SortedKeyValue is the key, so AddMapRow throws a ConstraintException when a
                // second row has the same sort key. DataRowNo and SortedRowNo may repeat.
                DataColumn key = Columns.Add("SortedKeyValue", typeof(string));
                Columns.Add("SortedRowNo", typeof(int));
                PrimaryKey = new DataColumn[] { key };
            }

            protected MapDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
                : base(info, context)
            {
            }

            public System.Collections.IEnumerator GetEnumerator()
            {
                return Rows.GetEnumerator();
            }

            public MapRow NewMapRow()
            {
                return (MapRow)NewRow();
            }

            public void AddMapRow(MapRow row)
            {
                // Rows.Add throws ArgumentException for a row that is already in a table, so each
                // row from NewMapRow can be added once.
                Rows.Add(row);
            }

            public void RemoveMapRow(MapRow row)
            {
                // Rows.Remove takes the row out of the table completely instead of marking it
                // Deleted, so GetChanges no longer reports it.
                Rows.Remove(row);
            }

            public MapRow FindBySortedKeyValue(string sortedKeyValue)
            {
                // Returns null when no row has this sort key.
                return (MapRow)Rows.Find(sortedKeyValue);
            }

            protected override Type GetRowType()
            {
                return typeof(MapRow);
            }

            protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
            {
                return new MapRow(builder);
            }

            protected override DataTable CreateInstance()
            {
                return new MapDataTable();
            }
        }

        public class MapRow : DataRow
        {
            internal MapRow(DataRowBuilder builder)
                : base(builder)
            {
            }

            public int DataRowNo
            {
                // The int cast throws when the field is DBNull, as it is on a new row that has not
                // been filled in.
                get { return (int)this["DataRowNo"]; }
                set { this["DataRowNo"] = value; }
            }

            public string SortedKeyValue
            {
                get { return (string)this["SortedKeyValue"]; }
                set { this["SortedKeyValue"] = value; }
            }

            public int SortedRowNo
            {
                get { return (int)this["SortedRowNo"]; }
                set { this["SortedRowNo"] = value; }
            }
        }
    }
}

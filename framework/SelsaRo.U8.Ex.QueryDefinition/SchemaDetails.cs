/*
 * Keeps a query schema's condition rows in an in-memory list, in the order they were added or
 * recovered. Recover rebuilds that list from the grid's DataTable by reading each row through
 * Value, which falls back to a default when a column is missing or null. It then links each row to
 * its data item by caption. Lookup by RowID scans the list, while index access, removal and
 * enumeration work directly on it.
 */
using System;
using System.Collections;
using System.Data;

namespace SelsaRo.U8.Ex.QueryDefinition
{
    /// <summary>
    /// The condition rows of a query schema. Table is the grid's table of them: Recover reads the
    /// rows back from it, in the order of its view, and joins each to its data item by caption.
    /// </summary>
    [Serializable]
    public partial class SchemaDetails : IEnumerable
    {
        /// <summary>
        /// Positions here are the indices used by getSchemaDetailByIndex and RemoveAt, and the
        /// order enumeration returns.
        /// </summary>
        private readonly ArrayList details = new ArrayList();

        public DataTable Table { get; set; }

        /// <summary>The caption of "Yes" in the YesNo values.</summary>
        public string YesKey { get; set; }

        public int Count
        {
            get { return details.Count; }
        }

        /// <summary>The row with this RowID, or null.</summary>
        public QuerySchemaDetail this[int rowId]
        {
            get
            {
                // This is a linear scan, so if two rows share a RowID the first one in the list is
                // returned.
                foreach (QuerySchemaDetail detail in details)
                    if (detail.RowID == rowId)
                        return detail;
                return null;
            }
        }

        public QuerySchemaDetail getSchemaDetailByIndex(int index)
        {
            // A negative or too-large index throws ArgumentOutOfRangeException from the ArrayList.
            return (QuerySchemaDetail)details[index];
        }

        public void Add(QuerySchemaDetail detail)
        {
            details.Add(detail);
        }

        public void Remove(QuerySchemaDetail detail)
        {
            // This removes the first entry equal to detail, and does nothing if there is none.
            details.Remove(detail);
        }

        public void RemoveAt(int index)
        {
            details.RemoveAt(index);
        }

        public void Recover(DataItems dataItems)
        {
            // The list is cleared first, so a null Table leaves the collection empty rather than
            // stale.
            details.Clear();
            if (Table == null)
                return;
            // Reading through DefaultView keeps the view's sort and row filter, and by default it
            // skips deleted rows.
            foreach (DataRowView view in Table.DefaultView)
            {
                DataRow row = view.Row;
                QuerySchemaDetail detail = new QuerySchemaDetail();
                // When a column is missing, RowID defaults to 0 and PID to -1; the text fields
                // default to "".
                detail.RowID = Convert.ToInt32(Value(row, "RowID", 0));
                detail.PID = Convert.ToInt32(Value(row, "PID", -1));
                detail.LeftBracket = Convert.ToString(Value(row, "LeftBracket", ""));
                detail.RowCode = Convert.ToString(Value(row, "RowCode", ""));
                detail.RowKey = Convert.ToString(Value(row, "RowKey", ""));
                detail.RowComparor = Convert.ToString(Value(row, "RowComparor", ""));
                detail.RowValue = Convert.ToString(Value(row, "RowValue", ""));
                detail.RowTo = Convert.ToString(Value(row, "RowTo", ""));
                detail.RowValue2 = Convert.ToString(Value(row, "RowValue2", ""));
                detail.RightBracket = Convert.ToString(Value(row, "RightBracket", ""));
                detail.RowLogical = Convert.ToString(Value(row, "RowLogical", ""));
                detail.Comparors = Convert.ToString(Value(row, "Comparors", ""));
                detail.bAppend = Convert.ToBoolean(Value(row, "bAppend", false));
                detail.bSystem = Convert.ToBoolean(Value(row, "bSystem", false));
                // The four bCanChange flags default to true, so a table without these columns
                // yields rows that allow every change.
                detail.bCanChangeAll = Convert.ToBoolean(Value(row, "bCanChangeAll", true));
                detail.bCanChangeComparor = Convert.ToBoolean(Value(row, "bCanChangeComparor", true));
                detail.bCanChangeKey = Convert.ToBoolean(Value(row, "bCanChangeKey", true));
                detail.bCanChangeValue = Convert.ToBoolean(Value(row, "bCanChangeValue", true));
                // dataItem stays unset when no items are given or RowKey is empty.
                if (dataItems != null && detail.RowKey != "")
                    detail.dataItem = dataItems.getDataItemByCaption(detail.RowKey);
                details.Add(detail);
            }
        }

        /// <summary>
        /// Returns none when the table lacks the column or the cell is DBNull; for example, a table
        /// without a PID column gives -1 through the call above.
        /// </summary>
        private static object Value(DataRow row, string column, object none)
        {
            if (!row.Table.Columns.Contains(column) || row[column] == DBNull.Value)
                return none;
            return row[column];
        }

        public IEnumerator GetEnumerator()
        {
            return details.GetEnumerator();
        }
    }
}

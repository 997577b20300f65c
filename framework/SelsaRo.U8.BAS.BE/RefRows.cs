/*
 * Reads reference rows leniently: First finds a row anywhere in a result set, and the column
 * readers give null for text and 0 for numbers when a column is absent from the row's table or
 * holds a database null.
 */
using System.Data;

namespace SelsaRo.U8.BAS.BE
{
    /// <summary>The row a reference load gives: the first row of the first table that has one; null when none.</summary>
    internal static class RefRows
    {
        internal static DataRow First(DataSet ds)
        {
            if (ds == null) return null;
            foreach (DataTable table in ds.Tables)
            {
                // Tables are tried in order, so with tables of 0, 0 and 2 rows the third table's
                // first row comes back.
                if (table.Rows.Count > 0) return table.Rows[0];
            }
            return null;
        }

        internal static object Value(DataRow row, string column)
        {
            return row.Table.Columns.Contains(column) ? row[column] : System.DBNull.Value;
        }

        internal static string Text(DataRow row, string column)
        {
            object v = Value(row, column);
            return v is System.DBNull ? null : System.Convert.ToString(v);
        }

        internal static int Int(DataRow row, string column)
        {
            object v = Value(row, column);
            return v is System.DBNull ? 0 : System.Convert.ToInt32(v);
        }

        internal static decimal Decimal(DataRow row, string column)
        {
            object v = Value(row, column);
            return v is System.DBNull ? 0 : System.Convert.ToDecimal(v);
        }
    }
}

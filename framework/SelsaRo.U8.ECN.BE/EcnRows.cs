using System;
using System.Data;

namespace SelsaRo.U8.ECN.BE
{
    internal static class EcnRows
    {
        /// <summary>A key for a new row below every key of the table (the save gives it its id).</summary>
        public static int TemporaryId(DataTable table, string column)
        {
            int below = 0;
            foreach (DataRow row in table.Rows)
            {
                if (row.RowState != DataRowState.Deleted && !row.IsNull(column)) below = Math.Min(below, Convert.ToInt32(row[column]));
            }
            return below - 1;
        }

        /// <summary>The line number after the highest of the lines.</summary>
        public static int NextSeq(DataView lines)
        {
            int seq = 0;
            foreach (DataRowView row in lines)
            {
                if (!row.Row.IsNull("SortSeq")) seq = Math.Max(seq, Convert.ToInt32(row["SortSeq"]));
            }
            return seq + 1;
        }
    }
}

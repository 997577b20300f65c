using System;
using System.Data;

namespace SelsaRo.U8.IM.Client.Generate
{
    /// <summary>
    /// Fills a voucher from the source lines chosen on a refer form: line i of the voucher's details (added
    /// beforehand, one per source line) takes the source line's values of the columns it has, and the header
    /// those of the first source line; the voucher's own keys and states are kept, and a detail that can name
    /// its source line (autoid_source, ufts_source) is linked to it. What differs by generate type is done by
    /// the screens after the fill.
    /// </summary>
    public class FillService
    {
        private static readonly string[] Own =
        {
            "id", "autoid", "ccode", "ufts", "irowno", "guid", "guids", "ddate", "cmaker", "cverifier", "iverifystate",
            "iflowstate", "ireturncount", "iswfcontrolled", "ccloser", "cmodifier", "dmodifydate"
        };

        public static void FillData(Array sourceData, DataSet target, GenerateTypeEnum type)
        {
            DataTable header = target.Tables[0];
            DataTable detail = target.Tables[1];
            for (int i = 0; i < sourceData.Length; i++)
            {
                object item = sourceData.GetValue(i);
                DataRow source = item is DataRowView ? ((DataRowView)item).Row : (DataRow)item;
                if (i == 0 && header.Rows.Count > 0)
                {
                    Copy(source, header.Rows[0]);
                }
                DataRow line = detail.DefaultView[i].Row;
                Copy(source, line);
                Link(source, line, "autoid", "autoid_source");
                Link(source, line, "ufts", "ufts_source");
            }
        }

        private static void Copy(DataRow source, DataRow target)
        {
            foreach (DataColumn column in source.Table.Columns)
            {
                if (Array.IndexOf(Own, column.ColumnName.ToLowerInvariant()) < 0 && target.Table.Columns.Contains(column.ColumnName)
                    && !target.Table.Columns[column.ColumnName].ReadOnly)
                {
                    target[column.ColumnName] = source[column];
                }
            }
        }

        private static void Link(DataRow source, DataRow line, string from, string to)
        {
            if (source.Table.Columns.Contains(from) && line.Table.Columns.Contains(to))
            {
                line[to] = source[from];
            }
        }
    }
}

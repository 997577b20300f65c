using System;
using System.Data;
using System.Text.RegularExpressions;
using SelsaRo.U8.Framework.DataModel;

namespace SelsaRo.U8.EX.Server.Persist
{
    /// <summary>Where a voucher lies among those a filter selects, by id.</summary>
    public enum VoucherPosition
    {
        First,
        Last,
        Next,
        Previous
    }

    /// <summary>
    /// The queries of the voucher windows: paging through the vouchers a filter selects, the lists of
    /// headers and of lines, and the versions a change kept. A filter is the SQL condition the
    /// voucher's filter rules built (on the header's columns, or on the line's columns for lists of
    /// lines); "" selects all.
    /// </summary>
    public abstract partial class VoucherPersist
    {
        private static string Where(string filter)
        {
            return string.IsNullOrEmpty(filter) || filter.Trim().Length == 0 ? " where 1 = 1" : " where (" + filter + ")";
        }

        /// <summary>An order by clause of column names ("ccode desc, ddate"); "" when it is anything else.</summary>
        private static string OrderBy(string orderBy, string byDefault)
        {
            if (!string.IsNullOrEmpty(orderBy) && Regex.IsMatch(orderBy, @"^\s*[\w.]+(\s+(asc|desc))?(\s*,\s*[\w.]+(\s+(asc|desc))?)*\s*$", RegexOptions.IgnoreCase))
            {
                return " order by " + orderBy;
            }
            return byDefault.Length == 0 ? string.Empty : " order by " + byDefault;
        }

        /// <summary>The id of the first, last, next or previous (to id) voucher the filter selects; -1 when there is none.</summary>
        public int GetVoucherId(VoucherPosition position, int id, string filter)
        {
            string sql;
            switch (position)
            {
                case VoucherPosition.First:
                    sql = "select min(id) from " + MainTable + Where(filter);
                    break;
                case VoucherPosition.Last:
                    sql = "select max(id) from " + MainTable + Where(filter);
                    break;
                case VoucherPosition.Next:
                    sql = "select min(id) from " + MainTable + Where(filter) + " and id > @p0";
                    break;
                default:
                    sql = "select max(id) from " + MainTable + Where(filter) + " and id < @p0";
                    break;
            }
            object found = Scalar(sql, id);
            return found == null || found == DBNull.Value ? -1 : Convert.ToInt32(found);
        }

        /// <summary>The id of the voucher with the guid; -1 when none has it.</summary>
        public int GetIdByGuid(string guid)
        {
            object found = Scalar("select id from " + MainTable + " where guid = @p0", guid);
            return found == null || found == DBNull.Value ? -1 : Convert.ToInt32(found);
        }

        /// <summary>
        /// A list of the vouchers the filter selects in one table ("List"): the headers, or with
        /// withLines one row a line (the header's columns, then the line's). top limits the rows (0: all).
        /// </summary>
        public UFDataSet GetListData(string filter, string orderBy, int top, bool withLines)
        {
            DataSet ds = new DataSet();
            string from = withLines
                ? MainTable + " h inner join " + DetailTable + " d on d.id = h.id"
                : MainTable + " h";
            Fill(ds, "List", "select " + (top > 0 ? "top " + top + " " : string.Empty) + "h.*, " + UftsText.Replace("ufts", "h.ufts") + " as cufts"
                + (withLines ? ", d.*" : string.Empty) + " from " + from + Where(filter) + OrderBy(orderBy, withLines ? "h.id, d.autoid" : "h.id"));
            return new UFDataSet(ds);
        }

        /// <summary>The ids (of "1,2,3") whose vouchers the filter (the user's data permissions) lets through, in one table of ids.</summary>
        public UFDataSet GetIdList(string ids, string filter)
        {
            DataSet ds = new DataSet();
            System.Collections.ArrayList args = new System.Collections.ArrayList();
            foreach (string id in (ids ?? string.Empty).Split(','))
            {
                if (id.Trim().Length > 0)
                {
                    args.Add(int.Parse(id.Trim()));
                }
            }
            string[] names = new string[args.Count];
            for (int i = 0; i < names.Length; i++)
            {
                names[i] = "@p" + i;
            }
            Fill(ds, "List", "select h.id from " + MainTable + " h" + Where(filter)
                + (names.Length == 0 ? " and 1 = 0" : " and h.id in (" + string.Join(", ", names) + ")"), args.ToArray());
            return new UFDataSet(ds);
        }

        /// <summary>The versions a change kept of the voucher (its history), as a list in one table ("List"); withLines lists their lines.</summary>
        public UFDataSet GetHistoryList(int id, string filter, string orderBy, int top, bool withLines)
        {
            DataSet ds = new DataSet();
            string from = withLines
                ? MainTable + "_h h inner join " + DetailTable + "_h d on d.id = h.id and d.iversion = h.iversion"
                : MainTable + "_h h";
            Fill(ds, "List", "select " + (top > 0 ? "top " + top + " " : string.Empty) + "h.*" + (withLines ? ", d.*" : string.Empty)
                + " from " + from + Where(filter) + " and h.id = @p0" + OrderBy(orderBy, "h.iversion desc"), id);
            return new UFDataSet(ds);
        }

        /// <summary>Version iversion of the voucher as its history keeps it.</summary>
        public UFDataSet GetHistoryData(int id, int iversion)
        {
            UFDataSet data = NewData();
            DataSet ds = (DataSet)data.InnerDataSet;
            Fill(ds, ds.Tables[0].TableName, "select * from " + MainTable + "_h where id = @p0 and iversion = @p1", id, iversion);
            Fill(ds, ds.Tables[1].TableName, "select * from " + DetailTable + "_h where id = @p0 and iversion = @p1 order by autoid", id, iversion);
            ds.AcceptChanges();
            return data;
        }
    }
}

/*
 * Marks which rows of a paginated DataTable belong to the current page by adding a boolean column,
 * setting it row by row, and filtering the table's DefaultView on it. It also stores the total row
 * count and page count back on the QueryResult.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

namespace UFIDA.U8.UAP.UI.Runtime.List
{
    public class PaginateUtil
    {
        //分页所用到的字段名
        internal const string COLUMNNAME = "BE_LIST_CURRENTPAGE_DATA";

        /// <summary>
        /// 解析分页逻辑
        /// </summary>
        /// <param name="result"></param>
        public static void ParseQueryResult(QueryResult result)
        {
            if (!result.NeedPaginate)
                return;
            DataTable table = result.ListData as DataTable;
            if (table == null)
                return;
            // Page count is rows divided by page size, rounded up: 23 rows with size 10 give
            // quotient 2 and remainder 3, so 3 pages. A zero _pageSize makes these divisions
            // throw.
            int topRow = table.Rows.Count % result._pageSize;
            int pageMod = table.Rows.Count / result._pageSize;
            //设置分页后变量
            result._dataCount = table.Rows.Count;
            result._pageCount = topRow == 0 ? pageMod : pageMod + 1;

            //添加一列
            SetDisplayColumn(table);

            int count = 0;
            // CurrentPageIndex is 1-based here: page 2 with size 10 flags rows 10 through 19.
            int start = (result.CurrentPageIndex - 1) * result.PageSize;
            int end = start + result.PageSize;
            foreach (DataRow row in table.Rows)
            {
                if (count >= start && count < end)
                    row[COLUMNNAME] = true;
                else
                    row[COLUMNNAME] = false;
                count++;
            }
            // Rows outside the page stay in the table; only the DefaultView hides them.
            table.DefaultView.RowFilter = string.Format("{0}='True'", COLUMNNAME);
        }

        /// <summary>
        /// 设置要显示列
        /// </summary>
        /// <param name="table"></param>
        private static void SetDisplayColumn(DataTable table)
        {
            if (table.Columns.Contains(COLUMNNAME))
                return;
            table.Columns.Add(COLUMNNAME, typeof(bool)).DefaultValue=false;
        }
    }
}

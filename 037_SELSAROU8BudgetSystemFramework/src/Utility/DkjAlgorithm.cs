/*
 * Combines a list of DataTables into one by cross joining them left to right: every row of the
 * running result is paired with every row of the next table, and the column lists are placed side
 * by side. An empty list gives null, and a one-table list returns that same table. Example: tables
 * with 2 and 3 rows, and 1 and 2 columns, give 6 rows of 3 columns.
 */
using System;
using System.Collections;
using System.Data;

namespace SELSARO.U8.Budget.SystemFramework.Utility
{
    /// <summary>
    /// 单个非结构化子系统变动数据汇总算法
    /// </summary>
    public class DkjAlgorithm
    {
        /// <summary>
        /// 计算片
        /// </summary>
        /// <param name="tables">表格集合</param> 
        /// <returns>数据表</returns>
        public static DataTable Compute(ArrayList tables)
        {
            if (tables.Count < 1)
            {
                return null;
            }
            if (tables.Count == 1)
            {
                return (DataTable)tables[0];
            }
            // Any table with no rows makes the final result empty.
            DataTable result = (DataTable)tables[0];
            for (int i = 1; i < tables.Count; i++)
            {
                DataTable dt = (DataTable)tables[i];
                //将两个表合并
                result = Join(result, dt);
            }
            DataSet tt = new DataSet();
            // Adding the table to a new DataSet makes result.DataSet refer to that set.
            tt.Tables.Add(result);
            return result;
        }

        /// <summary>
        /// 合并
        /// </summary>
        /// <param name="dt1">表格1</param>
        /// <param name="dt2">表格2</param>
        /// <returns>数据表</returns>
        private static DataTable Join(DataTable dt1, DataTable dt2)
        {
            DataTable dt = new DataTable();
            //合并表结构
            AddColumns(dt, dt1);
            AddColumns(dt, dt2);

            foreach (DataRow r1 in dt1.Rows)
            {
                foreach (DataRow r2 in dt2.Rows)
                {
                    DataRow r = dt.NewRow();
                    //合并数据
                    r.ItemArray = MergeItemArray(r1.ItemArray, r2.ItemArray);
                    // ItemArray is assigned by position, so the left table's values fill the first
                    // columns and the right table's the rest, matching the order AddColumns used.
                    dt.Rows.Add(r);
                }
            }
            return dt;
        }

        /// <summary>
        /// 合并数据
        /// </summary>
        /// <param name="items1">数据1</param>
        /// <param name="items2">数据2</param>
        /// <returns>数据</returns>
        private static object[] MergeItemArray(object[] items1, object[] items2)
        {
            object[] items = new object[items1.Length + items2.Length];
            for (int i = 0; i < items1.Length; i++)
            {
                items[i] = items1[i];
            }
            for (int i = 0; i < items2.Length; i++)
            {
                items[items1.Length + i] = items2[i];
            }
            return items;
        }

        /// <summary>
        /// 加载列
        /// </summary>
        /// <param name="result">数据表</param>
        /// <param name="dt">数据表</param>
        private static void AddColumns(DataTable result, DataTable dt)
        {
            foreach (DataColumn column in dt.Columns)
            {
                // Only name and type are copied; keys, defaults and expressions are not. A name
                // that already exists in the result makes Add throw DuplicateNameException, so
                // column names must differ across all the tables.
                DataColumn dc = new DataColumn(column.ColumnName, column.DataType);
                result.Columns.Add(dc);
            }
        }
    }
}

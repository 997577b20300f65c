/*
 * Static helpers that move data into a UIP TaskResult. ProcessGridData flattens every table of a
 * DataSet into named key-value entries. ProcessDataSet stores each table as recordset XML, either
 * inline or in a temp file, and ConvertTask copies a task's entries with integer values normalized
 * to int.
 */
using System;
using System.Text;
using System.Data;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.WELNOREN.DP.ToADO;
using System.Collections;
using SelsaRo.U8.Framework.Resource;
using System.IO;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.WELNOREN.DP
{
    internal class internalUtility
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        private internalUtility()
        { }

        /// <summary>
        /// 处理GridData数据
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="processColumnCaption"></param>
        /// <param name="result"></param>
        public static void ProcessGridData(string moduleName, DataSet ds, bool processColumnCaption, TaskResult result)
        {
            string cfgModuleName = moduleName;
            // Module "BO" uses "BOM" in caption resource keys.
            if ("BO" == moduleName) cfgModuleName = "BOM";
            int tableCount = ds.Tables.Count;
            result.Add("@TableNum", tableCount);
            for (int tableIndex = 0; tableIndex < tableCount; tableIndex++)
            {
                DataTable dtTable = ds.Tables[tableIndex];
                string tableName = dtTable.TableName;
                int rowCount = dtTable.Rows.Count;
                int columnCount = dtTable.Columns.Count;
                // Key layout for table "ErrorDataSet": "@TableName_0", "ErrorDataSet_RowCount",
                // "ErrorDataSet_Column_1", and "ErrorDataSet_Qty_2" for the cell in column Qty,
                // row 2.
                result.Add("@TableName_" + tableIndex, tableName);
                result.Add(tableName + "_RowCount", rowCount);
                result.Add(tableName + "_ColumnCount", columnCount);
                //处理列
                for (int i = 0; i < columnCount; i++)
                {
                    string columnName = dtTable.Columns[i].ColumnName;
                    result.Add(tableName + "_Column_" + i, columnName);
                    if (processColumnCaption)
                    {
                        // The DataTable formats as its table name, so module BO, table
                        // ErrorDataSet and column Qty look up "U8.BOM.ErrorDataSet.Qty".
                        string caption = ResourceHelper.GetString(
                            string.Format("U8.{0}.{1}.{2}", cfgModuleName, dtTable, columnName));
                        result.Add(tableName + "_Column_" + i + "_Caption", caption);
                    }
                    // Cells are written column by column, with each column's rows in order.
                    for (int rowIndex = 0; rowIndex < rowCount; rowIndex++)
                    {
                        DataRow row = dtTable.Rows[rowIndex];
                        if (row.IsNull(columnName))
                        {
                            // Null cells are sent as empty strings.
                            result.Add(tableName + "_" + columnName + "_" + rowIndex, "");
                        }
                        else
                        {
                            result.Add(tableName + "_" + columnName + "_" + rowIndex, row[columnName].ToString());
                        }
                    }//处理行体
                }//处理列体
            }
        }

        /// <summary>
        /// 转换DataSet为文件
        /// </summary>
        /// <param name="moduleName"></param>
        /// <param name="ds"></param>
        public static void ProcessDataSet(string moduleName, DataSet ds, TaskResult result)
        {
            foreach (DataTable dt in ds.Tables)
            {
                // Each table's XML is stored under its own table name.
                string tableDataString = ToRecordSet.DataTableToXml(dt, true);
                result.Add(dt.TableName, tableDataString);
            }
        }

        /// <summary>
        /// 转换DataSet为文件
        /// </summary>
        /// <param name="moduleName"></param>
        /// <param name="ds"></param>
        public static void ProcessDataSet(string moduleName, DataSet ds, TaskResult result, bool writeToFile)
        {
            // Without file output, this does the same as the inline overload.
            if (!writeToFile)
            {
                ProcessDataSet(moduleName, ds, result);
                return;
            }
            foreach (DataTable dt in ds.Tables)
            {
                // Each table goes to a new temp file, and the result holds the file path rather
                // than the XML; this method does not delete the files.
                string file = System.IO.Path.GetTempFileName();
                System.IO.StreamWriter writer = new System.IO.StreamWriter(file);
                string dataString = ToRecordSet.DataTableToXml(dt, true);
                writer.Write(dataString);
                result.Add(dt.TableName, file);
                writer.Close();
            }
        }
        /// <summary>
        /// 转换Task
        /// </summary>
        /// <param name="task"></param>
        /// <returns></returns>
        public static Hashtable ConvertTask(Task task)
        {
            Hashtable retVal = new Hashtable();
            foreach (DictionaryEntry pair in task)
            {
                // Int16, Int32 and Int64 values become int through DataConvertor; all other values
                // are copied as they are.
                if (IsIntDataValue(pair.Value))
                {
                    retVal.Add(pair.Key, DataConvertor.ToInt32(pair.Value));
                }
                else
                {
                    retVal.Add(pair.Key, pair.Value);
                }
            }
            return retVal;
        }

        /// <summary>
        /// 转换为U8M缺省数值
        /// 所有数字类型均转换为int类型
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public static bool IsIntDataValue(object data)
        {
            // data must not be null, because GetType is called on it; types are compared by simple
            // name.
            string dataType = data.GetType().Name;
            if (dataType == typeof(System.Int16).Name ||
                dataType == typeof(System.Int32).Name ||
                dataType == typeof(System.Int64).Name)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 将数组的元素转换成字符串的数组
        /// </summary>
        /// <param name="array"></param>
        /// <returns></returns>
        public static string[] ConvertToStringArray(Array array)
        {
            // The result has one string per element of the one-dimensional array, in order, each
            // converted by DataConvertor.
            string[] strs = new string[array.Length];
            for (int i = 0; i < array.Length; i++)
            {
                strs[i] = DataConvertor.ToString(array.GetValue(i));
            }
            return strs;
        }
    }
}

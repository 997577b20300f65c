/*
 * Keeps a two-way mapping between stored row numbers and sorted, displayed row numbers, one map
 * row per data row, each with a unique key string. The rows live in a typed table, and two
 * Hashtables index the same row objects by DataRowNo and by SortedRowNo, so every change to the
 * table must be matched in both. Lookups by row number create a missing map row on the spot, while
 * lookups by key throw when the key is absent. ReBuildSortResult renumbers SortedRowNo from a
 * sorted DataView and takes each key's DataRowNo from a copy of the earlier state.
 */
using System;
using System.Data;
using System.Collections;

namespace SelsaRo.U8.WELNOREN.DP.Sort
{
    /// <summary>
    /// 经过排序后，对应数据的Map关键存放类
    /// 排序使用的数据缓存表设计：
    /// RowKeyMap{DataRowNo int, SortedKeyValue varchar, SortedRowNo int}
    /// </summary>
    public class SortDataMaper
    {
        /// <summary>
        /// 存放关系关系的数据表对象
        /// </summary>
        private DPSortDs.MapDataTable __mapTable = null;

        /// <summary>
        /// 以DataRowNo为key的Hashtable
        /// </summary>
        private Hashtable __hashByDataRowNo = null;
        /// <summary>
        /// 以SortedRowNo为key的Hashtable
        /// </summary>
        private Hashtable __hashbySortedRowNo = null;

        public SortDataMaper()
        {
            __CreateBufferDataTable();
        }

        public DPSortDs.MapDataTable MapTable
        {
            get
            {
                return __mapTable;
            }
        }

        #region Operation methods

        /// <summary>
        /// 通过数据现缓存中指定的SortedRowNo删除相关行号的对应关系
        /// </summary>
        /// <param name="sortedRowNo"></param>
        private void __DeleteSortedRowNo(int sortedRowNo)
        {
            // A missing entry gives null, which also fails this type test, so an unknown position
            // does nothing.
            if (!(__hashbySortedRowNo[sortedRowNo] is DPSortDs.MapRow))
            {
                return;
            }

            DPSortDs.MapRow targetMapRow = __hashbySortedRowNo[sortedRowNo] as DPSortDs.MapRow;
            int dataRowNo = targetMapRow.DataRowNo;
            __mapTable.RemoveMapRow(targetMapRow);
            // Later rows are shifted down to close the gap. For example, with stored-to-sorted
            // pairs 0→1, 1→0 and 2→2, removing sorted row 0 leaves 0→0 and 1→1.
            DPSortDs.MapRow[] declineRows = (DPSortDs.MapRow[])__mapTable.Select("DataRowNo > " + dataRowNo);
            foreach (DPSortDs.MapRow mapRow in declineRows)
            {
                mapRow.DataRowNo--;
            }
            declineRows = (DPSortDs.MapRow[])__mapTable.Select("SortedRowNo > " + sortedRowNo);
            foreach (DPSortDs.MapRow mapRow in declineRows)
            {
                mapRow.SortedRowNo--;
            }
            __mapTable.AcceptChanges();
            // DataRowNo and SortedRowNo values have changed, so both indexes are rebuilt from the
            // table.
            __RebuildHashtable();
        }

        /// <summary>
        /// Empties the table and both indexes together so that they stay in step.
        /// </summary>
        public void Clear()
        {
            __mapTable.Clear();
            __hashByDataRowNo.Clear();
            __hashbySortedRowNo.Clear();            
        }
        /// <summary>
        /// 通过数据现缓存中指定的DataRowNo删除相关行号的对应关系
        /// </summary>
        /// <param name="dataRowNo"></param>
        internal void DeleteDataRowNo(int dataRowNo)
        {
            // An unknown number is appended by this lookup and then removed, and that removal
            // still shifts higher DataRowNo values down by one.
            DPSortDs.MapRow targetMapRow = GetMapRowByDataRowNo(dataRowNo);
            if (targetMapRow == null)
            {
                return;
            }
            __DeleteSortedRowNo(targetMapRow.SortedRowNo);
        }

        /// <summary>
        /// 增加一个对应关系在数据表中，对应右边指定的DataRowNo
        /// </summary>
        /// <param name="dataRowNo"></param>
        private DPSortDs.MapRow __AppendDataRowNo(int dataRowNo)
        {
            DPSortDs.MapRow newMapRow = __mapTable.NewMapRow();
            newMapRow.DataRowNo = dataRowNo;
            newMapRow.SortedKeyValue = SortKeyValueCreator.DefaultInstance.GetSortedKeyValue(dataRowNo);
            // The new row goes to the end of the sorted order; for example, on an empty map a
            // lookup of data row 5 creates data 5 at sorted position 0.
            newMapRow.SortedRowNo = __mapTable.Rows.Count;
            __mapTable.AddMapRow(newMapRow);
            __AppendHashtable(newMapRow);
            return newMapRow;
        }

        /// <summary>
        /// 增加一个对应关系在数据表中，对应指定的SortedRowNo
        /// </summary>
        /// <param name="sortedRowNo"></param>
        private DPSortDs.MapRow __AppendSortedRowNo(int sortedRowNo)
        {
            DPSortDs.MapRow newMapRow = __mapTable.NewMapRow();
            newMapRow.SortedRowNo = sortedRowNo;
            newMapRow.SortedKeyValue = SortKeyValueCreator.DefaultInstance.GetSortedKeyValue(sortedRowNo);
            // The mirror of __AppendDataRowNo: the new row takes the next free DataRowNo, so
            // positions 0, 1, 2 requested in order on an empty map get data rows 0, 1, 2.
            newMapRow.DataRowNo = __mapTable.Rows.Count;
            __mapTable.AddMapRow(newMapRow);
            __AppendHashtable(newMapRow);
            return newMapRow;
        }

        /// <summary>
        /// 变更一个已经存在的Mapping关系
        /// </summary>
        /// <param name="sortedKeyValue"></param>
        /// <param name="newSortedRowNo"></param>
        private void __UpdateSortedRowNo(string sortedKeyValue, int newSortedRowNo)
        {
            DPSortDs.MapRow targetMapRow = __mapTable.FindBySortedKeyValue(sortedKeyValue);
            if (targetMapRow == null)
            {
                throw new Exception("sorted key value can not be found !");
            }

            // The old index entries are removed before the number changes, so no entry is left
            // under the old SortedRowNo.
            __RemoveHashtable(targetMapRow);
            targetMapRow.SortedRowNo = newSortedRowNo;
            __AppendHashtable(targetMapRow);
        }

        /// <summary>
        /// Replaces every SortedRowNo with the row's position in aSortView, keeping each key and
        /// its DataRowNo.
        /// </summary>
        internal void ReBuildSortResult(DataView aSortView)
        {
            //用成员函数复制数据缓存表中原有的Map关系
            SortDataMaper preSortedMapper = this.Clone();
            //清空现在数据关系表中的数据内容
            this.Clear();
            //重新构建数据表
            int newRowNo = 0;
            foreach (DataRowView dRowView in aSortView)
            {
                DPSortDs.MapRow targetMapRow= __mapTable.NewMapRow();
                targetMapRow.SortedKeyValue = (string)dRowView[SortConstDef.DCol_SortedKeyValue];
                //根据关键值设置获得原有DataRowNo
                targetMapRow.DataRowNo = preSortedMapper.GetDataRowNo(targetMapRow.SortedKeyValue);
                targetMapRow.SortedRowNo = newRowNo;
                newRowNo++;
                __mapTable.AddMapRow(targetMapRow);
            }
            // Rows were added straight to the table, so the indexes are filled once after the
            // loop.
            __RebuildHashtable();
        }
        #endregion 

        #region ---- Get SortedRowNo Function
        /// <summary>
        /// 根据SortedKeyValue取得相关数据的DataRowNo
        /// </summary>
        /// <param name="sortedKeyValue"></param>
        public int GetDataRowNo(string sortedKeyValue)
        {
            // Throws when the key is not in the map.
            return GetMapRowBySortedKeyValue(sortedKeyValue).DataRowNo;
        }

        /// <summary>
        /// 取得指定的SortedRowNo的DataRowNo
        /// </summary>
        /// <param name="sortedRowNo"></param>
        public int GetDataRowNo(int sortedRowNo)
        {
            // Creates a map row when the position is unknown, as GetMapRowBySortedRowNo does.
            return GetMapRowBySortedRowNo(sortedRowNo).DataRowNo;
        }

        /// <summary>
        /// 根据SortedKeyValue取得相关数据的SortedRowNo
        /// </summary>
        /// <param name="sortedKeyValue"></param>
        public int GetSortedRowNo(string sortedKeyValue)
        {
            return GetMapRowBySortedKeyValue(sortedKeyValue).SortedRowNo;
        }
        public int GetSortedRowNo(int dataRowNo)
        {
            return GetMapRowByDataRowNo(dataRowNo).SortedRowNo;
        }
        public string GetSortedKeyValueByDataRowNo(int dataRowNo)
        {
            return GetMapRowByDataRowNo(dataRowNo).SortedKeyValue;
        }

        /// <summary>
        /// 取得指定的排序行号对应的关键值
        /// </summary>
        /// <param name="sortedRowNo"></param>
        public string GetSortedKeyValueBySortedRowNo(int sortedRowNo)
        {
            return GetMapRowBySortedRowNo(sortedRowNo).SortedKeyValue;
        }

        /// <summary>
        /// 根据指定的 排序行号 取得指定的 对照表行对象
        /// </summary>
        /// <param name="sortedRowNo"></param>
        public DPSortDs.MapRow GetMapRowBySortedRowNo(int sortedRowNo)
        {
            // The index key is the boxed int, so only an int argument finds the entry.
            DPSortDs.MapRow targetMapRow =  __hashbySortedRowNo[sortedRowNo] as DPSortDs.MapRow;
            if (targetMapRow == null)
            {
                targetMapRow = this.__AppendSortedRowNo(sortedRowNo);
            }
            return targetMapRow;
        }

        /// <summary>
        /// 根据指定的 排序关键值 取得指定的 对照表行对象
        /// </summary>
        /// <param name="sortedKeyValue"></param>
        public DPSortDs.MapRow GetMapRowBySortedKeyValue(string sortedKeyValue)
        {
            // Unlike the row-number lookups, this one never adds a row.
            DPSortDs.MapRow targetMapRow =  __mapTable.FindBySortedKeyValue(sortedKeyValue);
            if (targetMapRow == null)
            {
                throw new Exception("sorted key value can not be found !");
            }

            return targetMapRow;
        }

        /// <summary>
        /// 根据指定的给定DataRowNo 取得指定的 对照表行对象
        /// </summary>
        /// <param name="dataRowNo"></param>
        public DPSortDs.MapRow GetMapRowByDataRowNo(int dataRowNo)
        {
            // A missing number gets a new row at the end of the sorted order.
            DPSortDs.MapRow targetMapRow =  __hashByDataRowNo[dataRowNo] as DPSortDs.MapRow;
            if (targetMapRow == null)
            {
                targetMapRow = this.__AppendDataRowNo(dataRowNo);
            }
            return targetMapRow;
        }
        #endregion

        #region --- Buffer DataTable Operation Function
        /// <summary>
        /// 克隆一个 SortDataMaper 对象
        /// </summary>
        public SortDataMaper Clone()
        {
            // The new table is a copy of the rows, and its indexes are rebuilt so that they point
            // at the copied rows, not at this map's rows.
            SortDataMaper cloneMaper = new SortDataMaper();
            cloneMaper.__mapTable = this.__mapTable.Copy() as DPSortDs.MapDataTable;
            cloneMaper.__RebuildHashtable();
            return cloneMaper; 
        }

        /// <summary>
        /// 构造对应映射缓存的数据表对象
        /// </summary>
        private void __CreateBufferDataTable()
        {
            __mapTable = new DPSortDs.MapDataTable();
            __hashByDataRowNo = new Hashtable();
            __hashbySortedRowNo = new Hashtable();
        }

        private void __RemoveHashtable(DPSortDs.MapRow rMap)
        {
            __hashByDataRowNo.Remove(rMap.DataRowNo);
            __hashbySortedRowNo.Remove(rMap.SortedRowNo);
        }

        private void __AppendHashtable(DPSortDs.MapRow rMap)
        {
            // Assignment overwrites any row already filed under the same number.
            __hashByDataRowNo[rMap.DataRowNo] = rMap;
            __hashbySortedRowNo[rMap.SortedRowNo] = rMap;       
        }

        private void __RebuildHashtable()
        {
            __hashByDataRowNo.Clear();
            __hashbySortedRowNo.Clear();

            foreach (DPSortDs.MapRow targetMapRow in __mapTable)
            {
                __hashByDataRowNo[targetMapRow.DataRowNo] = targetMapRow;
                __hashbySortedRowNo[targetMapRow.SortedRowNo] = targetMapRow;
            }
        }
        #endregion

        #region (  -----   Debug function   ------  )

        internal void OutPutMapData(string fileName)
        {
            // Debug helper that writes the map table to an XML file.
            __mapTable.WriteXml(fileName);
        }

        internal void OutputSortData()
        {
            foreach (DPSortDs.MapRow targetRow in __mapTable)
            {
                // Prints one map row per line: DataRowNo, key, SortedRowNo.
                System.Console.WriteLine("[{0}]\t[{1}]\t[{2}]",
                    targetRow.DataRowNo, targetRow.SortedKeyValue, targetRow.SortedRowNo);
            }
        }
        #endregion
    }
}

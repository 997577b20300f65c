/*
 * Gives a data-process object a sorted view of its rows without moving the rows themselves. It
 * keeps a list of sort keys, copies the keyed values into a scratch DataTable, sorts that table
 * through a DataView, and records in a SortDataMaper which stored row sits at which displayed
 * position. Callers set the keys with SetSortCondition, then call DataSort, then translate row
 * numbers with GetBizRowNo and GetGUIRowNo or read SortMap. Before the first DataSort, and after
 * RestoreOriginalSort or ResetSortFlag, both translations return the number unchanged. Derived
 * classes supply the rows through _AppendSortData, and two events report a replaced key list and a
 * finished sort.
 */
using System;
using System.Data;
using System.Text;

using SelsaRo.U8.WELNOREN.Log;


namespace SelsaRo.U8.WELNOREN.DP.Sort
{
    /// <summary>
    /// BaseDataSortManager 类实现了存储在数据工艺中数据的排序
    /// 注意：这里的排序并不改变数据工艺数据的存储次序，只是提供基开基于排序的访问接口。
    /// 排序方案在于：
    /// 1)创建数据临时表 #UIPData[SortedKeyValue, Prop1, prop2...,propn]
    /// 2)创建对照表 #RowKeyMap(DataRowNo, SortedKeyValue, SortedRowNo)
    /// 
    /// 业务程序调用时使用SetSortCondition方法进行排序的方案设置
    /// 调用DataSort方法执行对数据进行排序，排序的结果存于#RowKeyMap中
    /// 可以同GetBizRowNo, GetGUIRowNo, SortMap分别取得排序后结果集中数据相关内容，完成处理
    /// 
    /// </summary>
    public abstract class BaseDataSortManager : IDataSorterOfDPManager, IDataSorter
    {
        #region Memder properties

        /// <summary>
        /// 存放排序后map关系的缓存表
        /// </summary>
        protected SortDataMaper __sortMap = new SortDataMaper();
        /// <summary>
        /// 存放数据工艺的数据缓存表
        /// </summary>
        private DataTable __uipData = null;
        /// <summary>
        /// 标示是否已经调用过DataSort排序方法
        /// </summary>
        private bool __sorted = false;

        /// <summary>
        /// 存放已经设置好的排序策略
        /// </summary>
        private SortInfoObjectCollection __sortKeyColl = new SortInfoObjectCollection();

        /// <summary>
        /// 与此排序实例相关的数据工艺实例的DPObject引用 
        /// </summary>
        private DPObject __dpInstance;
        /// <summary>
        /// 标示此排序实例所对应的数据工艺的类型
        /// </summary>
        private EnumDPType __dpType;

        /// <summary>
        /// 标示数据排序类型的枚举变量
        /// </summary>
        private EnumDPSortBaseType __dpSortBaseType;
        #region Event functions

        /// <summary>
        /// Raised by SetSortCondition after it replaces the key list; RestoreOriginalSort clears
        /// the list without raising it.
        /// </summary>
        public event SortInformationChangedHandler SortCollectionChanged;

        protected void _TriggerSortCollectionChanged()
        {
            if (SortCollectionChanged != null)
            {
                // Handlers receive the owning DP object as the first argument and this manager's
                // own key collection object, so they see any later change made to it.
                SortCollectionChanged(this.__dpInstance, this.__sortKeyColl);
            }
        }

        /// <summary>
        /// 当成功对数据完成了排序后，触发此事件
        /// </summary>
        public event AfterDataSorted AfterDataSorted;

        protected void _TriggerAfterDataSorted()
        {
            if (AfterDataSorted != null)
            {
                // Handlers receive the map built by the latest DataSort; the next DataSort puts a
                // new map object in the field, so a handler that holds on to this reference keeps
                // the old map.
                AfterDataSorted(this.__dpInstance, this.__sortMap);
            }
        }
        #endregion

        /// <summary>
        /// 与此排序实例相关的数据工艺实例的DPObject引用 
        /// </summary>
        protected DPObject _DPInstance
        {
            get
            {
                return __dpInstance;
            }
        }
 
        /// <summary>
        /// 存放已经设置好的排序策略
        /// </summary>
        protected SortInfoObjectCollection _SortKeyColl
        {
            get
            {
                return __sortKeyColl;
            }
        }
        /// <summary>
        /// 标示此排序实例所对应的数据工艺的类型
        /// </summary>
        protected EnumDPType _DPType
        {
            get
            {
                return __dpType;
            }
        }
        /// <summary>
        /// 标示数据排序类型的枚举变量
        /// </summary>
        protected EnumDPSortBaseType _DPSortBaseType
        {
            get
            {
                return __dpSortBaseType;
            }
        }
        #endregion

        /// <summary>
        /// 默认构造函数，需根据此实例关联数据工艺实例的不同类型重载此构造函数
        /// </summary>
        /// <param name="dpInstance">相关数据工艺实例引用</param>
        public BaseDataSortManager(DPObject dpInstance)
        {
            // Defaults to dpType UnKnown and Base mode, in which a repeated DataSort clears the
            // previous map before it sorts again.
            __Init(dpInstance, EnumDPType.UnKnown, EnumDPSortBaseType.Base);
        }

        public BaseDataSortManager(DPObject dpInstance, EnumDPSortBaseType sortpBaseType)
        {
            __Init(dpInstance, EnumDPType.UnKnown, sortpBaseType);
        }

        /// <param name="dpType">相关数据工艺实例的类型</param>
        public BaseDataSortManager(DPObject dpInstance, EnumDPType dpType)
        {
            __Init(dpInstance, dpType, EnumDPSortBaseType.Base);
        }

        public BaseDataSortManager(DPObject dpInstance, EnumDPType dpType, EnumDPSortBaseType sortpBaseType)
        {
            __Init(dpInstance, dpType, sortpBaseType);
        }

        /// <summary>
        /// 属性结构体的构造动作
        /// </summary>
        private void __Init(DPObject dpInstance, EnumDPType dpType, EnumDPSortBaseType sortBaseType)
        {
            __dpInstance = dpInstance;
            __dpType = dpType;
            __dpSortBaseType = sortBaseType;
            // _InitEx runs inside the base constructor, so an override runs before the body of any
            // derived constructor.
            _InitEx();
        }

        /// <summary>
        /// Hook for derived classes; the base version does nothing.
        /// </summary>
        protected virtual void _InitEx()
        {
            return;
        }

        /// <summary>
        /// 同步数据排序的缓存表中的数据。
        /// </summary>
        #region protected abstract int _AppendSortData(DataTable sortTable, SortDataMaper oldSortDataMaper);
        protected abstract int _AppendSortData(DataTable sortTable, SortDataMaper oldSortDataMaper);
        #endregion

        #region 数据排序属性设置函数

        /// <summary>
        /// Builds the DataView sort expression from the keys in collection order. For key A
        /// ascending and key B descending it builds "A  , B DESC , " and then drops the last two
        /// characters, giving "A  , B DESC ".
        /// </summary>
        private string __GetSortSyntax()
        {
            StringBuilder filterString = new StringBuilder();
            foreach (SortInfoObject keyItem in __sortKeyColl)
            {
                filterString.Append(keyItem.SortKey + " ");
                filterString.Append(keyItem.SortAscWay ? " , " : "DESC , ");
            }

            if (filterString.Length > 0)
            {
                // Removes the trailing ", " left by the last key.
                return filterString.ToString().Substring(0, filterString.Length - 2);
            }

            // With no keys the result is empty, and the DataView then keeps the rows in the order
            // they were added.
            return filterString.ToString();
        }



        /// <summary>
        /// Prepares the scratch table for a new sort: creates it on first use, empties it, and adds
        /// one column per sort key that is not present yet.
        /// </summary>
        private void __ReChangeSortDataTable()
        {
            if (__uipData == null)
            {
                __uipData = new DataTable(SortConstDef.DTab_Data);
                // Holds each row's unique key from the map; it is a non-null string column, and
                // ReBuildSortResult reads it back from every sorted row.
                __uipData.Columns.Add(SortConstDef.DCol_SortedKeyValue).AllowDBNull = false;
            }

            // Rows from the previous sort are removed, and AcceptChanges leaves no deleted rows
            // behind.
            __uipData.Rows.Clear();
            __uipData.AcceptChanges();

            foreach (SortInfoObject sortInfoObj in __sortKeyColl)
            {
                // Columns are only ever added here, so a column created by an earlier condition
                // keeps its first type even if the same name comes back with another ValueType.
                if (!__uipData.Columns.Contains(sortInfoObj.SortKey))
                {
                    // The type name is matched here without regard to case, while the derived
                    // classes compare it with exact spelling when they convert values.
                    switch (sortInfoObj.ValueType.ToUpper())
                    {
                        case "INT":
                        case "INT32":
                        case "INT16":
                        case "INTEGER":
                            __uipData.Columns.Add(sortInfoObj.SortKey, Type.GetType("System.Int32"));
                            break;
                        case "DATE":
                        case "TIME":
                        case "DATETIME":
                            __uipData.Columns.Add(sortInfoObj.SortKey, Type.GetType("System.DateTime"));
                            break;
                        case "DECIMAL":
                            __uipData.Columns.Add(sortInfoObj.SortKey, Type.GetType("System.Decimal"));
                            break;
                        case "STRING":
                        case "CHAR":
                            __uipData.Columns.Add(sortInfoObj.SortKey, Type.GetType("System.String"));
                            break;
                        default:
                            // The column gets the default string type, so its values are compared
                            // as text, for example "10" before "9".
                            __uipData.Columns.Add(sortInfoObj.SortKey);//由于没有类型转换支持，改属性无法排序
                            break;
                    }
                }
            }
        }

        #endregion ------
        /// <summary>
        /// 执行对缓存数据表的排序动作
        /// </summary>
        private int __ExecuteDataTableSort()
        {
            // The sort string is taken from the keys current at this point, not from the keys set
            // when the table was built.
            string filterString = __GetSortSyntax();
            // No row filter is applied, and only current rows take part in the sort.
            DataView sortDataView = new DataView(__uipData, null, filterString, DataViewRowState.CurrentRows);
            if (WELNORENLogManager.DebugLogEnabled)
            {
                System.Console.WriteLine("=====================================================\r\nFilter String : "
                    + filterString + "\r\nBefore : ");
                __sortMap.OutputSortData();
            }
            // The map renumbers SortedRowNo from the order of this view, starting at 0.
            __sortMap.ReBuildSortResult(sortDataView);
            if (WELNORENLogManager.DebugLogEnabled)
            {
                System.Console.WriteLine("After : ");
                __sortMap.OutputSortData();
            }
            // DataSort ignores this count.
            return sortDataView.Count;
        }

        #region Memeber methods of IDataSorterOfDPManager

        /// <summary>
        /// Translates a displayed row number into the stored row number; while no sort is active it
        /// returns the input unchanged.
        /// </summary>
        public int GetBizRowNo(int gUIRowNo)
        {
            if (__sorted)
            {
                // A number that is not in the map gets a new map row created for it instead of an
                // error.
                return __sortMap.GetDataRowNo(gUIRowNo);
            }
            return gUIRowNo;
        }

        /// <summary>
        /// Translates a stored row number into its displayed position, the inverse of GetBizRowNo.
        /// </summary>
        public int GetGUIRowNo(int bizRowNo)
        {
            if (__sorted)
            {
                return __sortMap.GetSortedRowNo(bizRowNo);
            }
            return bizRowNo;
        }

        public string[] SortedProperties
        {
            get
            {
                // Names are returned in key order, the first being the primary sort key.
                string[] aSortedProperties = new string[__sortKeyColl.Count];
                for (int i = 0; i < aSortedProperties.Length; i++)
                {
                    aSortedProperties[i] = __sortKeyColl[i].SortKey;
                }
                return aSortedProperties;
            }
        }

        #endregion

        #region Memeber methods of IDataSorter

        /// <summary>
        /// Returns the manager to its unsorted state, with no keys, no scratch rows and an empty
        /// map, so both row translations again return their input.
        /// </summary>
        public void RestoreOriginalSort()
        {
            __sorted = false;
            __sortKeyColl.Clear();
            if (__uipData != null)
            {
                // DataTable.Clear removes only the rows, so the columns added for earlier keys
                // stay on the table.
                __uipData.Clear();                
            }
            if (__sortMap != null)
            {
                __sortMap.Clear();
            }            
        }

        /// <summary>
        /// Only the flag is cleared and the map is kept, so in Base mode the next DataSort does not
        /// clear the map and passes it on as the old mapping.
        /// </summary>
        public void ResetSortFlag()
        {
            __sorted = false;
        }

        /// <summary>
        /// Replaces the key list with one entry per property, each with its type name and
        /// direction; it does not sort, so DataSort must be called afterwards.
        /// </summary>
        public void SetSortCondition(string[] sortProperties, string[] propertyType, string[] sortOrderes)
        {
            if (sortProperties == null || sortOrderes == null || propertyType == null ||
                sortProperties.Length != sortOrderes.Length || 
                sortProperties.Length != propertyType.Length)
            {
                // If any array is null or the lengths differ, the call does nothing: the old keys
                // stay and no event is raised.
                return;
            }
            __sortKeyColl.Clear();
            for (int i = 0, j = sortProperties.Length; i < j; i++)
            {
                SortInfoObject sortInfoObj;
                // Only "ASC", in any case, gives ascending order; any other text, including an
                // empty string, gives descending order.
                if (sortOrderes[i].ToUpper() == "ASC")
                {
                    sortInfoObj = new SortInfoObject(sortProperties[i], propertyType[i], true, true);
                }
                else
                {
                    sortInfoObj = new SortInfoObject(sortProperties[i], propertyType[i], true, false);
                }

                // Each entry is a new object, so two entries with the same property name are both
                // kept.
                __sortKeyColl.Add(sortInfoObj);
            }
            this._TriggerSortCollectionChanged();
        }

        /// <summary>
        /// Runs a full sort. For example, on a first sort of three bill rows with amounts 30, 10
        /// and 20 ascending, the view order is rows 1, 2, 0, so afterwards GetBizRowNo(0) returns 1
        /// and GetGUIRowNo(0) returns 2.
        /// </summary>
        public void DataSort()
        {
            // In Base mode a repeated sort starts from an empty map, so rows are read in stored
            // order; in Increment mode the previous mapping is kept and handed to the derived
            // class.
            if (__dpSortBaseType == EnumDPSortBaseType.Base && this.__sorted)
            {
                __sortMap.Clear();
            }
            
            // The flag stays false until the new map is complete, so row translations made during
            // the sort return their input.
            this.__sorted = false;
            // The scratch table must have its columns before _AppendSortData writes values into
            // them.
            this.__ReChangeSortDataTable();
            #region 排序实施 降序编码过程
            //对__sortMap数据进行抽取
            SortDataMaper oldSortDataMaper =__sortMap;
            // 构造新的__sortMap，以供新的排序运算
            __sortMap = new SortDataMaper();
            //把排序关键值及排序属性写入对应的__uipData字段中。
            _AppendSortData(__uipData, oldSortDataMaper);
            //降序编码完成
            #endregion ------
            this.__ExecuteDataTableSort();
            // The flag is set before the event, so handlers already see DataSorted as true.
            this.__sorted = true;
            this._TriggerAfterDataSorted();
        }

        public bool DataSorted
        {
            get { return __sorted; }
        }

        public bool HasSortInfo
        {
            get
            {
                // Treats a missing collection the same as an empty one.
                if (__sortKeyColl == null || __sortKeyColl.Count == 0)
                {
                    return false;
                }

                return true;
            }
        }

        /// <summary>
        /// The object returned changes after every DataSort, because DataSort assigns a new map.
        /// </summary>
        public SortDataMaper SortMap
        {
            get { return __sortMap; }
        }

        /// <summary>
        /// 依据数据排序缓存表[__sortMap]对sourceDS数据进行排序，排序后的结果存放在targetDS中。
        /// 依赖于当前数据工艺的排序结果，targetDS只包含了sourceDS里存在的表的名称及相应的数据。
        /// </summary>
        /// <param name="sourceDS">数据存放的源DataSet</param>
        /// <param name="targetDS">存放排序后数据的DataSet</param>
        public int CreateSortTable(DataSet sourceDS, DataSet targetDS)
        {
            // With no source DataSet there is nothing to copy, and the result is 0.
            if (sourceDS == null)
            {
                return 0;
            }

            if (targetDS == null)
            {
                targetDS = sourceDS.Clone();
            }

            foreach (System.Data.DataTable sourceDataTable in sourceDS.Tables)
            {
                DataTable targetDataTable;

                //如果目标DataSet里不存在， sourceDataTable名下的数据表的话，创建此数据表
                if (targetDS.Tables.Contains(sourceDataTable.TableName))
                {
                    targetDataTable = targetDS.Tables[sourceDataTable.TableName];
                }
                else
                {
                    // The clone has the source columns but no WELNORENSortedKey column, so that
                    // column is added further down.
                    targetDS.Tables.Add(targetDataTable = sourceDataTable.Clone());
                }

                // Only the copy is accepted, so the caller's DataSet keeps its row states, and the
                // view below sees every row as current, with pending deletions removed.
                DataTable sourceTable = sourceDataTable.Copy();
                sourceTable.AcceptChanges();
                //在工作表sourceTable上创建“用于排序标志的字段'WELNORENSortedKey'”
                sourceTable.Columns.Add("WELNORENSortedKey", typeof(Int32));
                // Source row index i is used as the stored row number, so every table in sourceDS
                // is ordered with the same single map.
                int rowCount = sourceTable.Rows.Count;
                //在工作表sourceTable上，为每行创建“排序标识”。
                for (int i = 0; i < rowCount; i++)
                {
                    // For example, if the map sends stored rows 0, 1 and 2 to positions 2, 0 and
                    // 1, the rows are written to the target in the order 1, 2, 0.
                    sourceTable.Rows[i]["WELNORENSortedKey"] = this.__sortMap.GetSortedRowNo(i);
                }
                sourceTable.AcceptChanges();

                //相关逻辑是为了确保targetDataTable已创建
                if (targetDataTable == null)
                {
                    targetDataTable = sourceTable.Clone();
                }
                else if (!targetDataTable.Columns.Contains("WELNORENSortedKey"))
                {
                    // Added only when the target table does not have this column yet, for example
                    // not on a second call with the same target.
                    targetDataTable.Columns.Add("WELNORENSortedKey", typeof(Int32));
                }

                //在sourceTable中取出数据，按 “WELNORENSortedKey”升序排序，存放在DataView中
                DataView dataView = new DataView(sourceTable, null, "WELNORENSortedKey", DataViewRowState.CurrentRows);
                // Rows are appended, so rows already in the target table stay ahead of them.
                foreach (DataRowView rowOfView in dataView)
                {
                    // The target rows include WELNORENSortedKey as their last value.
                    targetDataTable.Rows.Add(rowOfView.Row.ItemArray);
                }

                targetDataTable.AcceptChanges();
            }
            // The result counts the tables processed, not the rows.
            return sourceDS.Tables.Count;
        }
        #endregion

        #region IDataSorterOfDPManager 成员

        /// <summary>
        /// Values given to the setter are ignored; the getter returns the current sort key names.
        /// </summary>
        public string[] DataSortAbleProperties { get { return SortedProperties; } set {} }

        /// <summary>
        /// Names the scratch-table column that holds each row's key; values given to the setter are
        /// ignored.
        /// </summary>
        public string DataSortKeyProperty { get { return SortConstDef.DCol_SortedKeyValue; } set { } }

        public string this[int row]
        {
            get {
                // Gives the key string for a stored row number, creating a map row if the number
                // is not in the map yet.
                return __sortMap.GetSortedKeyValueByDataRowNo(row);
            }
        }

        public int this[string key]
        {
            get {
                // Gives the stored row number for a key; an unknown key raises an exception.
                return __sortMap.GetDataRowNo(key);
            }
        }

        #endregion
    }
}

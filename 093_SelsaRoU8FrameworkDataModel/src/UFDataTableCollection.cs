/*
 * Holds a data set's tables, handing storage, lookup, counting and removal to the data set's
 * DataSetAdapter while caching UFDataTable wrappers in a hashtable keyed by table name. The string
 * indexer creates a wrapper through UFDataSet.BuildDataTable the first time a name is requested,
 * links it with _baseAdd, and remembers the last name and wrapper read for fast repeated access.
 * Removal, Clear and ExpireCache detach cached wrappers with ClearDataSet and drop them, clearing
 * that shortcut when it points at the removed table. The integer indexer and the enumerator both
 * resolve through the string indexer, so they return the cached wrapper.
 */
using System;
using System.Collections;

namespace SelsaRo.U8.Framework.DataModel
{
    /// <summary>
    /// <code>UFDataTableCollection</code>类的摘要说明。
    /// </summary>
    [Serializable]
    public class UFDataTableCollection : IEnumerable
    {
        #region private member
        /// <summary>
        /// Owning data set; _baseAdd stamps it on each table, and BuildDataTable on it creates
        /// wrappers.
        /// </summary>
        private UFDataSet _dataSet;
        private DataSetAdapter _dataSetAdapter;
        /// <summary>
        /// Counter for generated names. It is incremented before use, so the first generated name
        /// is "Table1" and the next is "Table2"; Clear does not reset it.
        /// </summary>
        private int _defaultTableNameIndex;
        /// <summary>
        /// Name of the table last read through the string indexer, paired with
        /// _tempCacheUFDataTable; _expireCahce clears both.
        /// </summary>
        private String _tempCacheUFDataTableName = "";

        /// <summary>
        /// Wrappers keyed by TableName; tableHt creates the hashtable on first use.
        /// </summary>
        private Hashtable _tableHt;
        private UFDataTable _tempCacheUFDataTable;
        private bool _bCloseAllEvent = false;
        #endregion

        #region constructor
        /// <summary>
        /// 基于指定的DataSet构造DataTableCollection。
        /// </summary>
        public UFDataTableCollection(UFDataSet dataSet)
        {
            setUpUFDataTableCollection(dataSet);
            _bCloseAllEvent = false;
        }
        /// <summary>
        /// 基于指定的DataSet构造DataTableCollection。
        /// </summary>
        public UFDataTableCollection(UFDataSet dataSet, bool bCloseAllEvent)
        {
            setUpUFDataTableCollection(dataSet);
            _bCloseAllEvent = bCloseAllEvent;
        }

        private void setUpUFDataTableCollection(UFDataSet dataSet)
        {
            _dataSet = dataSet;
            // The adapter is taken from the data set once; a null data set throws
            // NullReferenceException here.
            _dataSetAdapter = _dataSet.DataSetAdapter;
        }
        #endregion

        #region IEnumerable members
        /// <summary>
        /// 获取当前UFDataTableCollection的枚举器。
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return new UFDataTableEnumerator(_dataSet);
        }
        #endregion

        #region 属性
        /// <summary>
        /// 获取UFDataTableCollection的散列表。
        /// </summary>
        public Hashtable tableHt
        {
            get
            {
                if (_tableHt == null)
                {
                    _tableHt = new Hashtable();
                }
                return _tableHt;
            }
            set { this._tableHt = value; }
        }

        #endregion

        #region methods

        /// <summary>
        /// 为UFDataTableCollection添加一个表对象。
        /// </summary>
        /// <param name="table">要添加的表对象。</param>
        public virtual void Add(UFDataTable table)
        {
            // _baseAdd may give an unnamed table a generated name, so the hashtable key is read
            // only after it runs.
            _dataSetAdapter.AddTable(table);
            _baseAdd(table);
            // Indexer assignment replaces any wrapper already cached under the same name.
            tableHt[table.TableName] = table;
        }
        /// <summary>
        /// 为UFDataTableCollectionAdapter添加一个表对象范围。
        /// </summary>
        public void AddRange(UFDataTable[] tables)
        {
            // All tables go to the adapter in one call, then each is linked and cached in turn; if
            // _baseAdd throws for one table, the tables before it stay linked and cached.
            _dataSetAdapter.AddTableRange(tables);
            foreach (UFDataTable table in tables)
            {
                _baseAdd(table);
                tableHt[table.TableName] = table;
            }
        }
        /// <summary>
        /// 清除所有UFDataTableCollection中的表对象。
        /// </summary>
        public void Clear()
        {
            // Clear
            _dataSetAdapter.ClearTables();
            // Every cached wrapper is detached from the data set and dropped once the tables are cleared.
            ExpireCache();
            _expireCahce();
        }
        /// <summary>
        /// 判断UFDataTableCollection中是否有指定名称的表对象存在。
        /// </summary>
        /// <param name="name">要判断的表名称。</param>
        public bool Contains(string name)
        {
            // Asks the adapter rather than the cache, so tables that were never wrapped are found
            // too.
            return _dataSetAdapter.ContainsTable(name);
        }
        /// <summary>
        /// 返回UFDataTableCollection中指定表的下标。
        /// </summary>
        public virtual int IndexOf(string tableName)
        {
            return _dataSetAdapter.IndexOfTable(tableName);
        }
        /// <summary>
        /// 输入UFDataTable对象返回UFDataTableCollection中表下标
        /// </summary>
        public virtual int IndexOf(UFDataTable table)
        {
            return _dataSetAdapter.IndexOfTable(table);
        }
        /// <summary>
        /// 输入原生内部表对象返回UFDataTableCollection中表下标
        /// </summary>
        public virtual int IndexOf(Object table)
        {
            return _dataSetAdapter.IndexOfTable(table);
        }
        /// <summary>
        /// 从UFDataTableCollection中移除指定的表对象。
        /// </summary>
        public void Remove(UFDataTable table)
        {
            // The wrapper is detached and dropped from the cache after the adapter removes the
            // inner table.
            _dataSetAdapter.RemoveTable(table);
            _refreshCache(table);
        }
        /// <summary>
        /// 从UFDataTableCollection中移除指定的表对象。
        /// </summary>
        public void Remove(string name)
        {
            _dataSetAdapter.RemoveTable(name);
            _refreshCache(name);
        }
        /// <summary>
        /// 从UFDataTableCollection中移除指定位置的表对象。
        /// </summary>
        public void RemoveAt(int index)
        {
            // The name is looked up by index before the table is removed, so the cache entry of
            // the removed table is the one dropped.
            string name = _dataSetAdapter.GetTableNameByIndex(index);
            _dataSetAdapter.RemoveAtTable(index);
            _refreshCache(name);
        }
        /// <summary>
        /// 失效TableCollection中内部数据表UFDataTable对象的缓存，连接到1.5.2中原生数据表。
        /// 将销毁UFDataTable对外所有事件。
        /// </summary>
        public void ExpireCache()
        {
            // Keys are copied to an array first because _refreshCache removes entries from
            // tableHt, and a Hashtable cannot be changed while its key collection is enumerated.
            if (tableHt == null || tableHt.Count <= 0) return;

            String[] keys = new String[tableHt.Count];
            tableHt.Keys.CopyTo(keys, 0);
            for (int i = keys.Length - 1; i >= 0; i--)
            {
                _refreshCache(keys.GetValue(i).ToString());
            }
        }
        #endregion

        #region 默认属性
        /// <summary>
        /// 获取指定下标的表对象。
        /// </summary>
        public UFDataTable this[int index]
        {
            get
            {
                try
                {
                    // The adapter maps the index to a name, and the string indexer resolves it, so
                    // the cached wrapper is returned, or created if needed.
                    return this[_dataSetAdapter.GetTableNameByIndex(index)];
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }
        /// <summary>
        /// 获取或设置指定表名称的表对象。
        /// </summary>
        public UFDataTable this[string tableName]
        {
            get
            {
                try
                {
                    // Repeating the last name returns the held wrapper without touching the
                    // hashtable.
                    if (_tempCacheUFDataTableName != tableName)
                    {
                        // First request for a name: the adapter supplies the inner table, the data
                        // set wraps it, _baseAdd links it and the hashtable caches it. Later
                        // requests for that name find it in the hashtable.
                        if (!tableHt.Contains(tableName))
                        {
                            Object innerTable = _dataSetAdapter.GetTable(tableName);
                            _tempCacheUFDataTable = _dataSet.BuildDataTable(tableName, innerTable);
                            _baseAdd(_tempCacheUFDataTable);
                            // Add rather than indexer assignment, so a key already present throws
                            // ArgumentException.
                            tableHt.Add(_tempCacheUFDataTable.TableName, _tempCacheUFDataTable);
                        }
                        else
                        {
                            _tempCacheUFDataTable = tableHt[tableName] as UFDataTable;
                        }
                        _tempCacheUFDataTableName = tableName;
                    }
                    return _tempCacheUFDataTable;
                }
                catch (Exception ex)
                {
                    throw ex;
                }
            }
        }
        /// <summary>
        /// 获取UFDataTableCollection中表对象的数量。
        /// </summary>
        public long Count
        {
            // Counted by the adapter, so tables that were never wrapped are included.
            get { return _dataSetAdapter.TableCount; }
        }

        #endregion

        #region refresh cache methods
        /// <summary>
        /// Detaches and drops the cached wrapper for this name, and clears the last-read shortcut
        /// if it pointed at the same name.
        /// </summary>
        private void _refreshCache(string tableName)
        {
            if (tableHt.Contains(tableName))
            {
                (tableHt[tableName] as UFDataTable).ClearDataSet();
                tableHt.Remove(tableName);
            }
            if (_tempCacheUFDataTableName == tableName)
            {
                _expireCahce();
            }
        }
        /// <summary>
        /// The wrapper's own TableName is the cache key, while the shortcut is compared by
        /// reference.
        /// </summary>
        private void _refreshCache(UFDataTable table)
        {
            if (tableHt.Contains(table.TableName))
            {
                table.ClearDataSet();
                tableHt.Remove(table.TableName);
            }
            if (_tempCacheUFDataTable == table)
            {
                _expireCahce();
            }
        }
        private void _expireCahce()
        {
            _tempCacheUFDataTableName = "";
            _tempCacheUFDataTable = null;
        }
        #endregion	

        #region private methods
        /// <summary>
        /// 向UFDataTableCollection中添加指定的表对象。
        /// </summary>
        private void _baseAdd(UFDataTable table)
        {
            // Rejects a null table, a table already in this data set and a table in another data
            // set, in that order. Because removal calls ClearDataSet, a removed wrapper passes
            // these checks again.
            if (table == null)
            {
                throw (new ArgumentNullException("table"));
            }
            if (table.DataSet == _dataSet)
            {
                throw (new Exception("table already in the dataset"));
            }
            if (table.DataSet != null)
            {
                throw (new Exception("table already in the otherdataset"));
            }
            // Example: two unnamed tables added in turn are named "Table1" and "Table2".
            if (table.TableName.Length == 0)
                table.TableName = this._getDefaultTableName();
            table.SetDataSet(_dataSet);
        }
        /// <summary>
        /// 获取默认的DataTable名称。
        /// </summary>
        private string _getDefaultTableName()
        {
            _defaultTableNameIndex++;
            return "Table" + _defaultTableNameIndex.ToString();
        }
        #endregion
    }

    /// <summary>
    /// 实现UFDataTableCollection的枚举器。
    /// </summary>
    [Serializable]
    public class UFDataTableEnumerator : IEnumerator
    {
        /// <summary>
        /// Walks the adapter's raw inner tables; each step is mapped to its wrapper in Current.
        /// </summary>
        private IEnumerator _innerEnumerator;
        private UFDataSet _dataSet;
        internal UFDataTableEnumerator(UFDataSet dataSet)
        {
            _dataSet = dataSet;
            _innerEnumerator = _dataSet.DataSetAdapter.GetTablesEnumerator();
        }
        #region IEnumerator members
        public void Reset()
        {
            _innerEnumerator.Reset();
        }
        public object Current
        {
            get
            {
                // The raw table is an object, so IndexOf(Object) finds its index, and the integer
                // indexer returns the cached wrapper, creating it if needed. SetDataSet then links
                // it to this data set again.
                UFDataTable table = _dataSet.Tables[_dataSet.Tables.IndexOf(_innerEnumerator.Current)];
                table.SetDataSet(_dataSet);
                return table;
            }
        }
        public bool MoveNext()
        {
            return _innerEnumerator.MoveNext();
        }
        #endregion
    }
}

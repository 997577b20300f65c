/*
 * Wraps a view adapter over a UFDataTable's rows. Each row view it hands out passes through the
 * table's BuldDataRowView hook and is pointed back at this view. The constructors differ only in
 * how the DataViewAdapter is made: from the table alone, from filter, sort and row-state settings,
 * or from an existing inner view. The indexer keeps one cached row view with its index. Changing
 * the filter, row-state filter or sort, deleting a row, and the owning table's row events clear
 * that cache. Enumeration goes through UFDataRowViewsEnumerator, which builds a new row view on
 * each read of Current.
 */
using System;
using System.Collections;

namespace SelsaRo.U8.Framework.DataModel
{
    /// <summary>
    /// <code>UFDataView</code>类的摘要说明。
    /// </summary>
    [Serializable]
    public class UFDataView : IEnumerable
    {
        #region private member
        private DataViewAdapter _viewAdapter;
        private UFDataTable _table;
        private UFDataRowView _tempCacheRowView;
        /// <summary>
        /// -1 means nothing is cached; indexer indexes start at 0, so -1 never matches one.
        /// </summary>
        private int _tempCacheRowViewIndex = -1;
        #endregion

        #region constructor
        public UFDataView(UFDataTable table)
        {
            _viewAdapter = SelsaRo.U8.Framework.DataModel.DataViewAdapter.Instance(table);
            _setUpView(table);
        }
        public UFDataView(UFDataTable table, string rowFilter, string sort, UFDataViewRowState rowState)
        {
            _viewAdapter = SelsaRo.U8.Framework.DataModel.DataViewAdapter.Instance(table, rowFilter, sort, rowState);
            _setUpView(table);
        }
        public UFDataView(UFDataTable table, Object innerView)
        {
            _viewAdapter = SelsaRo.U8.Framework.DataModel.DataViewAdapter.Instance(innerView);
            _setUpView(table);
        }
        private void _setUpView(UFDataTable table)
        {
            _table = table;
        }
        #endregion

        #region 属性
        /// <summary>
        /// 获取内部真正的DataViewAdapter对象
        /// </summary>
        internal DataViewAdapter DataViewAdapter
        {
            get { return _viewAdapter; }
        }
        /// <summary>
        /// 获取关联的UFDataTable对象。
        /// </summary>
        public UFDataTable DataTable
        {
            get { return _table; }
        }
        #endregion

        #region IEnumerable members
        /// <summary>
        /// 获取UFDataView的枚举器。
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return new UFDataRowViewsEnumerator(this);
        }
        #endregion
        #region methods
        /// <summary>
        /// 获取或设置一个值表明是否可以编辑删除。
        /// </summary>
        public bool  AllowDelete
        {
            get { return _viewAdapter.AllowDelete; }
            set { _viewAdapter.AllowDelete = value; }
        }
        /// <summary>
        /// 获取或设置一个值表明是否可以编辑。
        /// </summary>
        public bool  AllowEdit
        {
            get { return _viewAdapter.AllowEdit; }
            set { _viewAdapter.AllowEdit = value; }
        }
        /// <summary>
        /// 表明是否可以增加
        /// </summary>
        public bool  AllowNew
        {
            get{return _viewAdapter.AllowNew;}
            set{_viewAdapter.AllowNew = value;}
        }
        /// <summary>
        /// 获取当前UFDataView的行视图数量
        /// </summary>
        public int Count
        {
            get { return _viewAdapter.Count; }
        }
        /// <summary>
        /// 获取或设置当前UFDataView的行过滤器。
        /// </summary>
        public string RowFilter
        {
            get { return _viewAdapter.RowFilter; }
            // A new filter can shift every row's position, so passing -1 drops any cached row
            // view.
            set { _viewAdapter.RowFilter = value; _refreshCache(-1); }
        }
        /// <summary>
        /// 获取或设置当前UFDataView的行状态过滤器。
        /// </summary>
        public UFDataViewRowState RowStateFilter
        {
            get { return _viewAdapter.RowStateFilter; }
            // Same reason as RowFilter: the row set changes, so the cache is dropped.
            set { _viewAdapter.RowStateFilter = value; _refreshCache(-1); }
        }
        /// <summary>
        /// 获取或设置当前UFDataView的排序规则和排序顺序。
        /// </summary>
        public string Sort
        {
            get { return _viewAdapter.Sort; }
            // Re-sorting moves rows, so the cache is dropped.
            set { _viewAdapter.Sort = value; _refreshCache(-1); }
        }
        /// <summary>
        /// 获取UFDataView中指定下标的UFDataRowView对象。
        /// </summary>
        public UFDataRowView this[int index]
        {
            get 
            {
                // Only a read of the same index is a cache hit. Reading [3] twice builds one row
                // view, but reading [3], then [4], then [3] builds three.
                if (_tempCacheRowViewIndex != index)
                {
                    _tempCacheRowView = BuildDataRowView(_viewAdapter[index]);
                    _tempCacheRowView.SetView(this);
                    _tempCacheRowViewIndex = index;
                }
                return _tempCacheRowView; 
            }
        }
        /// <summary>
        /// 在UFDataView的数据集合中创建一个新行
        /// </summary>
        public UFDataRowView AddNew()
        {
            // The new row view is not stored in the indexer cache.
            UFDataRowView newRowView = BuildDataRowView(_viewAdapter.AddNew());
            newRowView.SetView(this);
            return newRowView;
        }
        /// <summary>
        /// 删除指定下标的UFDataRowView
        /// </summary>
        internal void Delete(int index)
        {
            // Only a cached index at or after the deleted one is cleared, since rows before it
            // keep their positions. With index 2 cached, deleting 5 keeps the cache and deleting 1
            // clears it.
            _viewAdapter.Delete(index);
            _refreshCache(index);
        }
        /// <summary>
        /// 根据筛选条件查找匹配下标
        /// </summary>
        public int Find(object key)
        {
            return _viewAdapter.Find(key);
        }
        /// <summary>
        /// 根据筛选条件组查找匹配下标
        /// </summary>
        public int Find(object[] keys)
        {
            return _viewAdapter.Find(keys);
        }
        /// <summary>
        /// 根据筛选条件查找一组UFDataRowView
        /// </summary>
        public UFDataRowView[] FindRows(object key)
        {
            return _viewAdapter.FindRows(key);
        }
        /// <summary>
        /// 根据筛选条件组查找一组UFDataRowView
        /// </summary>
        public UFDataRowView[] FindRows(object[] keys)
        {
            return _viewAdapter.FindRows(keys);
        }
        /// <summary>
        /// 在UFDataView中查找对应于指定行的下标
        /// </summary>
        public int IndexOf(UFDataRowView rowView)
        {
            // The position is taken from this view, so it follows this view's filter and sort.
            for (int i = 0; i < _viewAdapter.Count; i++)
            {
                // Scans linearly and compares the inner row views with object.Equals, returning
                // the first match; this reads the adapter directly, not the indexer cache.
                if (object.Equals(_viewAdapter[i].InnerDataRowView, rowView.InnerDataRowView))
                {
                    return i;
                }
            }
            return -1;
        }
        #endregion

        #region internal methods
        /// <summary>
        /// Delegates to the owning table's hook, so _table must be set, which every constructor
        /// does.
        /// </summary>
        internal UFDataRowView BuildDataRowView(UFDataRowView rowView)
        {
            return _table.BuldDataRowView(rowView);
        }
        /// <summary>
        /// 重置指定索引之后UFDataView的行视图索引缓存。
        /// </summary>
        public void ResetRowViewIndexCache(int index)
        {
            // UFDataTable passes -1, which always clears the cache.
            _refreshCache(index);
        }
        #endregion

        #region private methods
        private void _refreshCache(int index)
        {
            // A cached index at or after the given one may now point at a different row, so the
            // cache is marked empty.
            if (_tempCacheRowViewIndex >= index)
            {
                _tempCacheRowViewIndex = -1;
            }
        }
        #endregion
    }

    /// <summary>
    /// 实现UFDataRowVIew的枚举器。
    /// </summary>
    [Serializable]
    public class UFDataRowViewsEnumerator : IEnumerator
    {
        #region private member
        private IEnumerator _innerEnumerator;
        private UFDataView _view;
        #endregion
        #region constructor
        internal UFDataRowViewsEnumerator(UFDataView view)
        {
            _view = view;
            // Walks the adapter's own enumerator; Reset and MoveNext pass straight through to it.
            _innerEnumerator = _view.DataViewAdapter.GetEnumerator();
        }
        #endregion
        #region methods

        #region IEnumerator members
        public void Reset()
        {
            _innerEnumerator.Reset();
        }
        /// <summary>
        /// 获取当前的UFDataRowView。
        /// </summary>
        public object Current
        {
            get 
            {
                // Each read of Current wraps the raw item in a new UFDataRowView, so two reads
                // give different objects and the view's indexer cache is neither used nor changed.
                UFDataRowView rowView = _view.BuildDataRowView(new UFDataRowView(_innerEnumerator.Current));
                rowView.SetView(_view);
                return rowView;
            }
        }
        public bool MoveNext()
        {
            return _innerEnumerator.MoveNext();
        }
        #endregion
        #endregion
    }
}

/*
 * Wraps a System.Data.DataView together with its DataTable and forwards filtering, sorting,
 * editing and key lookup to it, wrapping each returned DataRowView in a new UFDataRowView. The
 * view comes from a table with default settings, from a table with filter, sort and row-state
 * arguments, or from an existing DataView whose Table is recorded too. UFDataViewRowState is cast
 * to DataViewRowState by numeric value, so both enums must keep the same flags.
 */
using System;
using System.Data;

using System.Collections;

namespace SelsaRo.U8.Framework.DataModel
{
    /// <summary>
    /// 相当于DataView
    /// </summary>
    [Serializable]
    public class MSDataViewAdapter : DataViewAdapter
    {
        #region 字段

        /// <summary>
        /// Every member except InnerDataTable goes through this view.
        /// </summary>
        private DataView _view;
        private DataTable _table;

        #endregion

        #region 构造函数

        /// <summary>
        /// 实例化UFDataViewAdapter类的新实例
        /// </summary>
        /// <param name="table">DataTable实例</param>
        internal MSDataViewAdapter(DataTable table)
        {
            _table = table;
            // A default view: no filter, no sort and the CurrentRows state, so Deleted rows are
            // hidden.
            _view = new DataView(table);
        }

        /// <summary>
        /// 实例化UFDataViewAdapter类的新实例
        /// </summary>
        /// <param name="table">DataTable实例</param>
        /// <param name="rowFilter">用于限定的Expression</param>
        /// <param name="sort">视图中的排序方式</param>
        /// <param name="rowState">可用的筛选视图</param>
        internal MSDataViewAdapter(DataTable table, string rowFilter, string sort, DataViewRowState rowState)
        {
            _table = table;
            // An invalid filter or sort expression makes the DataView constructor throw.
            _view = new DataView(table, rowFilter, sort, rowState);
        }

        /// <summary>
        /// 实例化UFDataViewAdapter类的新实例
        /// </summary>
        /// <param name="view">DataView实例</param>
        internal MSDataViewAdapter(DataView view)
        {
            // A view not bound to a table gives null here, and InnerDataTable then returns null.
            _table = view.Table;
            _view = view;
        }

        #endregion

        #region Properties

        internal override object InnerDataTable
        {
            get
            {
                return _table;
            }
        }

        /// <summary>
        /// 获取或设置一个值，该值指示是否允许删除
        /// </summary>
        internal override bool AllowDelete
        {
            get
            {
                return _view.AllowDelete;
            }
            set
            {
                _view.AllowDelete = value;
            }
        }

        /// <summary>
        /// 获取或设置一个值，该值指示是否允许编辑
        /// </summary>
        internal override bool AllowEdit
        {
            get
            {
                return _view.AllowEdit;
            }
            set
            {
                _view.AllowEdit = value;
            }
        }

        /// <summary>
        /// 获取或设置一个值，该值指示是否允许使用AddNew方法
        /// </summary>
        internal override bool AllowNew
        {
            get
            {

                return _view.AllowNew;
            }
            set
            {
                _view.AllowNew = value;
            }
        }

        /// <summary>
        /// 经过用于filter的Expression限定后的记录的总的数量
        /// </summary>
        internal override int Count
        {
            get
            {
                // Counts rows after RowFilter and RowStateFilter, so it can be smaller than the
                // table's row count.
                return _view.Count;
            }
        }


        /// <summary>
        /// 获取或设置用于筛选记录的表达式
        /// </summary>
        internal override string RowFilter
        {
            get
            {
                return _view.RowFilter;
            }
            set
            {
                _view.RowFilter = value;
            }
        }

        /// <summary>
        /// 获取或设置可用的筛选视图
        /// </summary>
        internal override UFDataViewRowState RowStateFilter
        {
            get
            {
                return (UFDataViewRowState)_view.RowStateFilter;
            }
            set
            {
                _view.RowStateFilter = (DataViewRowState)value;
            }
        }
        #endregion

        #region Method

        /// <summary>
        /// 向集合添加新行
        /// </summary>
        /// <returns>表示新行的 UFDataRowView 对象</returns>
        internal override UFDataRowView AddNew()
        {
            // The new row joins the table only when its row view ends the edit, and cancelling
            // discards it; DataView.AddNew throws when AllowNew is false.
            return new UFDataRowView(_view.AddNew());
        }

        /// <summary>
        /// 关联表中，删除对应索引的行。
        /// </summary>
        /// <param name="index">要删除的行的索引。</param>
        internal override void Delete(int index)
        {
            // index is a position in the filtered, sorted view, not in the table; with Sort set to
            // Name, index 0 is the first name in alphabetical order.
            _view.Delete(index);
        }

        /// <summary>
        /// 获取位于此集合中的指定索引处的行。
        /// </summary>
        internal override UFDataRowView this[int index]
        {

            get
            {
                // Uses the view position after filter and sort, and each read returns a new
                // wrapper.
                return new UFDataRowView(_view[index]);
            }
        }

        /// <summary>
        /// 获取或设置用于对视图中的记录进行排序的字段
        /// </summary>
        internal override string Sort
        {
            get
            {
                return _view.Sort;
            }
            set
            {
                _view.Sort = value;
            }
        }

        /// <summary>
        /// 在 Sort 过的 DataView 中进行搜索以查找记录
        /// </summary>
        /// <param name="key">根据Sort的值而查找的Key</param>
        /// <returns>匹配行的下标</returns>
        internal override int Find(object key)
        {
            // Needs Sort to be set, or DataView.Find throws; the key is compared with the sort
            // column, and the result is a view index, or -1 when no row matches.
            return _view.Find(key);
        }

        /// <summary>
        /// 根据一系列 Sort 的值而查找记录
        /// </summary>
        /// <param name="keys">一系列值</param>
        /// <returns>匹配行的下标</returns>
        internal override int Find(object[] keys)
        {
            // Takes one key per sort column, in Sort order; with Sort set to Last, First the array
            // holds the last name and then the first name.
            return _view.Find(keys);
        }

        /// <summary>
        /// 返回匹配 Sort 的值的所有行（当前始终返回 null）
        /// </summary>
        /// <param name="key">根据Sort的值而查找的Key</param>
        /// <returns>匹配行的数组</returns>
        internal override UFDataRowView[] FindRows(object key)
        {
            return null;
        }

        /// <summary>
        /// 根据一系列 Sort 的值而查找行（当前始终返回 null）
        /// </summary>
        /// <param name="keys">一系列值</param>
        /// <returns>匹配行的数组</returns>
        internal override UFDataRowView[] FindRows(object[] keys)
        {
            return null;
        }


        /// <summary>
        /// 获取一个枚举数，该枚举数可以循环访问 System.Data.DataView
        /// </summary>
        /// <returns></returns>
        internal override IEnumerator GetEnumerator()
        {
            // Enumerates DataRowView objects, not UFDataRowView wrappers.
            return _view.GetEnumerator();
        }

        #endregion
    }
}

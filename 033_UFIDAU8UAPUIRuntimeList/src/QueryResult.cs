/*
 * Carries one query's data and paging figures back to callers. The fields are internal, so only
 * code in this assembly fills them, and callers outside see read-only properties.
 */
using System.Collections.Generic;

namespace UFIDA.U8.UAP.UI.Runtime.List
{
    /// <summary>
    /// 查询返回的结果
    /// </summary>
    public class QueryResult
    {
        /// <summary>
        /// Typed as object because its kind depends on the query implementation; a DataTable is
        /// expected by the summary calculator.
        /// </summary>
        internal object _listData;
        internal bool _needPaginate;
        internal int _pageSize;
        internal int _pageCount;
        internal int _dataCount;
        internal int _currentPageIndex;
        
        /// <summary>
        /// 要显示的ListData
        /// 默认返回为DataTable对象
        /// 如果取决于具体实现类， 有可能会返回
        /// ADODB.Recordset对象
        /// 也有可能会返回其它类型的对象
        /// 使用回调对象时， 请注意
        /// </summary>
        public object ListData
        {
            get
            {
                return _listData;
            }
        }

        /// <summary>
        /// 是否需要分页
        /// 与查询请求中设置的值相同
        /// </summary>
        public bool NeedPaginate
        {
            get
            {
                return _needPaginate;
            }
        }

        /// <summary>
        /// 分页的Size
        /// 与查询请求中设置的值相同
        /// </summary>
        public int PageSize
        {
            get
            {
                return _pageSize;
            }
        }


        /// <summary>
        /// 总的页数
        /// 需要根据NeedPaginate属性确定
        /// </summary>
        public int PageCount
        {
            get
            {
                return _pageCount;
            }
        }

        /// <summary>
        /// 总的数据条数
        /// 需要根据NeedPaginate属性确定
        /// </summary>
        public int DataCount
        {
            get
            {
                return _dataCount;
            }
        }

        /// <summary>
        /// 如果需要分页， 分页的当前页
        /// 与查询请求中设置的值相同
        /// </summary>
        public int CurrentPageIndex
        {
            get
            {
                return _currentPageIndex;
            }
        }


        /// <summary>
        /// The defaults describe an unpaged empty result: no data, page 1 of 0 pages and a page
        /// size of 100, the same page size and index QuerySetting starts with.
        /// </summary>
        public QueryResult()
        {
            _listData = null;
            _currentPageIndex = 1;
            _dataCount = 0;
            _needPaginate = false;
            _pageCount = 0;
            _pageSize = 100;
        }
    }
}

/*
 * Describes one list query as separate clause strings, paging settings and free-form extra data.
 * GetAllWhereScript joins the base where clause with a front-end filter. Clause parts start as
 * empty strings rather than null, and ExtendInfo and Parameters exist from construction, so
 * callers fill them in place. Clone gives a copy with its own tables.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace UFIDA.U8.UAP.UI.Runtime.List
{
    /// <summary>
    /// 查询设置
    /// </summary>
    [Serializable]
    public class QuerySetting:ICloneable
    {
        #region 字段

        string _selectPart;

        string _fromPart;

        string _filterWherePart;

        string _wherePart;

        string _orderbyPart;

        string _groupbyPart;

        string _havingPart;

        bool _needPaginate;

        int _pageSize;

        int _currentPageIndex;

        //是否只改变页码
        bool _onlyPaginateChange;

        /// <summary>
        /// Untyped extra data; it has no setter, so the table created in the constructor is the one
        /// used for the object's whole life.
        /// </summary>
        Hashtable _extendInfo;

        Dictionary<string, object> _parameters;

        #endregion

        #region 属性

        /// <summary>
        /// Select部分， SELECT 的column部分
        /// </summary>
        public string SelectPart
        {
            get { return _selectPart; }
            set { _selectPart = value; }
        }

        /// <summary>
        /// from的table部分， FROM的table部分
        /// </summary>
        public string FromPart
        {
            get { return _fromPart; }
            set { _fromPart = value; }
        }

        /// <summary>
        /// 前端设置的Where部分
        /// </summary>
        public string FilterWherePart
        {
            get { return _filterWherePart; }
            set { _filterWherePart = value; }
        }


        /// <summary>
        /// Where部分， Where后的Bool条件部分
        /// </summary>
        public string WherePart
        {
            get { return _wherePart; }
            set { _wherePart = value; }
        }

        /// <summary>
        /// Order By部分， Order By的column部分
        /// </summary>
        public string OrderbyPart
        {
            get { return _orderbyPart; }
            set { _orderbyPart = value; }
        }

        /// <summary>
        /// group By部分， Group By的column部分
        /// </summary>
        public string GroupbyPart
        {
            get { return _groupbyPart; }
            set { _groupbyPart = value; }
        }

        /// <summary>
        /// Having的部分
        /// </summary>
        public string HavingPart
        {
            get { return _havingPart; }
            set { _havingPart = value; }
        }

        /// <summary>
        /// 是否需要分页
        /// </summary>
        public bool NeedPaginate
        {
            get { return _needPaginate; }
            set { _needPaginate = value; }
        }

        /// <summary>
        /// 如果需要分页， 分页的Size
        /// </summary>
        public int PageSize
        {
            get { return _pageSize; }
            set { _pageSize = value; }
        }

        /// <summary>
        /// 如果需要分页， 分页的当前页
        /// </summary>
        public int CurrentPageIndex
        {
            get { return _currentPageIndex; }
            set { _currentPageIndex = value; }
        }


        //是否只改变页码
        public bool OnlyPaginateChange
        {
            get
            {
                return _onlyPaginateChange;
            }
            set
            {
                _onlyPaginateChange = value;
            }
        }

        public Hashtable ExtendInfo {
            get {return _extendInfo;}
        }

        /// <summary>
        /// 获取拼接后的Where部分的脚本
        /// 即WherePart FilterWherePart的拼接部分
        /// 对外而言，获取的是经拼接处理后的脚本字符串
        /// </summary>
        public string GetAllWhereScript()
        {
            // A null or blank filter returns WherePart alone. Otherwise the filter follows after a
            // space when ListUtil.StartsWithConnector accepts its start, and is joined with " AND
            // " when it does not. E.g. WherePart "WHERE 1=1 " and filter "cCode='01'" give "WHERE
            // 1=1  AND cCode='01'".
            if (FilterWherePart == null || FilterWherePart.Trim() == "")
                return WherePart;
           
            if (ListUtil.StartsWithConnector(FilterWherePart))
                return string.Format("{0} {1}", WherePart, FilterWherePart);
            else
                return string.Format("{0} AND {1}", WherePart, FilterWherePart);
        }

        
        //返回提供自定义参数列表
        public Dictionary<string, object> Parameters
        {
            get
            {
                return _parameters;
            }
        }
        #endregion


        /// <summary>
        /// Defaults: empty clauses, with paging off and a page size of 100 starting at page 1.
        /// </summary>
        public QuerySetting ()
        {
	        this._selectPart = "";
            this._fromPart = "";
            this._filterWherePart = "";
            this._wherePart ="";
            this._orderbyPart ="";
            this._groupbyPart = "";
            this._havingPart="";
            this._needPaginate = false;
            this._pageSize = 100;
            this._currentPageIndex = 1;
            this._onlyPaginateChange = false;
            this._extendInfo = new Hashtable();
            this._parameters = new Dictionary<string, object>();
        }


        /// <summary>
        /// Typed wrapper over the explicit ICloneable.Clone, so callers get a QuerySetting without
        /// casting.
        /// </summary>
        public QuerySetting Clone()
        {
            return (QuerySetting)((ICloneable)this).Clone();
        }

        #region ICloneable 成员
        /// <summary>
        /// Builds a fresh QuerySetting and copies the clause strings and paging values. ExtendInfo
        /// and Parameters entries go into the new object's own tables, so adding or removing keys
        /// on the copy leaves the source alone. The entry values themselves are the same objects in
        /// both.
        /// </summary>
        object ICloneable.Clone()
        {
            QuerySetting qsetting = new QuerySetting();
            qsetting.SelectPart = this.SelectPart;
            qsetting.FromPart = this.FromPart;
            qsetting.FilterWherePart = this.FilterWherePart;
            qsetting.WherePart = this.WherePart;
            qsetting.OrderbyPart = this.OrderbyPart;
            qsetting.GroupbyPart = this.GroupbyPart;
            qsetting.HavingPart = this.HavingPart;
            qsetting.NeedPaginate = this.NeedPaginate;
            qsetting.PageSize = this.PageSize;
            qsetting.CurrentPageIndex = this.CurrentPageIndex;
            if (this.ExtendInfo.Count > 0)
            {
                foreach (object key in this.ExtendInfo.Keys)
                    qsetting.ExtendInfo[key] = this.ExtendInfo[key];
            }

            if (this.Parameters.Count > 0)
            {
                foreach (string key in this.Parameters.Keys)
                    qsetting.Parameters[key] = this.Parameters[key];
            }

            return  qsetting;
        }

        #endregion
    }
}

/*
 * Runs list queries for UFGeneralListService through the BizDAE DB service. BizDAEQuerySetting
 * holds the business object ID, function name and query type that BizDAESettingUtil reads from the
 * DataAccessMeta. BizDAEDAC.Initialize loads these settings and the connection data from the
 * login, and it must run before Query, StatisticQuery, SupportPaginate, BeERQuery or
 * NeedQueryParameter, because they all read the settings. Query and StatisticQuery build one
 * QueryRequest and hand it to ERQuery, SQLQuery or ProcedureQuery by query type. That method sends
 * it through DBServiceProxy to the application server, and the first page count, row count and
 * data set of the response are copied into a QueryResult.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using UFIDA.U8.UAP.Services.BizDAE.DBServices;
using UFIDA.U8.UAP.Services.BizDAE.DBServices.QueryServices;
using UFIDA.U8.UAP.UI.Runtime.List.Metas;

namespace UFIDA.U8.UAP.UI.Runtime.List.DataAccess.BizDAE
{
    /// <summary>
    /// 辅助ListService进行查询的BizDAE查询设置
    /// </summary>
    internal class BizDAEQuerySetting
    {
        private string _boID;

        /// <summary>
        /// 业务对象ID
        /// </summary>
        public string BoID
        {
            get { return _boID; }
            set { _boID = value; }
        }

        private string _functionName;

        /// <summary>
        /// 业务对象方法名称
        /// </summary>
        public string FunctionName
        {
            get { return _functionName; }
            set { _functionName = value; }
        }

        private string _queryType;

        /// <summary>
        /// 查询类型
        /// </summary>
        public string QueryType
        {
            get { return _queryType; }
            set { _queryType = value; }
        }


        /// <summary>
        /// Created once in the constructor and exposed only through a getter, so ExtendInfos is
        /// never null and callers always add entries to this same dictionary.
        /// </summary>
        private Dictionary<string, string> _extendInfos;

        /// <summary>
        /// 扩展信息
        /// </summary>
        public Dictionary<string, string> ExtendInfos
        {
            get
            {
                return _extendInfos;
            }
        }

        public BizDAEQuerySetting()
        {
            _extendInfos = new Dictionary<string, string>();
        }
    }

    /// <summary>
    /// BizDAE数据访问者
    /// </summary>
    public class BizDAEDAC : Component, IDataAccessor
    {
        /// <summary>
        /// ER查询
        /// </summary>
        public const string ERQUERY = "ER";

        /// <summary>
        /// 自定义SQL语句查询 
        /// </summary>
        public const string SQLQUERY = "SQL";
        
        /// <summary>
        /// 存储过程查询
        /// </summary>
        public const string PROCEDUREQUERY = "PROCEDURE";

        #region IDataAccess 成员
        private DataAccessMeta _metaInfo;
        private UFGeneralListService _list;

        /// <summary>
        /// 此访问对象是否支持分页查询，目前只有ER查询才支持分页查询
        /// </summary>
        public bool SupportPaginate
        {
            get
            {
                // True only for the "ER" type; for SQL and procedure accessors
                // UFGeneralListService.RefreshListData passes every result through
                // PaginateUtil.ParseQueryResult instead.
                return (_qs.QueryType == ERQUERY);
            }
        }

        /// <summary>
        /// 用户登陆对象
        /// </summary>
        private SelsaRo.U8.Framework.Login.UI.clsLogin _login;

        /// <summary>
        /// BizDAE查询设置
        /// </summary>
        private BizDAEQuerySetting _qs;

        /// <summary>
        /// 应用服务器名称
        /// </summary>
        private string _serverName;

        /// <summary>
        /// 元数据库连接字符串
        /// </summary>
        private string _metaDBConnStr;

        /// <summary>
        /// 业务数据库连接字符串
        /// </summary>
        private string _appDBConnStr;

        public SelsaRo.U8.Framework.Login.UI.clsLogin Login
        {
            get
            {
                return _login;
            }
            set
            {
                _login = value;
            }
        }

        /// <summary>
        /// DataAccessor对象对应的描述对象
        /// </summary>
        public DataAccessMeta MetaInfo
        {
            get
            {
                return _metaInfo;
            }
            set
            {
                _metaInfo = value;
            }
        }
        #endregion

        /// <summary>
        /// 是否ER查询
        /// </summary>
        public bool BeERQuery
        {
            // UFGeneralListService.RefreshListData runs the statistic query only when this is
            // true.
            get { return (_qs.QueryType == ERQUERY); }
        }

        /// <summary>
        /// 是否需要ERQuery的QueryParameter参数
        /// </summary>
        public bool NeedQueryParameter
        {
            // True when the settings map no procedure parameter name for the where clause, that is
            // when WhereToParameterName returns a blank or all-space string.
            get { return (BizDAESettingUtil.WhereToParameterName(_qs).Trim() == ""); }
        }

        /// <summary>
        /// 列表服务对象
        /// </summary>
        public UFGeneralListService ListService
        {
            get { return _list; }
            set { _list = value; }
        }


        /// <summary>
        /// 构造函数
        /// </summary>
        public BizDAEDAC()
        {
            // Connection strings start empty rather than null; _qs and _serverName stay null until
            // Initialize runs.
            _list = null;
            _metaInfo = null;
            _login = null;
            _metaDBConnStr = "";
            _appDBConnStr = "";
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public void Initialize()
        {
            //01 初始化参数检查
            if (this.Login == null)
            {
                // Login, MetaInfo and ListService are assigned by
                // UFGeneralListService.InitDataAccessor just before this call and are all used
                // later: Login for the user data, MetaInfo for the settings, and ListService for
                // VbLogin on every query.
                throw new NullReferenceException("Login is null!");
            }
            if (this.MetaInfo == null)
            {
                throw new NullReferenceException("MetaInfo is null!");
            }
            if (this.ListService == null)
            {
                throw new NullReferenceException("ListService is null!");
            }

            //02 获取BizDAEQuerySetting对象
            _qs = BizDAESettingUtil.GetBizDAESetting(MetaInfo);
            // BoID and FunctionName name the object and method that every QueryRequest is built
            // for, so a blank value fails here rather than at the first query.
            if (_qs.BoID.Trim() == "" || _qs.FunctionName.Trim() == "")
            {
                throw new Exception("Not Include BoID or FunctionName Information in MetaInfo!");
            }

            //03 获取连接相关信息
            SelsaRo.U8.Framework.LoginContext.UserData userData = Login.GetLoginInfo();
            // The application server name addresses every DBServiceProxy, and both connection
            // strings go into every QueryRequest.
            _serverName = userData.AppServer;
            _metaDBConnStr = ListUtil.GetMetaDBConnStr(userData);
            _appDBConnStr = userData.ConnString;
        }

        /// <summary>
        /// 查询数据
        /// </summary>
        /// <param name="dynQuerySet">动态查询设置</param>
        /// <param name="extendInfos">额外信息</param>
        /// <returns>查询结果</returns>
        public QueryResult Query(QuerySetting dynQuerySet, Hashtable extendInfos)
        {
            // Both public entry points share the private overload; the statistic flag only changes
            // which clauses are kept, not which query type runs.
            return this.Query(dynQuerySet, false, extendInfos);
        }

        /// <summary>
        /// 统计查询
        /// </summary>
        /// <param name="dynQuerySet">动态查询设置</param>
        /// <param name="extendInfos">额外信息</param>
        /// <returns>数据集</returns>
        public QueryResult StatisticQuery(QuerySetting dynQuerySet, Hashtable extendInfos)
        {
            return this.Query(dynQuerySet, true, extendInfos);
        }

        private QueryResult Query(QuerySetting dynQuerySet, bool beStatisticQuery, Hashtable extendInfos)
        {
            //01 建立QueryRequest对象
            QueryRequest request = new QueryRequest(_qs.BoID, _qs.FunctionName, _appDBConnStr, _metaDBConnStr
                , UFIDA.U8.UAP.Services.BizDAE.DBServices.DataCollectionTypeEnum.ADODataTable, QueryActionEnum.QueryData);
            // Every request carries the current user ID, authorization control switched on with
            // the fixed function ID "R", and the VB login object read from the list service at
            // each call.
            request.UserId = Login.GetLoginInfo().UserId;
            request.BeControlAuth = true;
            request.AuthFunctionID = "R";
            request.U8Login = this.ListService.VbLogin;

            //02 根据_qs.QueryType分别进行查询
            QueryResponse response;
            // Any query type other than "ER" or "SQL", including an empty or unknown value, goes
            // down the procedure path.
            if (_qs.QueryType == BizDAEDAC.ERQUERY)
                response = this.ERQuery(dynQuerySet, beStatisticQuery, request);
            else if (_qs.QueryType == BizDAEDAC.SQLQUERY)
                response = this.SQLQuery(dynQuerySet, beStatisticQuery, request);
            else
            {
                response = this.ProcedureQuery(dynQuerySet, beStatisticQuery, request);
            }

            QueryResult queryResult = new QueryResult();

            #region 构建查询结果实例
            // Paging fields are copied only when paging was requested; otherwise they keep the
            // defaults of a new QueryResult.
            if (dynQuerySet.NeedPaginate)
            {
                queryResult._needPaginate = dynQuerySet.NeedPaginate;
                queryResult._currentPageIndex = dynQuerySet.CurrentPageIndex;
                queryResult._pageSize = dynQuerySet.PageSize;
            }
            //查询页码
            if (response.PageCounts.Count > 0)
            {
                // Only the first value of each response collection is used; an empty collection
                // leaves the matching field of the result at its default.
                queryResult._pageCount = (int)response.PageCounts.Values[0];
            }
            //查询着数
            if (response.RowCounts.Count > 0)
            {
                queryResult._dataCount = (int)response.RowCounts.Values[0];
            }
            //查询数据集
            if (response.ReturnInfos.Count > 0)
            {
                queryResult._listData = response.ReturnInfos.Values[0];
            }
            #endregion 构建查询结果实例

            return queryResult;
        }

        private QueryResponse ERQuery(QuerySetting dynQuerySet, bool beStatisticQuery, QueryRequest request)
        {
            DynamicQuerySetting dynamicQuerySetting = new DynamicQuerySetting();

            #region 构建动态的SelectPart，WherePart，OrderPart，GroupPart
            string selectPart;
            if (dynQuerySet.SelectPart != null && dynQuerySet.SelectPart.Trim() != "")
            {
                selectPart = dynQuerySet.SelectPart;
                // The test trims and upper-cases a copy, but the untrimmed text is what gets sent:
                // "code, name" becomes "SELECT code, name", while "select code" passes unchanged.
                if (!selectPart.Trim().ToUpper().StartsWith("SELECT"))
                {
                    selectPart = "SELECT " + selectPart;
                }
                dynamicQuerySetting.SelectPart = selectPart;
            }

            // GetAllWhereScript gives the combined where script of the query setting; a script
            // that does not start with a connector is prefixed, e.g. "cCode = '01'" becomes "AND
            // cCode = '01'".
            string wherePart = dynQuerySet.GetAllWhereScript();
            if (wherePart != null && wherePart.Trim() != "")
            {
                wherePart = wherePart.Trim();
                if (!ListUtil.StartsWithConnector(wherePart))
                {
                    wherePart = "AND " + wherePart;
                }
                dynamicQuerySetting.WherePart = wherePart;
            }

            if (beStatisticQuery)
            {
                // A statistic query clears ordering, grouping and having and turns paging off, so
                // only the select and where parts shape the request.
                dynamicQuerySetting.OrderByPart = "";
                dynamicQuerySetting.GroupByPart = "";
                dynamicQuerySetting.HavingPart = "";
                dynamicQuerySetting.NeedPagination = false;
            }
            else
            {
                string orderPart;
                string groupPart;

                if (dynQuerySet.OrderbyPart != null && dynQuerySet.OrderbyPart.Trim() != "")
                {
                    orderPart = dynQuerySet.OrderbyPart.Trim();
                    // The check runs on the trimmed, upper-cased text, so "order by cCode" is kept
                    // as typed and "cCode desc" becomes "ORDER BY cCode desc"; GROUP BY follows
                    // the same rule below.
                    if (!orderPart.ToUpper().StartsWith("ORDER BY"))
                    {
                        orderPart = "ORDER BY " + orderPart;
                    }
                    dynamicQuerySetting.OrderByPart = orderPart;
                }

                if (dynQuerySet.GroupbyPart != null && dynQuerySet.GroupbyPart.Trim() != "")
                {
                    groupPart = dynQuerySet.GroupbyPart.Trim();
                    if (!groupPart.ToUpper().StartsWith("GROUP BY"))
                    {
                        groupPart = "GROUP BY " + groupPart;
                    }
                    dynamicQuerySetting.GroupByPart = groupPart;
                }

                //分页显示数据
                if (dynQuerySet.NeedPaginate)
                {
                    // ReturnPageCount is requested along with the page so that Query can fill
                    // QueryResult._pageCount from response.PageCounts.
                    dynamicQuerySetting.NeedPagination = true;
                    dynamicQuerySetting.PageSize = dynQuerySet.PageSize;
                    dynamicQuerySetting.CurrentPageIndex = dynQuerySet.CurrentPageIndex;
                    dynamicQuerySetting.ReturnPageCount = true;
                }
            }
            #endregion 构建动态的SelectPart，WherePart，OrderPart，GroupPart

            request.DynamicQuerySettings.Add(dynamicQuerySetting);

            //将查询参数传递给DBService
            foreach ( String key in dynQuerySet.Parameters.Keys)
            {
                // Caller parameters are copied last, so a caller value replaces any request
                // parameter of the same name.
                request.Parameters[key] = dynQuerySet.Parameters[key];
            }

            //通过DBService代理进行消息通信
            DBServiceProxy dbServiceProxy = new DBServiceProxy(this._serverName);
            // Execute's result is cast to QueryResponse; a response of another type throws
            // InvalidCastException here.
            return (QueryResponse)dbServiceProxy.Execute(request);
        }

        private QueryResponse SQLQuery(QuerySetting dynQuerySet, bool beStaticQuery, QueryRequest request)
        {
            DynamicQuerySetting dynamicQuerySetting = new DynamicQuerySetting();

            // SQL queries change only the clauses the settings allow: each SupportChange check
            // gates one clause, and a disallowed clause is left out of the DynamicQuerySetting
            // even when the caller supplied it.
            bool beChangeSelectPart = BizDAESettingUtil.SupportChangeSelectPart(_qs, true);
            if (beChangeSelectPart)
            {
                if (dynQuerySet.SelectPart != null && dynQuerySet.SelectPart.Trim() != "")
                {
                    string selectPart = dynQuerySet.SelectPart;
                    if (!selectPart.Trim().ToUpper().StartsWith("SELECT"))
                    {
                        selectPart = "SELECT " + selectPart;
                    }
                    dynamicQuerySetting.SelectPart = selectPart;
                }
            }

            bool beChangeWherePart = BizDAESettingUtil.SupportChangeWherePart(_qs, true);
            string wherePart = dynQuerySet.GetAllWhereScript();
            if (beChangeWherePart && wherePart != null && wherePart.Trim() != "")
            {
                wherePart = wherePart.Trim();
                if (!ListUtil.StartsWithConnector(wherePart))
                {
                    wherePart = "AND " + wherePart;
                }
                dynamicQuerySetting.WherePart = wherePart;
            }

            // Unlike ERQuery, neither branch touches NeedPagination, so SQL requests never ask the
            // DB service for a page.
            if (beStaticQuery)
            {
                dynamicQuerySetting.GroupByPart = "";
                dynamicQuerySetting.OrderByPart = "";
                dynamicQuerySetting.HavingPart = "";
            }
            else
            {
                bool beChangeOrderPart = BizDAESettingUtil.SupportChangeOrderPart(_qs, true);
                if (beChangeOrderPart && dynQuerySet.OrderbyPart != null && dynQuerySet.OrderbyPart.Trim() != "")
                {
                    string orderPart = dynQuerySet.OrderbyPart.Trim();
                    if (!orderPart.ToUpper().StartsWith("ORDER BY"))
                    {
                        orderPart = "ORDER BY " + orderPart;
                    }
                    dynamicQuerySetting.OrderByPart = orderPart;
                }

                bool beChangeGroupPart = BizDAESettingUtil.SupportChangeGroupPart(_qs, true);
                if (beChangeGroupPart && dynQuerySet.GroupbyPart != null && dynQuerySet.GroupbyPart.Trim() != "")
                {
                    string groupPart = dynQuerySet.GroupbyPart.Trim();
                    if (!groupPart.ToUpper().StartsWith("GROUP BY"))
                    {
                        groupPart = "GROUP BY " + groupPart;
                    }
                    dynamicQuerySetting.GroupByPart = groupPart;
                }
            }
            request.DynamicQuerySettings.Add(dynamicQuerySetting);

            //将查询参数传递给DBService
            foreach (String key in dynQuerySet.Parameters.Keys)
            {
                request.Parameters[key] = dynQuerySet.Parameters[key];
            }


            //通过DBService代理进行消息通信
            DBServiceProxy dbServiceProxy = new DBServiceProxy(this._serverName);
            return (QueryResponse)dbServiceProxy.Execute(request);
        }

        private QueryResponse ProcedureQuery(QuerySetting dynQuerySet, bool beStatisticQuery, QueryRequest request)
        {
            DynamicQuerySetting dynamicQuerySetting = new DynamicQuerySetting();

            //构建SelectPart
            string selectToPN = BizDAESettingUtil.SelectToParameterName(_qs);
            // A procedure takes its clauses as named parameters. When the settings map a name for
            // the select part, that parameter is always sent, with "SELECT * " as the default. A
            // caller select is padded instead: "code" becomes " SELECT  code ".
            if (selectToPN.Trim() != "")
            {
                //设置默认的SelectPart
                request.Parameters[selectToPN] = "SELECT * ";
                if (dynQuerySet.SelectPart != null && dynQuerySet.SelectPart.Trim() != "")
                {
                    string selectPart = dynQuerySet.SelectPart;
                    if (!selectPart.Trim().ToUpper().StartsWith("SELECT"))
                        selectPart = "SELECT  " + selectPart;
                    request.Parameters[selectToPN] = " " + selectPart + " ";
                }
            }

            //构建WherePart
            string whereToPN = BizDAESettingUtil.WhereToParameterName(_qs);
            if (whereToPN.Trim() != "")
            {
                // The where parameter is first set to an empty string, so the procedure always
                // receives it; a caller script "a=1" is sent as " AND a=1 ".
                request.Parameters[whereToPN] = "";
                string wherePart = dynQuerySet.GetAllWhereScript();
                if (wherePart != null && wherePart.Trim() != "")
                {
                    wherePart = wherePart.Trim();
                    if (!ListUtil.StartsWithConnector(wherePart))
                        wherePart = "AND " + wherePart;
                    request.Parameters[whereToPN] = " " + wherePart + " ";
                }
            }

            // In a statistic query the order and group parameters are not set at all, while the
            // clauses of the DynamicQuerySetting are cleared.
            if (beStatisticQuery)
            {
                dynamicQuerySetting.HavingPart = "";
                dynamicQuerySetting.OrderByPart = "";
                dynamicQuerySetting.GroupByPart = "";
            }
            else
            {
                //构建OrderPart
                string orderToPN = BizDAESettingUtil.OrderToParameterName(_qs);
                if (orderToPN.Trim() != "")
                {
                    // Like the where parameter, a mapped order or group parameter defaults to an
                    // empty string and holds the space-padded clause when one is given.
                    request.Parameters[orderToPN] = "";
                    if (dynQuerySet.OrderbyPart != null && dynQuerySet.OrderbyPart.Trim() != "")
                    {
                        string orderPart = dynQuerySet.OrderbyPart.Trim();
                        if (!orderPart.ToUpper().StartsWith("ORDER BY"))
                            orderPart = "ORDER BY " + orderPart;
                        request.Parameters[orderToPN] = " " + orderPart + " ";
                    }
                }

                //构建GroupPart
                string groupToPN = BizDAESettingUtil.GroupToParameterName(_qs);
                if (groupToPN.Trim() != "")
                {
                    request.Parameters[groupToPN] = "";
                    if (dynQuerySet.GroupbyPart != null && dynQuerySet.GroupbyPart.Trim() != "")
                    {
                        string groupPart = dynQuerySet.GroupbyPart.Trim();
                        if (!groupPart.ToUpper().StartsWith("GROUP BY"))
                            groupPart = "GROUP BY " + groupPart;
                        request.Parameters[groupToPN] = " " + groupPart + " ";
                    }
                }
            }
            // For procedures the DynamicQuerySetting carries no select or where part; those travel
            // only as parameters.
            request.DynamicQuerySettings.Add(dynamicQuerySetting);

            //将查询参数传递给DBService
            foreach (String key in dynQuerySet.Parameters.Keys)
            {
                // Because this copy runs after the generated clause parameters, a caller parameter
                // with the same name as a mapped clause parameter replaces the generated clause.
                request.Parameters[key] = dynQuerySet.Parameters[key];
            }

            //通过DBService代理进行消息通信
            DBServiceProxy dbServiceProxy = new DBServiceProxy(this._serverName);
            return (QueryResponse)dbServiceProxy.Execute(request);
        }
    }
}

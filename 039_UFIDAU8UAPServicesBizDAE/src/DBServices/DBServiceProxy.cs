/*
 * Runs batches of database function requests. A query request is answered from a local SQL-script
 * cache when every one of its dynamic query settings can be resolved there; all other requests go
 * to a DBService object. The constructor builds two RemotingObjectInfo endpoints from one server
 * name, protocol and port, and Execute rebuilds the configure endpoint from the database endpoint
 * on each call. Script items, whether from cache hits or found after the DBService call, get
 * paging limits, row-authorization clauses and QueryInfo entries. When QueryAtServer is false,
 * non-Table actions are sent as Table and then run in this process by DataQueryHelper.
 */
namespace UFIDA.U8.UAP.Services.BizDAE.DBServices
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Data;
    using System.Reflection;
    using System.Runtime.Remoting.Contexts;
    using System.Runtime.Remoting.Messaging;
    using System.Runtime.Remoting.Proxies;
    using System.Runtime.InteropServices;
    using System.Text.RegularExpressions;
    using UFIDA.U8.UAP.Services.BizDAE;
    using UFIDA.U8.UAP.Services.BizDAE.Authorizations;
    using UFIDA.U8.UAP.Services.BizDAE.CacheServices;
    using UFIDA.U8.UAP.Services.BizDAE.DBServices.QueryServices;
    using UFIDA.U8.UAP.Services.BizDAE.Elements;

    [
    ClassInterface(ClassInterfaceType.None),
    Guid("4d957a02-37c8-4c50-8010-62fe2e07f678"),
    ProgId("UFIDA.U8.UAP.Services.BizDAE.DBServices.DBServiceProxy")
    ]
    public partial class DBServiceProxy:IDBServiceProxy
    {

        /// <summary>
        /// Endpoint of the database service. The constructor picks its ObjectUri from the port, and
        /// RefreshRemotingInfo copies its port, server and protocol onto the configure endpoint.
        /// </summary>
        protected RemotingObjectInfo _dbServiceInfo;
        /// <summary>
        /// Endpoint of the configure service. It is rebuilt from _dbServiceInfo at the start of
        /// every Execute and reaches DBService only as a string in the context table under
        /// "ConfigeServceInfo".
        /// </summary>
        protected RemotingObjectInfo _configeServiceInfo;
        /// <summary>
        /// Receives every message written during Execute and is flushed in Execute's outer finally
        /// block.
        /// </summary>
        protected LogWriter _logWriter;
        /// <summary>
        /// The constructor sets this to false. While false, Dynamic, Metadata and Dirty query
        /// actions are turned into Table before dispatch and then executed locally by
        /// DataQueryHelper using the action that was first requested.
        /// </summary>
        protected bool _queryAtServer;


        /// <summary>
        /// Replacing the writer changes where later Execute calls log, and GetLogInfo reads from
        /// whichever writer is current.
        /// </summary>
        public LogWriter LogWriter
        {
            set { _logWriter = value; }
            get { return _logWriter; }
        }
        /// <summary>
        /// Set to true to send query actions unchanged and skip the local DataQueryHelper pass.
        /// Execute reads this flag both while preparing requests and after the responses arrive.
        /// </summary>
        public bool QueryAtServer
        {
            get { return _queryAtServer; }
            set { _queryAtServer = value; }
        }

        /// <summary>
        /// There is only a getter, but it returns the live object, so callers can change its
        /// server, port or protocol; the next Execute copies those values onto the configure
        /// endpoint.
        /// </summary>
        public UFIDA.U8.UAP.Services.BizDAE.RemotingObjectInfo RemotingDBServiceInfo
        {
            get { return _dbServiceInfo; }
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public DBServiceProxy():this("localhost")
        {

        }

        /// <summary>
        /// Defaults to protocol "http" and port -1, and a port of -1 selects the URIs under
        /// "U8ApplicationEx/". The parameterless constructor chains here with "localhost".
        /// </summary>
        public DBServiceProxy(string serverName)
            : this(serverName, "http", -1)
        {
        }

        /// <summary>
        /// 初始化
        /// </summary>
        public DBServiceProxy(string serverName, string netProtocal, int port)
        {
            // Both endpoints share the server, protocol and port. A port of zero or less gives
            // prefixed URIs, for example port -1 gives "U8ApplicationEx/BizDAE_DBService.rem". A
            // positive port such as 8080 gives the bare "BizDAE_DBService.rem".
            _dbServiceInfo = new RemotingObjectInfo();
            RemotingDBServiceInfo.Port = port;
            RemotingDBServiceInfo.ServerName = serverName;
            RemotingDBServiceInfo.NetProtocal = netProtocal;

            _configeServiceInfo = new RemotingObjectInfo();
            _configeServiceInfo.Port = port;
            _configeServiceInfo.ServerName = serverName;
            _configeServiceInfo.NetProtocal = netProtocal;

            if (port <= 0)
            {
                RemotingDBServiceInfo.ObjectUri = "U8ApplicationEx/BizDAE_DBService.rem";
                _configeServiceInfo.ObjectUri = "U8ApplicationEx/BizDAE_ConfigureService.rem";
            }
            else
            {
                RemotingDBServiceInfo.ObjectUri = "BizDAE_DBService.rem";
                _configeServiceInfo.ObjectUri = "BizDAE_ConfigureService.rem";
            }

            // New proxies start with server-side querying off and a fresh LogWriter.
            this.QueryAtServer = false;
            this.LogWriter = new LogWriter();
        }

        #region IDBServiceProxy 成员

        /// <summary>
        /// 调用数据库服务对象(Native调用，在.Net端调用请用Execute(FunctionRequest[] requests))
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        [return: MarshalAs(UnmanagedType.AsAny)]
        public FunctionResponse Execute([MarshalAs(UnmanagedType.AsAny)]FunctionRequest request)
        {
            // Wraps the single request in a one-element array and returns the first response. A
            // null request is rejected by the array overload's validation.
            return this.Execute(new FunctionRequest[] { request })[0];
        }

        /// <summary>
        /// 调用数据库服务对象(Native调用，在.Net端调用请用Execute(FunctionRequest[] requests))
        /// </summary>
        /// <param name="alRequests"></param>
        /// <returns></returns>
        public VBArrayList Execute(VBArrayList alRequests)
        {
            // Copies the list into a typed array. An element that is not a FunctionRequest makes
            // the copy throw before any request runs.
            FunctionRequest[] requests = new FunctionRequest[alRequests.Count];
            alRequests.ArrayList.CopyTo(requests);
            // Responses are added in the same order as the requests, so index n of the result
            // answers request n.
            FunctionResponse[] responses = this.Execute(requests);
            VBArrayList vbResponses = new VBArrayList();
            vbResponses.AddRange(responses);
            return vbResponses;
        }


        /// <summary>
        /// 调用数据库服务对象
        /// </summary>
        /// <param name="requests"></param>
        /// <returns></returns>
        public virtual FunctionResponse[] Execute(FunctionRequest[] requests)
        {
            // Works in three phases. It first validates, normalizes and logs every request. It
            // then answers each request from cache or queues it for DBService, putting each
            // response back at its request's index. Finally, unless QueryAtServer is true, it runs
            // DataQueryHelper on responses whose original action was not Table.
            try
            {
                LogWriter.WriteMessage("DBServiceProxy:Execute...");
                // The refresh comes first so the logged configure endpoint, and the one later sent
                // to DBService, reflects any change made through RemotingDBServiceInfo since the
                // last call.
                this.RefreshRemotingInfo();
                LogWriter.WriteMessage("DBServiceRemotingOjbStr:" +_dbServiceInfo.ToString());
                LogWriter.WriteMessage("DBServiceRemotingOjbStr:Port = " + _dbServiceInfo.Port.ToString());
                LogWriter.WriteMessage("ConfigeServiceRemotingOjbStr:" + _configeServiceInfo.ToString());

                // An empty or null batch is rejected before anything is logged about the requests.
                if( requests == null || requests.Length == 0 )
                    throw new Exception("FunctionRequest is null!" );

                // Keyed by BusinessObjectID concatenated with FunctionName and filled before any
                // downgrade, so the final pass knows the real action. Keys can collide: "BO1"+"Fn"
                // and "BO1F"+"n" both give "BO1Fn", and the later request's action wins.
                Dictionary<string, QueryActionEnum> requestActions = new Dictionary<string, QueryActionEnum>();
                foreach( FunctionRequest request in requests )
                {
                    // One bad request aborts the whole batch before any cache or service work.
                    if( request == null || request.BusinessObjectID.Trim() == "" || request.FunctionName.Trim() == "" )
                        throw new Exception("FunctionRequest.BusinessObjectID or FunctionRequest.FunctionName is null!" );
                    QueryRequest qRequest = request as QueryRequest;
                    // Requests that are not QueryRequests are recorded as Table, so the final
                    // local pass skips them.
                    requestActions[request.BusinessObjectID + request.FunctionName] = qRequest != null ? qRequest.Action : QueryActionEnum.Table;
                    // With client-side querying, the service is asked only for table-style
                    // results, and the requested action is restored from requestActions
                    // afterwards.
                    if (!this._queryAtServer && qRequest != null)
                    {
                        if (qRequest.Action == QueryActionEnum.Dynamic ||
                            qRequest.Action == QueryActionEnum.Metadata ||
                            qRequest.Action == QueryActionEnum.Dirty)
                        {
                            qRequest.Action = QueryActionEnum.Table;
                        }
                    }

                    RegexUtil regexUtil = new RegexUtil();
                    // Both connection strings are normalized in place by RegexUtil. The metadata
                    // string then feeds every cache key built below, so it must be normalized
                    // before the cache lookup.
                    request.AppDBConnStr = regexUtil.GetNetDBConnStr(request.AppDBConnStr);
                    request.MetaDBConnStr = regexUtil.GetNetDBConnStr(request.MetaDBConnStr);
                    LogWriter.WriteMessage("BusinessObjectID：" + request.BusinessObjectID);
                    LogWriter.WriteMessage("FunctionName：" + request.FunctionName);
                    // Connection strings are logged only after HidePassword masks their password
                    // values.
                    LogWriter.WriteMessage("MetaDBConnStr：" + HidePassword(request.MetaDBConnStr));
                    LogWriter.WriteMessage("AppDBConnStr：" + HidePassword(request.AppDBConnStr));
                    if (qRequest != null)
                        LogWriter.WriteMessage("BeControlAuth: " + qRequest.BeControlAuth.ToString());
                    if (request.Parameters.Count > 0)
                    {
                        LogWriter.WriteMessage("Parameters:");
                        foreach (string parameterName in request.Parameters.Keys)
                        {
                            LogWriter.WriteMessage(string.Format("Name:{0};Value:{1}",
                                parameterName, request.Parameters[parameterName]));
                        }
                    }
                }

                FunctionResponse[] responses = new FunctionResponse[requests.Length];
                try
                {
                    // The cache service is fetched on every call and switched to memory caching
                    // before any lookup.
                    SqlScriptCacheService cacheService = this.GetCacheService();
                    cacheService.bMemoryCache = true;
                    ArrayList alRequestForRemoting = new ArrayList();
                    ArrayList alRemotingIndexes = new ArrayList();
                    // requestIndex starts at -1 and is incremented first in the loop, so it equals
                    // the position of the current request in the requests array.
                    int requestIndex = -1;
                    


                    // Left empty when every request is answered from cache, so the merge loop
                    // below then does nothing.
                    FunctionResponse[] remotingResponses = new FunctionResponse[0];
                    foreach (FunctionRequest request in requests)
                    {
                        QueryRequest queryRequest = request as QueryRequest;
                        bool bInitCacheLoc = true;
                        requestIndex++;
                        Hashtable htMatchItem = new Hashtable();
                        Hashtable htMatchItemWithUnEqual = new Hashtable();
                        // Only QueryRequests with at least one dynamic query setting may use the
                        // cache; all others are forwarded.
                        if (queryRequest == null || queryRequest.DynamicQuerySettings == null || queryRequest.DynamicQuerySettings.Count == 0)
                            bInitCacheLoc = false;
                        if (bInitCacheLoc)
                        foreach (DynamicQuerySetting dynamicQuerySetting in queryRequest.DynamicQuerySettings)
                        {
                            // One cache key per setting, built from the metadata connection
                            // string, business object, function name, an empty string and the
                            // setting itself.
                            SqlScriptCacheKey scriptCacheKey = new SqlScriptCacheKey(queryRequest.MetaDBConnStr, queryRequest.BusinessObjectID, queryRequest.FunctionName, "", dynamicQuerySetting);
                            LogWriter.WriteMessage("DBServiceProxy: DynamicQuerySetting.WherePart: " + dynamicQuerySetting.WherePart);
                            // On a miss, GetMatchItem may still accept a cached item that differs
                            // only in its WHERE part. If it does not, the loop stops and the whole
                            // request is forwarded, even when earlier settings were hits.
                            if (!cacheService.Contains(scriptCacheKey))
                            {
                                SQLCacheItem matchedItem = GetMatchItem((SQLCacheItem)cacheService.GetCacheItemsExceptWhere(scriptCacheKey), dynamicQuerySetting);
                                if (matchedItem != null)
                                {
                                    htMatchItemWithUnEqual[dynamicQuerySetting] = matchedItem;
                                    continue;
                                }

                                LogWriter.WriteMessage("DBServiceProxy: request not cached");
                                LogWriter.WriteMessage(string.Format("SELECT count(0) FROM BD_CacheScripts WHERE BOID = '{0}' AND funcName='{1}' AND DynSetting='{2}'",
                                    scriptCacheKey.BOID,
                                    scriptCacheKey.FunctionName, scriptCacheKey.DynamicSetting.GetCacheStr()));
                                // Entries in this key's category are discarded before the request
                                // is handed to DBService.
                                cacheService.RemoveCacheDataByCatagory(scriptCacheKey);
                                bInitCacheLoc = false;
                                break;
                            }

                            // Exact hits are remembered separately from similar items, because
                            // similar items need their WHERE part rebuilt first.
                            SQLCacheItem cacheItem = (SQLCacheItem)cacheService.GetCacheItem(scriptCacheKey);
                            htMatchItem[dynamicQuerySetting] = cacheItem;
                        }


                        // Reached only when every setting of the request resolved to an exact or
                        // similar cached item.
                        if (bInitCacheLoc)
                        {
                            QueryResponse response = new QueryResponse(queryRequest);
                            foreach (DynamicQuerySetting dynamicQuerySetting in queryRequest.DynamicQuerySettings)
                            {
                                SQLCacheItem cacheItem;
                                if (htMatchItem.Contains(dynamicQuerySetting))
                                {
                                    LogWriter.WriteMessage("DBServiceProxy: get the very same sql from db cache");
                                    cacheItem = (SQLCacheItem)htMatchItem[dynamicQuerySetting];
                                }
                                else
                                {
                                    LogWriter.WriteMessage("DBServiceProxy: get the similar same sql from db cache");
                                    cacheItem = (SQLCacheItem)htMatchItemWithUnEqual[dynamicQuerySetting];
                                    // A similar item's WHERE part is recompiled for this setting
                                    // before it is used.
                                    this.CompileWhere(cacheItem, dynamicQuerySetting);
                                }

                                // Paging fetches all rows up to the current page. For example,
                                // page index 3 with page size 20 sets TopNum to 60, while -1 means
                                // no row limit.
                                if (dynamicQuerySetting != null && dynamicQuerySetting.NeedPagination)
                                    cacheItem.Script.TopNum = dynamicQuerySetting.CurrentPageIndex * dynamicQuerySetting.PageSize;
                                else
                                    cacheItem.Script.TopNum = -1;

                                // Row authorization is applied after the WHERE part and paging are
                                // set, so its clauses are appended to the final script.
                                this.ProcessRowAuth(queryRequest, cacheItem);

                                this.SetQueryInfo(response, dynamicQuerySetting, cacheItem);
                                // Only Table and Metadata actions expose SQL text in SqlScripts,
                                // keyed by query name. When QueryAtServer is false, Dynamic and
                                // Dirty requests were already turned into Table and so also get
                                // it.
                                if (queryRequest.Action == QueryActionEnum.Table || queryRequest.Action == QueryActionEnum.Metadata)
                                {
                                    response.SqlScripts[cacheItem.QueryName] = ((UFIDA.U8.UAP.Services.BizDAE.Elements.SQLScript)cacheItem.Script).ToString();

                                }
                                LogWriter.WriteMessage(string.Format("DBServiceProxy: cached sql: {0}", ((UFIDA.U8.UAP.Services.BizDAE.Elements.SQLScript)cacheItem.Script).ToString()));
                            }

                            // The cached answer goes into the slot matching the request's original
                            // position.
                            responses[requestIndex] = response;
                        }
                        else
                        {
                            // alRequestForRemoting and alRemotingIndexes grow together, so entry i
                            // of one pairs with entry i of the other.
                            alRequestForRemoting.Add(request);
                            alRemotingIndexes.Add(requestIndex);
                        }
                    }


                    if (alRequestForRemoting.Count > 0)
                    {
                        LogWriter.WriteMessage("Connect Remoting Service.....");
                        // The DBService is created only when at least one request missed the
                        // cache.
                        DBService dbService = GetRemotingDBService();
                        LogWriter.WriteMessage("DBServiceProxy：creating remoting DBService object sucessfully");
                        Hashtable context = new Hashtable();
                        // The configure endpoint is the only endpoint data passed to the service,
                        // inside this context table.
                        context["ConfigeServceInfo"] = _configeServiceInfo.ToString();

                        LogWriter.WriteMessage("DBServiceProxy：begin execute remoting query");
                        FunctionRequest[] requestFromLocalCache = new FunctionRequest[alRequestForRemoting.Count];
                        alRequestForRemoting.CopyTo(requestFromLocalCache);
                        // The loops below assume response i answers forwarded request i.
                        remotingResponses = dbService.Execute(requestFromLocalCache, context);
                        // After the service call, each forwarded query's settings are looked up in
                        // the cache again. Settings that are now found get the same paging, row
                        // authorization, QueryInfo and SqlScripts treatment as cache hits, and the
                        // rest keep the service's response as returned.
                        for (int i = 0; i < remotingResponses.Length; i++)
                        {
                            QueryResponse remotingResponse = remotingResponses[i] as QueryResponse;

                            QueryRequest queryRequest = alRequestForRemoting[i] as QueryRequest;
                            if (queryRequest == null || queryRequest.DynamicQuerySettings == null)
                                continue;
                            foreach (DynamicQuerySetting dynamicQuerySetting in queryRequest.DynamicQuerySettings)
                            {
                                SqlScriptCacheKey scriptCacheKey = new SqlScriptCacheKey(queryRequest.MetaDBConnStr, queryRequest.BusinessObjectID, queryRequest.FunctionName, "", dynamicQuerySetting);
                                SQLCacheItem cacheItem = (SQLCacheItem)cacheService.GetCacheItem(scriptCacheKey);
                                if (cacheItem != null)
                                {
                                    if (dynamicQuerySetting != null && dynamicQuerySetting.NeedPagination)
                                        cacheItem.Script.TopNum = dynamicQuerySetting.CurrentPageIndex * dynamicQuerySetting.PageSize;
                                    else
                                        cacheItem.Script.TopNum = -1;

                                    this.ProcessRowAuth(queryRequest, cacheItem);

                                    this.SetQueryInfo(remotingResponse, dynamicQuerySetting, cacheItem);
                                    if (queryRequest.Action == QueryActionEnum.Table || queryRequest.Action == QueryActionEnum.Metadata)
                                    {
                                        remotingResponse.SqlScripts[cacheItem.QueryName] = ((UFIDA.U8.UAP.Services.BizDAE.Elements.SQLScript)cacheItem.Script).ToString();
                                    }
                                }
                            }
                        }
                    }

                    // Service responses are put back into their requests' original slots through
                    // the saved indexes.
                    for (int i = 0; i < remotingResponses.Length; i++)
                        responses[(int)alRemotingIndexes[i]] = remotingResponses[i];
                    // Client-side pass. Responses whose original action was Dynamic, Metadata or
                    // Dirty are cast to QueryResponse and run by DataQueryHelper, and Dirty also
                    // turns on bGetDirtyData.
                    if (!this.QueryAtServer)
                    {
                        foreach (FunctionResponse response in responses)
                        {
                            QueryActionEnum queryAction = requestActions[response.Request.BusinessObjectID + response.Request.FunctionName];
                            if (queryAction != QueryActionEnum.Table)
                            {
                                DataQueryHelper queryHelper
                                    = new DataQueryHelper((QueryResponse)response);
                                if (queryAction == QueryActionEnum.Dirty)
                                {
                                    queryHelper.bGetDirtyData = true;
                                }
                                queryHelper.Execute();
                            }
                        }
                    }
                }
                finally
                {
                    // Runs even when a step above throws, so each request's own log still reaches
                    // the proxy log. Unfilled slots are null and are skipped.
                    this.GetRequestLogInfos(this.LogWriter, responses);
                }
                LogWriter.WriteMessage("DBServiceProxy：End Execute");
                return responses;

            }
            catch (Exception ex)
            {
                // A DBServiceException carries extra LogInfo, which is logged before the full
                // exception text.
                DBServiceException exDB = ex as DBServiceException;
                if (exDB != null)
                    LogWriter.WriteMessage(exDB.LogInfo, false);

                LogWriter.WriteMessage(ex.ToString());
                // The exception is rethrown after logging, so callers still see the failure.
                throw ex;

            }
            finally
            {
                // Flushes the log on success and on failure, then writes two empty lines to the
                // file after each call.
                LogWriter.Flush();
                LogWriter.WriteToFile("");
                LogWriter.WriteToFile("");
            }
        }

        /// <summary>
        /// Masks password and pwd values, in any letter case, up to the next semicolon. For
        /// example, "Server=s;Password = abc;Database=d" becomes
        /// "Server=s;Password=******;Database=d": the keyword keeps its case through $1 and the
        /// spaces around the equals sign are dropped. Null or empty input is returned unchanged.
        /// </summary>
        private static string HidePassword(string connStr)
        {
            if (string.IsNullOrEmpty(connStr))
                return connStr;
            return Regex.Replace(connStr, @"(password|pwd)\s*=\s*[^;]*", "$1=******", RegexOptions.IgnoreCase);
        }

        /// <summary>
        /// A new CacheServiceManager is created on each call, and the result is cast to
        /// SqlScriptCacheService.
        /// </summary>
        private SqlScriptCacheService GetCacheService()
        {
            CacheServiceManager serviceManager = new CacheServiceManager();
            return (SqlScriptCacheService)serviceManager.GetCacheService(typeof(SqlScriptCacheService));
        }

        /// <summary>
        /// Decides whether a cached item with a different WHERE part can serve this setting. A null
        /// item gives null. A missing, blank or UNCHANGE WHERE part gives the item as is. Otherwise
        /// every property, column and field name that RegexUtil finds in the WHERE text must be
        /// among the item's CompiledColumns; one unknown name gives null.
        /// </summary>
        private SQLCacheItem GetMatchItem(SQLCacheItem item, DynamicQuerySetting dynsetting)
        {
            if (item == null)
                return null;

            if (dynsetting == null || dynsetting.WherePart.Trim() == "" || dynsetting.WherePart == dynsetting.UNCHANGE)
                return item;

            RegexUtil regexUtil = new RegexUtil();
            string sql = dynsetting.WherePart;
            ArrayList alProInSql = regexUtil.MatchProperty(sql);
            ArrayList alColInSql = regexUtil.MatchColumnName(sql);
            alProInSql.AddRange(alColInSql);
            alColInSql = regexUtil.MatchFieldName(sql);
            alProInSql.AddRange(alColInSql);

            bool canUse = true;
            foreach (string colname in alProInSql)
            {
                if (false == item.CompiledColumns.Contains(colname))
                {
                    canUse = false;
                    break;
                }
            }
            if (canUse)
                return item;
            return null;
        }

        /// <summary>
        /// Rebuilds the item's WHERE part from its EROriginalWhere plus the setting's WHERE text
        /// after RegexUtil maps names to compiled columns. Property names are replaced last, across
        /// the combined text. A non-empty result is placed after " WHERE 1=1", so both pieces must
        /// begin with a connective.
        /// </summary>
        private void CompileWhere(SQLCacheItem item, DynamicQuerySetting dynsetting)
        {
            RegexUtil regexUtil = new RegexUtil();
            string str = "";

            this.LogWriter.WriteMessage("CompileWhere :dynsetting: " + dynsetting.WherePart);

            if (dynsetting != null && dynsetting.WherePart != "" && dynsetting.WherePart != dynsetting.UNCHANGE)
            {
                str = dynsetting.WherePart;
                str = regexUtil.ReplaceColumnName(str, item.CompiledColumns);
                str = regexUtil.ReplaceFiledName(str, item.CompiledColumns, false);
            }
            str = string.Format("{0} {1}", item.EROriginalWhere, str);
            str = regexUtil.ReplaceProperty(str, item.CompiledColumns);
            if( str.Length > 0 )
                item.Script.WherePart = string.Format(" WHERE 1=1 {0}", str);
            else
                item.Script.WherePart = "";
            this.LogWriter.WriteMessage("CompileWhere :" + item.Script.WherePart);
        }

        /// <summary>
        /// Appends row-authorization filters to the cached script. It returns at once when the
        /// request has no RowAuthInfos and BeControlAuth is false, and also when the item lacks
        /// RowAuthInfos or AuthID2PropertyAlias. The helper is built over the application database
        /// with "Provider=SQLOLEDB;" prefixed and the request's user id.
        /// </summary>
        private void ProcessRowAuth(QueryRequest request, SQLCacheItem item)
        {
            if (request.RowAuthInfos.Count == 0 && !request.BeControlAuth)
                return;
            LogWriter.WriteMessage("DBServiceProxy: ProcessRowAuth,Begin...!");
            RowAuthSvrHelper helper = null;
            helper = new UFIDA.U8.UAP.Services.BizDAE.Authorizations.RowAuthSvrHelper(string.Format("Provider=SQLOLEDB;{0}", request.AppDBConnStr),
                request.UserId);
            if (item.RowAuthInfos == null || item.AuthID2PropertyAlias == null)
                return;
            ArrayList requestRowAuthInfos = this.GetCurrentRowAuthInfo(request, item);
            foreach (RowAuthInfo authInfo in requestRowAuthInfos)
            {
                // Alias lookup uses the trimmed, lowercased auth id, so the map's keys must be
                // stored in that form.
                string propertyAlias = item.AuthID2PropertyAlias[authInfo.RowAuthID.Trim().ToLower()];
                string sqlScript = this.ProcessRowAuth(helper, propertyAlias, authInfo, request.U8Login);
                if (sqlScript != null)
                {
                    // Gives the first appended clause a WHERE to attach to when the script has
                    // none.
                    if (item.Script.WherePart.Trim() == "")
                        item.Script.WherePart = " WHERE 1=1";
                    // The Contains check stops a clause that the script already holds from being
                    // appended a second time.
                    if (!item.Script.WherePart.Contains(sqlScript))
                        item.Script.WherePart += sqlScript;
                }
            }
            LogWriter.WriteMessage("DBServiceProxy: ProcessRowAuth,End.");
        }

        /// <summary>
        /// True only for the exact text "1=2" after trimming and lowercasing: "  1=2 " matches, but
        /// "1 = 2" does not.
        /// </summary>
        private bool BeUnEquealScript(string sqlScript)
        {
            sqlScript = sqlScript.Trim().ToLower().Trim(' ');
            return sqlScript == "1=2";
        }

        /// <summary>
        /// Builds the auth list for this call in the order of the item's cached definitions. A
        /// matching request entry is used and given the cached entity alias, property name and auth
        /// business object id. When there is no match, a clone of the cached entry is used. Invalid
        /// entries of either kind are left out.
        /// </summary>
        private ArrayList GetCurrentRowAuthInfo(QueryRequest request, SQLCacheItem item)
        {
            ArrayList alCurrentRowAuth = new ArrayList();

            foreach (RowAuthInfo authInfoFromCache in item.RowAuthInfos)
            {
                RowAuthInfo authInfoFormRequest = this.GetRowAuthInfoFromRequest(authInfoFromCache, request);
                if (authInfoFormRequest == null)
                {
                    if (!authInfoFromCache.Valid)
                        continue;
                    authInfoFormRequest = (RowAuthInfo)authInfoFromCache.Clone();
                }
                else
                {
                    if (!authInfoFormRequest.Valid)
                        continue;
                    authInfoFormRequest.EntityAlias = authInfoFromCache.EntityAlias;
                    authInfoFormRequest.PropertyName = authInfoFromCache.PropertyName;
                    authInfoFormRequest.AuthBusObId = authInfoFromCache.AuthBusObId;
                }
                alCurrentRowAuth.Add(authInfoFormRequest);
            }

            return alCurrentRowAuth;
        }


        /// <summary>
        /// Three cases. With no request auth infos and no BeControlAuth, it returns null. With
        /// BeControlAuth but no infos, it returns a new info built from the request's auth class
        /// and function ids, keeping the cached NullIsAuthed. Otherwise it returns the request's
        /// own entry whose id matches when trimmed and lowercased, so later changes to it affect
        /// the request.
        /// </summary>
        private RowAuthInfo GetRowAuthInfoFromRequest(RowAuthInfo authInf, QueryRequest request)
        {
            string rowAuthID = authInf.RowAuthID;
            rowAuthID = rowAuthID.Trim().ToLower();
            if (request.RowAuthInfos.Count == 0 && !request.BeControlAuth)
            {
                return null;
            }
            else if (request.RowAuthInfos.Count == 0)
            {
                RowAuthInfo newInfo = new RowAuthInfo(rowAuthID, "", "", "", request.AuthClassCode, request.AuthFunctionID, true);
                newInfo.NullIsAuthed = authInf.NullIsAuthed;
                return newInfo;
            }
            else
            {
                foreach (RowAuthInfo oldInfo in request.RowAuthInfos)
                {
                    if (oldInfo.RowAuthID.Trim().ToLower() == rowAuthID)
                    {
                        return oldInfo;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Adds one QueryInfo to the response, keyed by the item's ResultTableName, so a later
        /// setting with the same table name replaces it. A null setting is treated as a default
        /// DynamicQuerySetting.
        /// </summary>
        private void SetQueryInfo(QueryResponse response, DynamicQuerySetting dynSet, SQLCacheItem item)
        {

            if (dynSet == null)
                dynSet = new DynamicQuerySetting();

            string countScript = item.Script.ToString();
            bool needPageCount = dynSet.NeedPagination && dynSet.ReturnPageCount;
            
            // The page count needs the total row count. A clone with no TOP limit and no ORDER BY
            // is wrapped as "SELECT COUNT(*) AS [ROWCOUNT] FROM (...) AS A" and appended after a
            // space, so the command text holds both statements.
            if (needPageCount)
            {
                SQLScript temp = (SQLScript)item.Script.Clone();
                temp.TopNum = -1;
                temp.OrderByPart = "";
                countScript += " "+ string.Format("SELECT COUNT(*) AS [ROWCOUNT] FROM ({0}) AS A", temp.ToString());
            }

            QueryInfo queryInfo = new QueryInfo(item.Script.Distinct, dynSet.NeedPagination,
                                                dynSet.ReturnPageCount, dynSet.PageSize, dynSet.CurrentPageIndex,
                                                item.ResultTableName, countScript, CommandType.Text);
            // Function parameters are copied by name, so a later parameter with the same name
            // replaces an earlier one.
            foreach (Parameter param in item.FunctionParams)
            {
                queryInfo.Parameters[param.Name] = param;
            }
            response.ReturnInfos[item.ResultTableName] = queryInfo;
        }

        /// <summary>
        /// Appends each response's request log to the given writer and skips null responses,
        /// requests or writers.
        /// </summary>
        private void GetRequestLogInfos(LogWriter writer, FunctionResponse[] responses)
        {
            if (responses == null || responses.Length == 0)
                return;
            foreach (FunctionResponse response in responses)
            {
                if (response != null && response.Request != null && response.Request.LogWriter != null)
                {
                    writer.WriteMessage(response.Request.LogWriter.GetLogInfo(), false);
                }
            }
        }

        /// <summary>
        /// Same as the response overload but reads the logs straight from the requests.
        /// </summary>
        private void GetRequestLogInfos(LogWriter writer, FunctionRequest[] requests)
        {
            if (requests == null || requests.Length == 0)
                return;
            foreach (FunctionRequest request in requests)
            {
                if (request != null && request.LogWriter != null)
                {
                    writer.WriteMessage(request.LogWriter.GetLogInfo(), false);
                }
            }
        }

        /// <summary>
        /// Returns the text gathered by the current LogWriter.
        /// </summary>
        public string GetLogInfo()
        {
            return this.LogWriter.GetLogInfo();
        }

        /// <summary>
        /// Recreates the configure endpoint if it is null and copies server, port and protocol from
        /// the database endpoint. The URI follows the constructor's rule: a port of zero or less
        /// gives the "U8ApplicationEx/" path.
        /// </summary>
        private void RefreshRemotingInfo()
        {
            if (_configeServiceInfo == null)
            {
                _configeServiceInfo = new RemotingObjectInfo();
            }

            _configeServiceInfo.Port = this.RemotingDBServiceInfo.Port;
            _configeServiceInfo.ServerName = this.RemotingDBServiceInfo.ServerName;
            _configeServiceInfo.NetProtocal = this.RemotingDBServiceInfo.NetProtocal;

            if (_configeServiceInfo.Port <= 0)
            {
                _configeServiceInfo.ObjectUri = "U8ApplicationEx/BizDAE_ConfigureService.rem";
            }
            else
            {
                _configeServiceInfo.ObjectUri = "BizDAE_ConfigureService.rem";
            }

        }

        /// <summary>
        /// Replaces each DataTable in ReturnInfos with an ADO recordset or its XML, depending on
        /// the request's DataCollectionType. Values that are not DataTables, and other collection
        /// types, are left unchanged. Progress is logged to the request's own writer.
        /// </summary>
        private void ConvertDataFormat(QueryResponse response)
        {
            response.Request.LogWriter.WriteMessage("DBServiceProxy.ConvertDataFormat Start....");
            QueryRequest request = (QueryRequest)response.Request;
            DataTable dt;
            foreach (string key in response.ReturnInfos.Keys)
            {
                dt = response.ReturnInfos[key] as DataTable;
                if (dt != null)
                {
                    if (request.DataCollectionType == DataCollectionTypeEnum.RecordSet)
                    {
                        response.ReturnInfos[key] = DTToRSConverter.ConvertToRS(dt);
                        dt = null;
                    }
                    else if (request.DataCollectionType == DataCollectionTypeEnum.XMLStream)
                    {
                        response.ReturnInfos[key] = DTToRSConverter.ConvertToRSXml(dt);
                        dt = null;
                    }
                }
            }
            response.Request.LogWriter.WriteMessage("DBServiceProxy.ConvertDataFormat End");
        }

        /// <summary>
        /// Turns each value in ReturnInfos, cast to string, into an ADO Recordset. The XML is
        /// written to an ADODB Stream, and the position is reset to 0 so Recordset.Open reads from
        /// the start, opening it as a persisted file through adCmdFile.
        /// </summary>
        private void XmlToRecordset(QueryResponse response)
        {
            response.Request.LogWriter.WriteMessage("DBServiceProxy.XmlToRecordset Start....");
            string xml;
            foreach (string key in response.ReturnInfos.Keys)
            {
                xml = (string)response.ReturnInfos[key];
                ADODB.Stream stream = new ADODB.Stream();
                stream.Open(Type.Missing, ADODB.ConnectModeEnum.adModeUnknown,
                    ADODB.StreamOpenOptionsEnum.adOpenStreamUnspecified, string.Empty, string.Empty);
                stream.WriteText(xml);
                stream.Position = 0;
                ADODB.Recordset rs = new ADODB.RecordsetClass();
                rs.Open(stream,
                        Type.Missing, ADODB.CursorTypeEnum.adOpenUnspecified, ADODB.LockTypeEnum.adLockUnspecified, (int)ADODB.CommandTypeEnum.adCmdFile);
                response.ReturnInfos[key] = rs;
            }
            response.Request.LogWriter.WriteMessage("DBServiceProxy.XmlToRecordset End");
        }

        #endregion

        /// <summary>
        /// Constructs a new DBService with its default constructor on each call. The proxy gives it
        /// only the configure-service string that Execute puts in the context table.
        /// </summary>
        private DBService GetRemotingDBService()
        {
            LogWriter.WriteMessage("DBServiceProxy：begin create remoting DBService object");
            return new DBService();
        }
    }    
}

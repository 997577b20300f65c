/*
 * Coordinates one runtime list. It holds the list metadata, the main and statistic query settings
 * with their results, the data accessor, the column, filter and message services, and the list
 * panel. The panel is created in the constructor. Initialize needs Login set beforehand; it loads
 * the metadata when only an ID was given, then builds the event handler, data accessor, column,
 * filter and message services and initialises the panel, in that order. ShowListData drives a
 * refresh: update the filter, read the panel's page index, re-query through RefreshListData, then
 * let the panel and the column service redraw from the new result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

using UFIDA.U8.UAP.UI.Runtime.List.Metas;
using UFIDA.U8.UAP.UI.Runtime.List.DataAccess;
using UFIDA.U8.UAP.UI.Runtime.List.UI;
using UFIDA.U8.UAP.UI.Runtime.List.Filter;
using UFIDA.U8.UAP.UI.Runtime.List.Columns;
using UFIDA.U8.UAP.UI.Runtime.List.Message;
using UFIDA.U8.UAP.UI.Runtime.List.Message.U8PortMessage;
using UFIDA.U8.Portal.Framework.MainFrames;

namespace UFIDA.U8.UAP.UI.Runtime.List
{
    /// <summary>
    /// 列表服务类
    /// </summary>
    public class UFGeneralListService : Component
    {
        /// <summary>
        /// 表示此ListService对象是第一次获取数据
        /// </summary>
        private bool _firstGetData;

        /// <summary>
        /// 查询设置
        /// </summary>
        private QuerySetting _query;
        
        /// <summary>
        /// 统计查询设置
        /// </summary>
        private QuerySetting _statisticQuery;
        
        /// <summary>
        /// 查询结果
        /// </summary>
        private QueryResult _queryResult;
        
        /// <summary>
        /// 统计查询结果
        /// </summary>
        private QueryResult _statisticQueryResult;
        
        /// <summary>
        /// 查询设置
        /// </summary>
        public QuerySetting Query
        {
            get
            {
                return _query;
            }
        }

        /// <summary>
        /// 统计查询设置
        /// </summary>
        public QuerySetting StatisticQuery
        {
            get
            {
                return _statisticQuery;
            }
        }

        /// <summary>
        /// 查询结果
        /// </summary>
        public QueryResult QueryResult
        {
            get
            {
                return _queryResult;
            }
        }

        /// <summary>
        /// 统计查询结果
        /// </summary>
        public QueryResult StatisticQueryResult
        {
            get
            {
                return _statisticQueryResult;
            }
        }

        /// <summary>
        /// 事件处理对象
        /// </summary>
        private UIEventHandlerFace _uiEventHandler;

        /// <summary>
        /// 事件处理对象
        /// </summary>
        public UIEventHandlerFace UIEventHandler
        {
            get
            {
                return _uiEventHandler;
            }
            set
            {
                _uiEventHandler = value;
            }
        }

        //用来保存与原来的U8消息框架中的Login对象
        private object _vbLogin;

        /// <summary>
        /// 原来VB中的Login对象
        /// </summary>
        public object VbLogin
        {
            get { return _vbLogin; }
            set { _vbLogin = value; }
        }

        /// <summary>
        /// 登陆信息
        /// </summary>
        private SelsaRo.U8.Framework.Login.UI.clsLogin _login;
        /// <summary>
        /// 登陆信息
        /// </summary>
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
        /// 明细表元数据库连接字符串。
        /// 为了优化性能，此属性只保存用户账套所对应的元数据库连接字符串。
        /// 所以如果需要获取其它账套的连接字符串，需要另行配置。
        /// </summary>
        private string _metaDBConnStr;

        /// <summary>
        /// 列表ID
        /// </summary>
        private string _listID;

        /// <summary>
        /// 列表ID
        /// </summary>
        public string ListID
        {
            get
            {
                return _listID;
            }
        }

        /// <summary>
        /// 列表元数据
        /// </summary>
        private UFGeneralListMeta _meta;

        /// <summary>
        /// 列表元数据
        /// </summary>
        public UFGeneralListMeta ListMeta
        {
            get
            {
                return _meta;
            }
        }

        /// <summary>
        /// 数据访问者
        /// </summary>
        private IDataAccessor _dataAccessor;

        /// <summary>
        /// 数据访问者
        /// </summary>
        public IDataAccessor DataAccessor
        {
            get
            {
                return _dataAccessor;
            }
        }

        /// <summary>
        /// 表头、表体列设置描述类
        /// </summary>
        private IColumnService _columnService;

        /// <summary>
        /// 表头、表体列设置描述类
        /// </summary>
        public IColumnService ColumnService
        {
            get
            {
                return _columnService;
            }
        }

        /// <summary>
        /// 过滤设置描述类
        /// </summary>
        private IFilterService _filterService;

        /// <summary>
        /// 过滤设置描述类
        /// </summary>
        public IFilterService FilterService
        {
            get
            {
                return _filterService;
            }
        }

        /// <summary>
        /// 消息服务
        /// </summary>
        private IMessageService _messageService;

        /// <summary>
        /// 消息服务
        /// </summary>
        public IMessageService MessageService
        {
            get
            {
                return _messageService;
            }
        }

        /// <summary>
        /// 列表界面
        /// </summary>
        internal UFGeneralListPanel _listPanel;

        /// <summary>
        /// 列表界面
        /// </summary>
        public UFGeneralListPanel ListPanel
        {
            get
            {
                return _listPanel;
            }
        }

        /// <summary>
        /// 此服务对应的PortalPart
        /// </summary>
        internal AbstractPart _listPortalPart;

        /// <summary>
        /// 此服务对应的PortalPart
        /// </summary>
        public AbstractPart ListPortalPart
        {
            get
            {
                return _listPortalPart;
            }
        }

        /// <summary>
        /// Portal窗口句柄
        /// </summary>
        protected internal IntPtr _portalFormHandle = new IntPtr(-2);

        /// <summary>
        /// 扩展信息
        /// </summary>
        private Hashtable _extendInfos;

        /// <summary>
        /// 扩展信息
        /// </summary>
        public Hashtable ExtendInfos
        {
            get
            {
                return _extendInfos;
            }
        }

        /// <summary>
        /// 标题设置
        /// </summary>
        public string Title
        {
            get
            {
                // Title and TitleVisible forward to the panel created in the constructor, so they
                // work before Initialize.
                return this.ListPanel.Title;
            }
            set
            {
                this.ListPanel.Title = value;
            }
        }

        /// <summary>
        /// 是否显示标题
        /// </summary>
        public bool TitleVisible
        {
            get
            {
                return this.ListPanel.TitleVisible;
            }
            set
            {
                this.ListPanel.TitleVisible = value;
            }
        }

        /// <summary>
        /// 明细表元数据库连接字符串。如果需要获取其它账套的连接字符串，需要另行配置。
        /// </summary>
        public string MetaDBConnStr
        {
            get
            {
                return this._metaDBConnStr;
            }
        }


        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="listID">列表ID</param>
        public UFGeneralListService(string listID)
        {
            // The ID-only constructor leaves the metadata null, which makes Initialize load it
            // from the meta database.
            this._listID = listID;
            this._extendInfos = new Hashtable();
            this._listPanel = new UFGeneralListPanel(this);
            // Starts true so that the first ShowListData call can apply the filter history check.
            this._firstGetData = true;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="listMeta">列表描述对象</param>
        public UFGeneralListService(UFGeneralListMeta listMeta)
        {
            // With metadata passed in, the list ID is taken from it and Initialize skips the load.
            this._listID = listMeta.MetaID;
            this._meta = listMeta;
            this._extendInfos = new Hashtable();
            this._listPanel = new UFGeneralListPanel(this);
            this._firstGetData = true;
        }

        /// <summary>
        /// 对ListService进行初始化
        /// </summary>
        public void Initialize()
        {
            //01 初始化查询设置对象。
            this._query = new QuerySetting();
            // Both query settings are created anew here, so calling Initialize again replaces any
            // earlier settings and their paging state.
            this._statisticQuery = new QuerySetting();

            //02 获取明细表元数据库连接字符串，此连接字符串被用来管理ListService所用的所有资源。
            _metaDBConnStr = ListUtil.GetMetaDBConnStr(this.Login.GetLoginInfo());

            //03 如果ListMeta没有赋值，进行加载
            if (this.ListMeta == null)
            {
                // Metadata is loaded through the meta database connection of the user's account; a
                // null result throws an exception that names the list ID.
                UFGeneralListMetaManager listMgt = new UFGeneralListMetaManager(this._metaDBConnStr);
                this._meta = listMgt.GetGeneralList(this.ListID);
                if (this.ListMeta == null)
                {
                    throw new Exception(string.Format("Invalid ListID:'{0}'!", this.ListID));
                }
            }

            //06 初始化查询设置
            this.Query.NeedPaginate = this.ListMeta.DisplaySet.ShowPagenationPanel;
            // Paging comes from the display settings of the metadata; only the main query gets
            // them, and the statistic query keeps the QuerySetting defaults.
            this.Query.PageSize = this.ListMeta.DisplaySet.DefaultPageSize;

            //06 初始化UIEventHandler
            this.InitUIEventHandler();

            //07 初始化数据访问者
            this.InitDataAccessor();

            //09 初始化列选择辅助类。
            this.InitColumnService();

            //10 初始化过滤选择辅助类
            this.InitFilterService();

            //11 初始化消息服务
            this.InitMessageService();

            //12 初始化列表界面
            this.ListPanel.Initialize();

            //Portal窗口句柄赋值
            if (this.ListPortalPart != null)
            {
                try
                {
                    // The handle is read through the portal site chain. Any exception is
                    // swallowed, and the handle keeps its initial value, which it also keeps when
                    // no portal part is set.
                    this._portalFormHandle = this.ListPortalPart.Site.MainFrame.Form.Handle;
                }
                catch
                {
                }
            }
        }

        private void InitUIEventHandler()
        {
            // The event handler is built first and receives this service before its own
            // Initialize, so it already exists when the other services are set up.
            this.UIEventHandler = new UIEventHandlerFace();
            this.UIEventHandler.ListService = this;
            this.UIEventHandler.Initialize();
        }

        private void InitDataAccessor()
        {
            // Without DataAccess metadata no accessor is created and DataAccessor stays null.
            if (this.ListMeta.DataAccess == null)
            {
                return;
            }
            // The factory picks the accessor class from the metadata type. Meta, login and this
            // service are set before Initialize because the BizDAE accessor throws if any of them
            // is null.
            _dataAccessor = DataAccessorFactory.CreateInstance(this.ListMeta.DataAccess.Type);
            this.DataAccessor.MetaInfo = this.ListMeta.DataAccess;
            this.DataAccessor.Login = this.Login;
            this.DataAccessor.ListService = this;
            this.DataAccessor.Initialize();
        }

        private void InitColumnService()
        {
            if (this.ListMeta.DisplaySet == null)
            {
                return;
            }
            // Same pattern as the accessor: the properties are assigned first, then Initialize
            // runs.
            _columnService = new U8ColumnService();
            this.ColumnService.Login = this.Login;
            this.ColumnService.MetaInfo = this.ListMeta.ColumnSet;
            this.ColumnService.ListService = this;
            this.ColumnService.Initialize();
        }

        private void InitFilterService()
        {
            if (this.ListMeta.FilterSet == null)
            {
                return;
            }
            _filterService = new U8FilterService();
            this.FilterService.Login = this.Login;
            // The filter service is the one service that also gets the VB login object, so VbLogin
            // has to be assigned before Initialize for it to see a value.
            this.FilterService.VBLogin = this.VbLogin;
            this.FilterService.MetaInfo = this.ListMeta.FilterSet;
            this.FilterService.ListService = this;
            this.FilterService.Initialize();
        }

        /// <summary>
        /// 初始化消息服务
        /// </summary>
        private void InitMessageService()
        {
            if (this.ListMeta.MessageService == null)
            {
                return;
            }
            _messageService = new U8PortalMessageService();
            this.MessageService.MetaInfo = this.ListMeta.MessageService;
            this.MessageService.Login = this.Login;
            this.MessageService.ListService = this;
            // A handler type name, when given, is instantiated by name and set before Initialize.
            // The as cast passes null to SetMessageHandler if the object does not implement
            // IMessageHandler.
            if (this.MessageService.MetaInfo.MessageHandler != null
                && this.MessageService.MetaInfo.MessageHandler.Trim() != "")
            {
                this.MessageService.SetMessageHandler(
                    ListUtil.CreateInstance(this.MessageService.MetaInfo.MessageHandler) as IMessageHandler);
            }
            this.MessageService.Initialize();
        }

        /// <summary>
        /// 显示U8列表数据
        /// </summary>
        public void ShowListData()
        {
            //01 首次显示数据时，判断过滤条件是否可以自动使用历史记录
            if (_firstGetData && ListPortalPart is EditorPart)
                this.FilterService.ChangeFilterInfo();
            //02 获取当前页码
            Query.CurrentPageIndex = ListPanel.GetCurrentPageIndex();
            //03 刷新查询结果
            this.RefreshListData();
            //4 基于新的查询结果，通知列表界面重新计算一些信息，比如分页控件的信息
            this.ListPanel.OnQueryResultChanged();
            //5 根据ColumnSet元数据，刷新表格列
            this.ColumnService.RefreshGridColumns();
            //6 重置变量信息
            this.Query.OnlyPaginateChange = false;
            // Clearing OnlyPaginateChange and the first-call flag last means the next call re-runs
            // the full query. The filter history check runs only on the first call, and only when
            // the portal part is an EditorPart.
            _firstGetData = false;
        }

        /// <summary>
        /// 显示U8列表数据
        /// </summary>
        /// <param name="beHidden">隐藏过滤框</param>
        public void ShowListData(bool beHidden)
        {
            //01 更新过滤条件
            this.FilterService.ChangeFilterInfo(beHidden);
            //02 获取当前页码
            this.Query.CurrentPageIndex = this.ListPanel.GetCurrentPageIndex();
            //03 刷新查询结果
            this.RefreshListData();
            //4 基于新的查询结果，通知列表界面重新计算一些信息，比如分页控件的信息
            this.ListPanel.OnQueryResultChanged();
            //5 根据ColumnSet元数据，刷新表格列
            this.ColumnService.RefreshGridColumns();
            //6 重置变量信息
            this.Query.OnlyPaginateChange = false;
            // This overload always updates the filter, passing beHidden on regardless of the
            // first-call flag, and then clears the same flags.
            _firstGetData = false;
        }

        /// <summary>
        /// 重新从数据访问者获取ListService需要的数据
        /// </summary>
        /// <returns>QueryResult对象</returns>
        public QueryResult RefreshListData()
        {
            //01 构建额外信息
            Hashtable extendInfos = new Hashtable();
            // The flag is false for the main query and set to true on the same table just before
            // the statistic query.
            extendInfos["STATICQUERY"] = false;

            //02 获取QueryResult
            if ((this.Query.OnlyPaginateChange && this.DataAccessor.SupportPaginate)
                || (!this.Query.OnlyPaginateChange))
            {
                // The query runs unless only the page changed on an accessor that cannot page.
                // With OnlyPaginateChange true and SupportPaginate false, the test is (true &&
                // false) || false, so the previous result is reused.
                _queryResult = this.DataAccessor.Query(this.Query, extendInfos);
            }
            // Paging settings are written onto the result after the query, so a reused result also
            // carries the new page index.
            _queryResult._needPaginate = Query.NeedPaginate;
            _queryResult._pageSize = Query.PageSize;
            _queryResult._currentPageIndex = Query.CurrentPageIndex;

            if (!this.DataAccessor.SupportPaginate)
            {
               // For accessors without server paging, the result, including a reused one, goes
               // through PaginateUtil.ParseQueryResult with these settings.
               PaginateUtil.ParseQueryResult(this._queryResult);
            }

            //02 获取StatisticQueryResult
            {
                // The statistic query runs only for ER accessors, under the same reuse condition
                // and with the separate StatisticQuery setting; otherwise StatisticQueryResult
                // keeps its last value.
                if (this.DataAccessor.BeERQuery)
                {
                    if ((this.Query.OnlyPaginateChange && this.DataAccessor.SupportPaginate)
                        || (!this.Query.OnlyPaginateChange))
                    {
                        extendInfos["STATICQUERY"] = true;
                        _statisticQueryResult = this.DataAccessor.StatisticQuery(this.StatisticQuery, extendInfos);
                    }
                }
            }
            return _queryResult;
        }

        /// <summary>
        /// 获取全部数据集
        /// </summary>
        /// <returns>全列表数据集</returns>
        public object GetAllListData()
        {
            //克隆Query对象，让克隆对象不需要分页
            QuerySetting newQuery = this.Query.Clone();
            // The clone leaves the current Query's paging untouched while this call asks for every
            // row; no statistic query is run.
            newQuery.NeedPaginate = false;

            //01 构建额外信息
            Hashtable extendInfos = new Hashtable();
            extendInfos["STATICQUERY"] = false;

            //02 获取QueryResult
            QueryResult queryResult = DataAccessor.Query(newQuery, extendInfos);
            return queryResult.ListData;
        }


        /// <summary>
        /// 在拆分模式于已审状态互相切换时，需要更新ListService一些数据
        /// </summary>
        public void ChangeVoucherSumState( bool beSumState)
        {
            // The advisor is looked up by key in ExtendInfos. A missing entry or one of another
            // type is skipped, as is a column service that is not a U8ColumnService.
            ListActionBarAdvisor listActionBarAdvisor = ExtendInfos["LISTACTIONBARADVISOR"] as ListActionBarAdvisor;
            if (listActionBarAdvisor != null)
            {
                listActionBarAdvisor.ChangeVoucherSumState(beSumState);
            }
            U8ColumnService u8ColumnService = ColumnService as U8ColumnService;
            if (u8ColumnService != null)
            {
                u8ColumnService.InSumState = beSumState;
            }
        }

        /// <summary>
        /// 获取当前选定的记录
        /// </summary>
        /// <returns></returns>
        public List<object> GetSelectedListData()
        {
            return this.ListPanel.GetSelectedListData();
        }

        protected override void Dispose(bool disposing)
        {
            // Each sub-service is disposed only if Initialize created it; base.Dispose runs last.
            if (DataAccessor != null)
            {
                DataAccessor.Dispose();
            }
            if (ColumnService != null)
            {
                ColumnService.Dispose();
            }
            if (FilterService != null)
            {
                FilterService.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}

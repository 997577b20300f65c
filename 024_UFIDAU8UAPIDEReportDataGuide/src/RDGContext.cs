/*
 * Holds the report data wizard's shared state: connection and identity settings, the query type,
 * and whether the wizard is editing an existing business object or building a new one. BeUpdate
 * decides which of the two object and function-name pairs GetQuerySetting, GetBusinessObject and
 * GetBusinessObjectId read. SetUpdateBOId switches to update mode. To do so it first copies this
 * context's settings into BizDAEContext.Current, then loads the object through ConfigProxy and
 * derives QueryType from that object's stored query setting. UpdateNewBO is used only in new mode:
 * it strips from the new object every query setting whose type does not match QueryType.
 */
using System;
using System.Collections;
using UFIDA.U8.UAP.Services.BizDAE.Elements;
using UFIDA.U8.UAP.IDE.BizDAE;

namespace UFIDA.U8.UAP.IDE.ReportDataGuide
{
    /// <summary>
    /// 向导上下文类
    /// </summary>
    public class RDGContext
    {
        #region 属性

        /// <summary>
        /// This and the other settings fields are only copied into BizDAEContext.Current by
        /// InitBizDAEContext, and only when they are not blank.
        /// </summary>
        private String _dbServer;
        /// <summary>
        /// 数据库服务器
        /// </summary>
        public String DBServer
        {
            get { return _dbServer; }
            set { _dbServer = value; }
        }

        private String _appDBConnStr;
        /// <summary>
        /// 业务数据库连接串
        /// </summary>
        public String AppDBConnStr
        {
            get { return _appDBConnStr; }
            set { _appDBConnStr = value; }
        }

        private String _metaDBConnStr;
        /// <summary>
        /// 元数据库连接串
        /// </summary>
        public String MetaDBConnStr
        {
            get { return _metaDBConnStr; }
            set { _metaDBConnStr = value; }
        }

        private String _languageId;
        /// <summary>
        /// 语言ID
        /// </summary>
        public String LanuageId
        {
            get { return _languageId; }
            set { _languageId = value; }
        }

        private String _projectNo;
        /// <summary>
        /// 项目编号
        /// </summary>
        public String ProjectNo
        {
            get { return _projectNo; }
            set { _projectNo = value; }
        }

        private String _productNo;
        /// <summary>
        /// 产品编号
        /// </summary>
        public String ProductNo
        {
            get { return _productNo; }
            set { _productNo = value; }
        }

        private String _userID;
        /// <summary>
        /// 用户编号
        /// </summary>
        public String UserID
        {
            get { return _userID; }
            set { _userID = value; }
        }

        private bool _allowEdit;
        /// <summary>
        /// 是否允许编辑
        /// </summary>
        public bool AllowEdit
        {
            get
            {
                // In new mode this always returns true, whatever was stored; only in update mode
                // does the stored flag count. Example: BeUpdate false and _allowEdit false gives
                // true; BeUpdate true and _allowEdit false gives false.
                return (!this.BeUpdate) || (this._allowEdit);
            }
            set { this._allowEdit = value; }
        }

        /// <summary>
        /// While true, UpdateNewBO does nothing, and the accessors read UpdateBO and UpdateFuncName
        /// instead of NewBO and NewFuncName.
        /// </summary>
        private bool _beUpdate;
        /// <summary>
        /// 是否是更新业务对象，为1表示是用向导打开更新业务对象，而不是新建业务对象
        /// </summary>
        public bool BeUpdate
        {
            get { return _beUpdate; }
            set { _beUpdate = value; }
        }

        private BusinessObject _updateBo;
        /// <summary>
        /// 被UPDATE的业务对象
        /// </summary>
        public BusinessObject UpdateBO
        {
            get { return _updateBo; }
            set { _updateBo = value; }
        }

        private String _updateFuncName;
        /// <summary>
        /// 被UPDATE的业务对象的函数名称
        /// </summary>
        public String UpdateFuncName
        {
            get { return _updateFuncName; }
            set { _updateFuncName = value; }
        }

        private BusinessObject _newBo;
        /// <summary>
        /// 新创建的业务对象
        /// </summary>
        public BusinessObject NewBO
        {
            get { return _newBo; }
            set { _newBo = value; }
        }

        private String _newfuncName;
        /// <summary>
        /// 业务对象的函数名称
        /// </summary>
        public String NewFuncName
        {
            get { return _newfuncName; }
            set { _newfuncName = value; }
        }

        /// <summary>
        /// Starts false and is set true only by SetUpdateBOId; it can be accessed by derived types
        /// and by code in the same assembly.
        /// </summary>
        protected internal bool _forbidNewBO = false;

        private QueryTypeEnum _queryType;
        /// <summary>
        /// 业务对象的SQL_CODE类型
        /// </summary>
        public QueryTypeEnum QueryType
        {
            get { return _queryType; }
            set { _queryType = value; }
        }

        /// <summary>
        /// Both tables are created once in the constructor and have no setter, so the references
        /// never change; their contents can still be changed through the returned table.
        /// </summary>
        private Hashtable _htEntities;
        /// <summary>
        /// 保存实体的相关信息
        /// </summary>
        public Hashtable Entities
        {
            get { return _htEntities; }
        }

        private Hashtable _htTables;
        /// <summary>
        /// 保存表的相关信息
        /// </summary>
        public Hashtable Tables
        {
            get { return _htTables; }
        }
        #endregion

        /// <summary>
        /// constructor function
        /// 构造函数
        /// </summary>
        public RDGContext()
        {
            _htEntities = new Hashtable();
            _htTables = new Hashtable();
            // Default key under which GetQuerySetting and UpdateNewBO look up the new object's
            // function.
            _newfuncName = "Function1";
            this.BeUpdate = false;          //默认应该没有被Update的BO
            this.QueryType = QueryTypeEnum.ERQuery;     //默认使用ERQuery
            this._forbidNewBO = false;      //第一次进入向导时情况下要新建BO
            // BeUpdate is already false here, so the getter returns true whatever this stores.
            this.AllowEdit = true;          //默认BO是可编辑的
        }

        /// <summary>
        /// 取得BO的函数的查询类型
        /// </summary>
        /// <returns></returns>
        public QuerySetting GetQuerySetting()
        {
            // Update mode always takes the first query setting of the function named
            // UpdateFuncName, whatever QueryType says.
            if (this.BeUpdate && this.UpdateBO != null)     //更新状态
                return ((QueryFunction)this.UpdateBO.Functions[this.UpdateFuncName]).QuerySettings[0];
            else if (!this.BeUpdate && this.NewBO != null)    //新建状态
            {
                QueryFunction qfunction = (QueryFunction)this.NewBO.Functions[this.NewFuncName];
                // With no settings this returns null, and with exactly one it returns that one
                // whatever QueryType is; with more, the position follows QueryType.
                if (qfunction.QuerySettings.Count == 0)
                    return null;
                else if (qfunction.QuerySettings.Count == 1)
                    return qfunction.QuerySettings[0];
                // Position is fixed by query type: ER at 0, SQL at 1, Custom at 2. Example: three
                // settings and QueryType SQLQuery return QuerySettings[1].
                if (this.QueryType == QueryTypeEnum.ERQuery)
                    return qfunction.QuerySettings[0];
                else if (this.QueryType == QueryTypeEnum.SQLQuery)
                    return qfunction.QuerySettings[1];
                else if (this.QueryType == QueryTypeEnum.CustomQuery)
                    return qfunction.QuerySettings[2];
            }
            // Also reached when the active object is null, for example update mode before UpdateBO
            // is loaded.
            return null;
        }

        /// <summary>
        /// 更新NEWBO内容
        /// </summary>
        internal void UpdateNewBO()
        {
            if (this.BeUpdate)    //更新状态
                return;

            if (this.NewBO == null)
                return;

            // Non-matching settings are gathered first and removed in a second loop, because
            // removing while iterating the same collection would break the foreach enumerator.
            ArrayList al = new ArrayList();
            foreach (QuerySetting querySetting in ((QueryFunction)this.NewBO.Functions[this.NewFuncName]).QuerySettings)
            {
                if (this.QueryType == QueryTypeEnum.ERQuery && !(querySetting is ERQuerySetting)
                    || this.QueryType == QueryTypeEnum.SQLQuery && !(querySetting is SQLQuerySetting)
                    || this.QueryType == QueryTypeEnum.CustomQuery && !(querySetting is CustomQuerySetting))
                    al.Add(querySetting);
            }

            // Example: with ER, SQL and Custom settings and QueryType SQLQuery, the ER and Custom
            // ones are removed; the single remaining one then comes back from GetQuerySetting's
            // one-setting branch.
            foreach (QuerySetting querySetting in al)
                ((QueryFunction)this.NewBO.Functions[this.NewFuncName]).QuerySettings.Remove(querySetting);
        }

        /// <summary>
        /// 设置是更新状态
        /// </summary>
        public void SetUpdateBOId(String boId, bool allowEdit)
        {
            // BeUpdate must be true before GetQuerySetting below, or it would look at NewBO
            // instead of the object just loaded.
            this.BeUpdate = true;
            this.AllowEdit = allowEdit;
            // Runs before the fetch, so BizDAEContext.Current already holds this context's
            // project, server, user and connection strings.
            this.InitBizDAEContext();
            this.UpdateBO = BizDAEContext.Current.ConfigProxy.GetBusinessObject(boId);
            // Only the object's first function is used from then on.
            this.UpdateFuncName = this.UpdateBO.Functions[0].Name;
            QuerySetting querySetting = this.GetQuerySetting();
            // A CustomQuerySetting is checked first, then a SQLQuerySetting; any other setting,
            // including null, falls back to ERQuery.
            if (querySetting is CustomQuerySetting)
                this.QueryType = QueryTypeEnum.CustomQuery;
            else if (querySetting is SQLQuerySetting)
                this.QueryType = QueryTypeEnum.SQLQuery;
            else
                this.QueryType = QueryTypeEnum.ERQuery;
            this._forbidNewBO = true;
        }

        /// <summary>
        /// 设置更新状态（默认编辑状态为允许）
        /// </summary>
        /// <param name="boId">业务对象ID</param>
        public void SetUpdateBOId(String boId)
        {
            // Same as the two-argument overload with editing allowed.
            this.SetUpdateBOId(boId, true);
        }

        /// <summary>
        /// 获取业务对象
        /// </summary>
        /// <returns>业务对象</returns>
        public BusinessObject GetBusinessObject()
        {
            if (this.BeUpdate)
                return this.UpdateBO;
            else
                return this.NewBO;
        }

        /// <summary>
        /// 获取业务对象ID
        /// </summary>
        /// <returns>业务对象ID</returns>
        public String GetBusinessObjectId()
        {
            // Needs the active object (UpdateBO or NewBO) to be set, since its MetaID is read
            // directly.
            if (this.BeUpdate)
                return this.UpdateBO.MetaID;
            else
                return this.NewBO.MetaID;
        }

        internal void InitBizDAEContext()
        {
            BizDAEContext context = BizDAEContext.Current;

            // Each setting is copied only when it is non-null and not blank after trimming; a
            // blank one leaves the shared context's existing value in place.
            if (this.ProjectNo != null && !this.ProjectNo.Trim().Equals(""))
                context.ProjectID = this.ProjectNo;

            if (this.DBServer != null && !this.DBServer.Trim().Equals(""))
                context.AppServer = this.DBServer;

            // UserID works the other way round: it is filled only when the shared context has
            // none, so an existing user is never overwritten. If this context's UserID is blank
            // too, "demo" is used; for example, null here and "" in the context gives "demo".
            if (context.UserID == null || context.UserID.Trim().Equals(""))
                context.UserID = (this.UserID == null || this.UserID.Trim().Equals("")) ? "demo" : this.UserID;

            if (this.AppDBConnStr != null && !this.AppDBConnStr.Trim().Equals(""))
                context.UFDataDBConnStr = this.AppDBConnStr;

            if (this.MetaDBConnStr != null && !this.MetaDBConnStr.Trim().Equals(""))
                context.UFMetaDBConnStr = this.MetaDBConnStr;
        }

    }
}

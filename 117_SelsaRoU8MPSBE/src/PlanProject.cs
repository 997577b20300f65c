/*
 * Wraps the first row of a plan-project dataset as a business entity holding one plan's settings
 * for an MPS or MRP run: plan code, time bucket, time fence, forecast version, reason code, dates,
 * flags and demand-supply type choices. Id properties read the row and map null to -1 or
 * DateTime.MinValue. The Ref properties turn those ids into cached reference items and refetch
 * whenever the cache no longer matches the row. The Set methods check a code or id through the
 * reference classes before writing it and filling the matching cache. The private check methods
 * test end date, anchor date and reason code against the server date. SaveData writes the
 * demand-supply choices back and creates linked MPS and MRP projects, and _CheckCoherence clears
 * the active flag of the project the dispatcher reports as active.
 */
using System;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.BAS.BE;

namespace SelsaRo.U8.MPS.BE
{
    /*计划方案，在MPS/MRP使用，其范围是方案、时界和预测版本*/
    public class PlanProject : BusinessEntity
    {
        #region 私有构造、变量和属性
        /// <summary>
        /// Row 0 of the dataset given to the constructor; every property reads through it, and
        /// setters either go through _SetProperty or write the row directly.
        /// </summary>
        private PlanProjectDs.PlanProjectRow __dataSource;
        /// <summary>
        /// Plan type that limits which forecast versions and plan codes the Set methods accept, and
        /// that is passed to the dispatcher for the plan period start and last run date; it is Mps
        /// until the constructor overwrites it.
        /// </summary>
        private EnumPlanType _pType = EnumPlanType.Mps;
        private MultiSelectedRef _DSTypeSelected;//DST运算设置2006年11月7日添加 
        private System.DateTime _ServerTime = DateTime.MinValue; //放在此处的原因：这样仅在放开单据时新增时触发服务器端运算
        /// <summary>
        /// Cache behind RefTimeBucket, filled by SetTbId and refetched when its TbId no longer
        /// matches the row.
        /// </summary>
        private BAS.BE.TimeBucketRefItem _timeBucket;//时段引用
        /// <summary>
        /// Caches behind RefTimeFence, RefFVersion and RefPlanCode, filled by the matching Set
        /// methods and refetched on mismatch.
        /// </summary>
        TimeFenceRefItem _TimeFence = null;
        ForecastVersionRefItem _FVersion = null;
        PlanCodeRefItem _PlanCode = null;
        /// <summary>
        /// Cache behind RefReason, set by __CheckReasonCode and cleared when the reason code is
        /// emptied.
        /// </summary>
        ReasonRefItem _reasonItem = null;//原因代码引用项

        /// <summary>
        /// Plan-code caches for the linked MPS and MRP projects; the Set methods fill them, the Ref
        /// getters resync them with the row, and SaveData uses them to create a linked project when
        /// the row has no positive id.
        /// </summary>
        PlanCodeRefItem _MpsPlanCode = null;
        PlanCodeRefItem _MrpPlanCode = null;
        /// <summary>
        /// The dataset must hold at least one PlanProject row, since row 0 is taken without a
        /// check. A null DSType is read as 0 before it is expanded into the multi-select whose
        /// named keys the DSType properties read and write.
        /// </summary>
        public PlanProject(PlanProjectDs data, EnumPlanType planType)
            : base("PlanProject", data)
        {
            _pType = planType;
            this.__dataSource = data.PlanProject[0];
            this._Init(this.__dataSource);
            _DSTypeSelected = MpsParameter.GetDSTypeValue(
                this.__dataSource.IsDSTypeNull() ? 0 : __dataSource.DSType);

        }

        public EnumPlanType PType
        {
            get { return _pType; }
            set { _pType = value; }
        }
        #endregion         
        /// <summary>
        /// 方案ID 
        /// </summary>
        public int ProjectId
        {
            get { return __dataSource.ProjectId; }
        }
        /// <summary>
        /// 放开标识 
        /// </summary>
        public bool ActiveFlag
        {
            get { return __dataSource.ActiveFlag; }
            set { this._SetProperty("ActiveFlag", value); }
        }
        /// <summary>
        /// 锚定日 
        /// </summary>
        public DateTime AnchorDate
        {
            set { this._SetProperty("AnchorDate", value); }
            get
            {
                // A null anchor date reads as DateTime.MinValue instead of failing; EndDate and
                // ProcDate follow the same rule.
                return __dataSource.IsAnchorDateNull() ? DateTime.MinValue : __dataSource.AnchorDate;
            }
        }

        /// <summary>
        /// 截止日期 
        /// </summary>
        public DateTime EndDate
        {
            set { this._SetProperty("EndDate", value); }
            get
            {
                return __dataSource.IsEndDateNull() ? DateTime.MinValue : __dataSource.EndDate;
            }
        }

        /// <summary>
        /// 时段类型
        /// </summary>
        public int TbId
        {
            get
            {
                // -1 stands for no time bucket, and RefTimeBucket returns null for it.
                return this.__dataSource.IsTbIdNull() ? -1 : this.__dataSource.TbId;
            }
        }

        /// <summary>
        /// 引用时段类型
        /// </summary>
        public TimeBucketRefItem RefTimeBucket
        {
            get
            {
                // A null or negative id yields null without touching the cache.
                if (this.__dataSource.IsTbIdNull() || TbId < 0)
                {
                    return null;
                }
                // The cache is reused only while it is a valid item for the current id. E.g. after
                // the row's TbId changes from 3 to 5, the cached item with TbId 3 fails the match
                // and item 5 is fetched from the shared TimeBucketRef instance.
                if (!BASBEValidater.IsValidTimeBucket(this._timeBucket) || this._timeBucket.TbId != this.TbId)
                {
                    this._timeBucket = TimeBucketRef.Instance[this.TbId];
                }
                return this._timeBucket;
            }
        }

        /// <summary>
        /// 时界ID 
        /// </summary>
        public int TfId
        {
            get
            {
                return this.__dataSource.IsTfIdNull() ? -1 : this.__dataSource.TfId;
            }
        }
        /// <summary>
        /// 引用时界 
        /// </summary>
        public TimeFenceRefItem RefTimeFence
        {
            get
            {
                // Same null, negative and stale-cache rules as RefTimeBucket, keyed on TfId.
                if (this.__dataSource.IsTfIdNull() || TfId < 0)
                {
                    return null;
                }
                if (!BASBEValidater.IsValidTimeFence(this._TimeFence) || this._TimeFence.TfId != this.TfId)
                {
                    this._TimeFence = TimeFenceRef.Instance[this.TfId];
                }
                return this._TimeFence;
            }
        }

        /// <summary>
        /// 预测版本ID 
        /// </summary>
        public int FVersionId
        {
            get
            {
                return this.__dataSource.IsFVersionIdNull() ? -1 : this.__dataSource.FVersionId;
            }
        }
        
        /// <summary>
        /// 引用预测版本ID 
        /// </summary>
        public ForecastVersionRefItem RefFVersion
        {
            get
            {
                // Same rules again, matching the cached item's ForecastVsId against FVersionId.
                if (this.__dataSource.IsFVersionIdNull() || FVersionId < 0)
                {
                    return null;
                }
                if (!BASBEValidater.IsValidForecastVersion(this._FVersion) ||
                    this._FVersion.ForecastVsId != this.FVersionId)
                {
                    this._FVersion = SelsaRo.U8.BAS.BE.ForecastVersionRef.Instance[this.FVersionId];
                }
                return this._FVersion;
            }
        }

        /// <summary>
        /// 计划期开始日期 
        /// </summary>
        public DateTime PlanPeriodSDate
        {
            get
            {
                // Computed by the dispatcher on every read from the plan type and this entity; it
                // is not stored in the row. __CheckAnchorDate treats a DateTime.MinValue result as
                // no period start.
                return SelsaRo.U8.WELNOREN.BFDispatcher.MPSExecutor.BFMps_GetPlanPeriodSDate((int)this.PType, this);
            }
        }
        /// <summary>
        /// 覆盖替换标识
        /// </summary>
        public bool ReplaceFlag
        {
            get
            {
                // A null flag is written back to the row as false before it is returned, so
                // reading the property changes the row. The setter writes the row directly and
                // does not go through _SetProperty.
                return __dataSource.IsReplaceFlagNull() ? __dataSource.ReplaceFlag = false : __dataSource.ReplaceFlag;
            }
            set
            {
                __dataSource.ReplaceFlag = value;
            }
        }
        /// <summary>
        /// 投影标识
        /// </summary>
        public bool PeggingFlag
        {
            get
            {
                // Same read-writes-false rule as ReplaceFlag.
                return __dataSource.IsPeggingFlagNull() ? __dataSource.PeggingFlag = false : __dataSource.PeggingFlag;
            }
            set
            {
                __dataSource.PeggingFlag = value;
            }
        }

        //DST运算设置2006年11月7日添加 
        #region DST运算设置
        /// <summary>
        /// 需求需求类型[重排计划时是否校验（单据中默认取域值需求优先）]
        /// </summary>
        public int DSTypeMO
        {
            // Each DSType property reads and writes one named key of the multi-select built from
            // the row's DSType. The row itself changes only when SaveData folds the whole
            // selection back into one value.
            get { return this._DSTypeSelected["DSTypeMO"]; }
            set
            {
                this._DSTypeSelected["DSTypeMO"] = value;
            }
        }
        /// <summary>
        /// 生产制单类型[生产制单下推时判断(单据中默认取域值生产优先)]
        /// </summary>
        public int DSTypeSU
        {
            get { return this._DSTypeSelected["DSTypeSU"]; }
            set { this._DSTypeSelected["DSTypeSU"] = value; }
        }
        /// <summary>
        ///  请购需求类型[下推请购以及重排计划时判断]
        /// </summary>
        public int DSTypeRQ
        {
            get { return this._DSTypeSelected["DSTypeRQ"]; }
            set { this._DSTypeSelected["DSTypeRQ"] = value; }
        }
        /// <summary>
        ///   采购类型[下推采购时判断]
        /// </summary>
        public int DSTypePU
        {
            get { return this._DSTypeSelected["DSTypePU"]; }
            set { this._DSTypeSelected["DSTypePU"] = value; }
        }
        /// <summary>
        /// 委托加工类型[下推委外订单时判断]
        /// </summary>
        public int DSTypeFP
        {
            get { return this._DSTypeSelected["DSTypeFP"]; }
            set { this._DSTypeSelected["DSTypeFP"] = value; }
        }
        /// <summary>
        /// 物料需求类型[下推物料需求单时判断]
        /// </summary>
        public int DSTypeMP
        {
            get { return this._DSTypeSelected["DSTypeMP"]; }
            set { this._DSTypeSelected["DSTypeMP"] = value; }
        }
        /// <summary>
        /// 替代需求类型[影响替代物料和代用品选用优先方式]
        /// </summary>
        public int DSTypeOH
        {
            get { return this._DSTypeSelected["DSTypeOH"]; }
            set
            { this._DSTypeSelected["DSTypeOH"] = value; }
        }
        #endregion
        /// <summary>
        /// 替代标识 
        /// </summary>
        public bool SubstituteFlag
        {
            get
            {
                // Same read-writes-false rule as ReplaceFlag.
                return __dataSource.IsSubstituteFlagNull() ? __dataSource.SubstituteFlag = false : __dataSource.SubstituteFlag;
            }
            set
            {
                __dataSource.SubstituteFlag = value;
            }
        }
        /// <summary>
        /// 缺省方案标识 
        /// </summary>
        public bool DefActiveFlag
        {
            get
            {
                // Same read-writes-false rule as ReplaceFlag.
                return __dataSource.IsDefActiveFlagNull() ? __dataSource.DefActiveFlag = false : __dataSource.DefActiveFlag;
            }
            set
            {
                __dataSource.DefActiveFlag = value;
            }
        }
        /// <summary>
        /// 方案代号ID 
        /// </summary>
        public int PlanCodeId
        {
            // -1 stands for no plan code, and RefPlanCode returns null for it.
            get { return __dataSource.IsPlanCodeIdNull() ? -1 : __dataSource.PlanCodeId; }
        }

        /// <summary>
        /// 引用计划方案 
        /// </summary>
        public PlanCodeRefItem RefPlanCode
        {
            get
            {
                if (this.__dataSource.IsPlanCodeIdNull() || PlanCodeId < 0)
                {
                    return null;
                }
                // Same stale-cache rule as RefTimeBucket, matching on PlanCodeId and checked with
                // the plan-code validator.
                if (!BASBEValidater.IsValidPlanCode(this._PlanCode) || this._PlanCode.PlanCodeId != this.PlanCodeId)
                {
                    this._PlanCode = PlanCodeRef.Instance[this.PlanCodeId];
                }
                return this._PlanCode;
            }
        }
        /// <summary>
        /// 改变原因代号 
        /// </summary>
        public string ReasonCode
        {
            get { return __dataSource.ReasonCode; }
            set
            {
                this._SetProperty("ReasonCode", value);
            }
        }
        /// <summary>
        /// 引用原因代码
        /// </summary>
        public ReasonRefItem RefReason
        {
            get
            {
                // An item is looked up only when no valid item is cached and the row holds a
                // non-null, non-empty reason code. A valid cached item is returned as it is,
                // without comparing it to the current code.
                if (!BASBEValidater.IsValidReason(_reasonItem) && !_DataSource.IsNull("ReasonCode") &&
                      !String.Equals(ReasonCode, String.Empty))
                    _reasonItem = ReasonRef.Instance[ReasonCode];
                return _reasonItem;
            }
        }
        /// <summary>
        /// MPS方案主键ID
        /// </summary>
        public int MpsProjectId
        {
            // Read straight from the row without the null check that the other ids have.
            get { return __dataSource.MpsProjectId; }
        }
        /// <summary>
        /// MPS方案项
        /// </summary>
        public PlanCodeRefItem RefMpsPlanCode
        {
            get
            {
                // A null MpsProjectId clears the cache, so the getter returns null.
                if (this.__dataSource.IsMpsProjectIdNull())
                    _MpsPlanCode = null;
                else
                {

                    // tmpId is the project id that the cached plan code maps to, or -1 when
                    // nothing valid is cached. If it differs from MpsProjectId, the project with
                    // that id is loaded and its plan code becomes the cache. E.g. a row id of 12
                    // with a cache that maps to 9 reloads project 12.
                    int tmpId = -1;
                    if (BASBEValidater.IsValidPlanCode(_MpsPlanCode))
                        tmpId = SelsaRo.U8.WELNOREN.BFDispatcher.MPSExecutor.BFPlanProject_GetIdByPlanCodeId(_MpsPlanCode.PlanCodeId, this);
                    if (this.MpsProjectId != tmpId)
                    {
                        // The loaded dataset is expected to hold at least one row, since row 0 is
                        // read without a check.
                        PlanProjectDs ds = SelsaRo.U8.WELNOREN.BFDispatcher.MPSExecutor.BFPlanProject_LoadByProjectId(this.MpsProjectId, this);
                        _MpsPlanCode = PlanCodeRef.Instance[ds.PlanProject[0].PlanCodeId];
                    }
     
                }
                return _MpsPlanCode;
            }

          
        }

        /// <summary>
        /// MRP方案主键ID
        /// </summary>
        public int MrpProjectId
        {
            get { return __dataSource.MrpProjectId; }
        }
        /// <summary>
        /// MRP方案项
        /// </summary>
        public PlanCodeRefItem RefMrpPlanCode
        {
            get
            {
                // Same as RefMpsPlanCode, but for the MRP link and the MrpProjectId column.
                if (this.__dataSource.IsMrpProjectIdNull())
                    _MrpPlanCode = null;
                else
                {

                    int tmpId = -1;
                    if (BASBEValidater.IsValidPlanCode(_MrpPlanCode))
                        tmpId = SelsaRo.U8.WELNOREN.BFDispatcher.MPSExecutor.BFPlanProject_GetIdByPlanCodeId(_MrpPlanCode.PlanCodeId, this);
                    if (this.MrpProjectId != tmpId)
                    {
                        PlanProjectDs ds = SelsaRo.U8.WELNOREN.BFDispatcher.MPSExecutor.BFPlanProject_LoadByProjectId(this.MrpProjectId, this);
                        _MrpPlanCode = PlanCodeRef.Instance[ds.PlanProject[0].PlanCodeId];
                    }

                }
                return _MrpPlanCode;
            }
          
        }
        /// <summary>
        /// 创建日期 
        /// </summary>
        public DateTime CreateDate
        {
            get { return __dataSource.CreateDate; }
            set { this._SetProperty("CreateDate", value); }
        }
        /// <summary>
        /// 创建人 
        /// </summary>
        public string CreateUser
        {
            get { return __dataSource.CreateUser; }
            set { this._SetProperty("CreateUser", value); }
        }
        /// <summary>
        /// 变更日期 
        /// </summary>
        public DateTime ModifyDate
        {
            get { return __dataSource.ModifyDate; }
            set { this._SetProperty("ModifyDate", value); }
        }
        /// <summary>
        /// 变更人 
        /// </summary>
        public string ModifyUser
        {
            get { return __dataSource.ModifyUser; }
            set { this._SetProperty("ModifyUser", value); }
        }
        /// <summary>
        /// 变更次数 
        /// </summary>
        public int UpdCount
        {
            get { return __dataSource.UpdCount; }
            set { this._SetProperty("UpdCount", value); }
        }
        /// <summary>
        /// 最近一次计划计算日期 
        /// </summary>
        public DateTime LstProDate
        {
            get
            {
                // Fetched from the dispatcher on every read for the current plan type; it is not a
                // column of the row.
                return SelsaRo.U8.WELNOREN.BFDispatcher.MPSExecutor.BFMpsParameter_GetLstProDate(_pType, this);
            }
        }
        /// <summary>
        /// 最近一次作业调度日期 
        /// </summary>
        public DateTime ProcDate
        {
            get { return __dataSource.IsProcDateNull() ? DateTime.MinValue : __dataSource.ProcDate; }
        }
        /// <summary>
        /// 自定义项
        /// </summary>
        public SelsaRo.U8.WELNOREN.BE.UserDefinedItems UserDefinedItem
        {
            get
            {
                // Created on first access under the name UserDefinedItem and returned from
                // _GetDirectDataItem after that.
                SelsaRo.U8.WELNOREN.BE.UserDefinedItems objItem = this._GetDirectDataItem("UserDefinedItem") as SelsaRo.U8.WELNOREN.BE.UserDefinedItems;
                if (objItem == null)
                {
                    objItem = this._CreateDirectDataItem("UserDefinedItem") as SelsaRo.U8.WELNOREN.BE.UserDefinedItems;
                }
                return objItem;
            }
        }

        private void __PrepareDirectItemDataSource_UserDefinedItem(out object objName, out string[] cols)
        {
            // Supplies the item name for UserDefinedItem, with a null column list.
            objName = "UserDefinedItem";
            cols = null;
        }
        //时间服务器时间

        /// <summary>
        /// 服务器时间 
        /// </summary>
        public System.DateTime ServerTime
        {
            get
            {
                // MinValue marks that the date has not been fetched yet. The first read asks the
                // server, and later reads reuse that value for the life of this entity, so it does
                // not advance.
                if (_ServerTime == DateTime.MinValue)
                {
                    _ServerTime = SelsaRo.U8.WELNOREN.BFDispatcher.WELNORENCommonExecutor.BFSystem_GetSystemDate(this);
                }
                return _ServerTime;
            }

        }
        ///<summary>
        ///T&F优先级
        ///2007年8月8日新增
        /// </summary>
        public SelsaRo.U8.WELNOREN.Common.EnumTFPrioty TFPrioty
        {
            get
            {
                // The row's integer is cast straight to the enum; the setter hands the enum value
                // to _SetProperty.
                return (EnumTFPrioty)this.__dataSource.TFPrioty;
            }
            set
            {
                this._SetProperty("TFPrioty", value);
            }
        }

        /// <summary>
        /// OpeningStock
        /// 库存量优先 
        ///2007年8月8日新增
        /// </summary>
        public SelsaRo.U8.WELNOREN.Common.EnumOpeningStock OpeningStock
        {
            get
            {
                // Same cast-from-row pattern as TFPrioty.
                return (EnumOpeningStock)this.__dataSource.OpeningStock;
            }
            set
            {
                this._SetProperty("OpeningStock", value);
            }
        }
        //PastDueProc
        /// <summary>
        /// 过期需求处理 
        ///2007年8月8日新增
        /// </summary>
        public bool PastDueProc
        {
            get
            {
                return this.__dataSource.PastDueProc;
            }
            set
            {
                this._SetProperty("PastDueProc", value);
            }
        }

       
        /// <summary>
        /// 计算出货预估耗料FALSE不计算TRUE计算
        /// 描述:
        /// 历史原因：MPS运算中，对代用品的控制是通过步骤预估耗料的计算来实 现。
		/// 在计算步骤预估耗料的过程中，预估耗料数量=出货预估耗料+投产预估耗料，
        /// 由于以前MPS出货计划也是生产步骤的物理出货量预估计算而来，因此导
        /// 致对代用品的控制时实际为正常物料预估耗料数量的两倍。
        /// </summary>
        public bool ShpConsmpFlag
        {
            get
            {
                return this.__dataSource.ShpConsmpFlag;
            }
            set
            {
                this._SetProperty("ShpConsmpFlag", value);
            }
        }

        
        /// <summary>
        /// 工作时历方案主表ID
        /// 2011-7-22添加ID
        /// </summary>
        public int VTid
        {
            get
            {				
				
                return this.__dataSource.VTid;
            }
            set
            {
				
                this._SetProperty("VTid", value);
            }
        }
		
		/// <summary>
        /// 调用方法 设置预测版本信息
        /// </summary>
        /// <param name="version"></param>
        public void SetFVersionId(string version)
        { 
            // An empty version clears FVersionId without a lookup. Otherwise CheckVersion resolves
            // the version for this plan type, and both the id and the cache come from the returned
            // item, so the next RefFVersion read needs no fetch.
            if (version.Length == 0)
            {
                SetPropertyNull("FVersionId");
                return;
            }
            ForecastVersionRefItem item = ForecastVersion.CheckVersion(this, version, PType);
            _SetPropertyValue("FVersionId", item.ForecastVsId);
            _FVersion = item;
        }
        public void SetFVersionId(int id)
        {
            // Ids of zero or below clear the column; any other id is checked against the plan type
            // before it is stored.
            if (id <= 0)
            {
                SetPropertyNull("FVersionId");
                return;
            }
            ForecastVersionRefItem item = ForecastVersion.CheckVersion(this, id, PType);
            _SetPropertyValue("FVersionId", item.ForecastVsId);
            _FVersion = item;
        }

        /// <summary>
        /// Same pattern as SetFVersionId, resolved through the time bucket lookup, which does not
        /// take the plan type.
        /// </summary>
        public void SetTbId(string code)
        {
            if (code.Length == 0)
            {
                SetPropertyNull("TbId");
                return;
            }
            TimeBucketRefItem item = TimeBucket.GetTimeBucketRefItem(code);
            _SetPropertyValue("TbId", item.TbId);
            _timeBucket = item;

        }
        /// <summary>
        /// Ids of zero or below clear TbId; otherwise the stored id is the one on the returned
        /// item.
        /// </summary>
        public void SetTbId(int id)
        {
            if (id <= 0)
            {
                SetPropertyNull("TbId");
                return;
            }
            TimeBucketRefItem item = TimeBucket.GetTimeBucketRefItem(id);
            _SetPropertyValue("TbId", item.TbId);
            _timeBucket = item;
        }

        /// <summary>
        /// Same pattern for the time fence: empty clears, otherwise the fence lookup supplies the
        /// id and the cache.
        /// </summary>
        public void SetTfId(string code)
        {
            if (code.Length == 0)
            {
                SetPropertyNull("TfId");
                return;
            }
            TimeFenceRefItem item = TimeFence.GetTimeFenceRefItem(code);
            _SetPropertyValue("TfId", item.TfId);
            _TimeFence = item;
        }
        public void SetTfId(int id)
        {
            if (id <= 0)
            {
                SetPropertyNull("TfId");
                return;
            }
            TimeFenceRefItem item = TimeFence.GetTimeFenceRefItem(id);
            _SetPropertyValue("TfId", item.TfId);
            _TimeFence = item;
        }
        /// <summary>
        /// The plan code must pass CheckPlanCode for this entity's plan type before its id and
        /// cache are set.
        /// </summary>
        public void SetPlanCodeId(string code)
        {
            if (code.Length == 0)
            {
                SetPropertyNull("PlanCodeId");
                return;
            }
            PlanCodeRefItem item = PlanCode.CheckPlanCode(this, code, PType);
            _SetPropertyValue("PlanCodeId", item.PlanCodeId);
            _PlanCode = item;
        }
        public void SetPlanCodeId(int id)
        {
            if (id <= 0)
            {
                SetPropertyNull("PlanCodeId");
                return;
            }
            PlanCodeRefItem item = PlanCode.CheckPlanCode(this, id, PType);
            _SetPropertyValue("PlanCodeId", item.PlanCodeId);
            _PlanCode = item;
        }

        /// <summary>
        /// An empty code clears MpsProjectId. Otherwise the code must be an MPS plan code, whatever
        /// this entity's own type is. The plan code is cached, and its project id is written to the
        /// row directly, not through _SetProperty. If that id is zero or below, SaveData later
        /// creates a project for the cached plan code.
        /// </summary>
        public void SetMpsProjectId(string planCode)
        {
            if (planCode.Length == 0)
            {
                SetPropertyNull("MpsProjectId");
                return;
            }
            PlanCodeRefItem item = PlanCode.CheckPlanCode(this, planCode, EnumPlanType.Mps);
            _MpsPlanCode = item;
            int iProId = SelsaRo.U8.WELNOREN.BFDispatcher.MPSExecutor.BFPlanProject_GetIdByPlanCodeId(_MpsPlanCode.PlanCodeId, this);
            this.__dataSource.MpsProjectId = iProId;
        }
        /// <summary>
        /// Same as the string overload, starting from a plan code id; ids of zero or below clear
        /// the column.
        /// </summary>
        public void SetMpsProjectId(int planCodeId)
        {
            if (planCodeId <= 0)
            {
                SetPropertyNull("MpsProjectId");
                return;
            }
            PlanCodeRefItem item = PlanCode.CheckPlanCode(this, planCodeId, EnumPlanType.Mps);
            _MpsPlanCode = item;
            int iProId = SelsaRo.U8.WELNOREN.BFDispatcher.MPSExecutor.BFPlanProject_GetIdByPlanCodeId(_MpsPlanCode.PlanCodeId, this);
            this.__dataSource.MpsProjectId = iProId;
        }
        /// <summary>
        /// Same as SetMpsProjectId, but the code is checked against the Mrp plan type and fills the
        /// MRP cache and column.
        /// </summary>
        public void SetMrpProjectId(string planCode)
        {
            if (planCode.Length == 0)
            {
                SetPropertyNull("MrpProjectId");
                return;
            }
            PlanCodeRefItem item = PlanCode.CheckPlanCode(this, planCode, EnumPlanType.Mrp);
            _MrpPlanCode = item;
            int iProId = SelsaRo.U8.WELNOREN.BFDispatcher.MPSExecutor.BFPlanProject_GetIdByPlanCodeId(_MrpPlanCode.PlanCodeId, this);
            this.__dataSource.MrpProjectId = iProId;
        }
        public void SetMrpProjectId(int planCodeId)
        {
            if (planCodeId <= 0)
            {
                SetPropertyNull("MrpProjectId");
                return;
            }
            PlanCodeRefItem item = PlanCode.CheckPlanCode(this, planCodeId, EnumPlanType.Mrp);
            _MrpPlanCode = item;
            int iProId = SelsaRo.U8.WELNOREN.BFDispatcher.MPSExecutor.BFPlanProject_GetIdByPlanCodeId(_MrpPlanCode.PlanCodeId, this);
            this.__dataSource.MrpProjectId = iProId;

        }

        /*检查一致性*/
        #region 检查
        private SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckPropertyReasonCode(object oldVal, object newVal)
        {
            // The old reason code is recorded in the change args before the new one is checked. If
            // the check throws, no args are returned.
            ItemChangeEventArgs e = new ItemChangeEventArgs("PlanCode");
            e.OldData["ReasonCode"] = oldVal;
            //检查原因
            __CheckReasonCode();
            return e;
        }
        private SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckPropertyEndDate(object oldVal, object newVal)
        {
            // Returns null after the check, so an end date change produces no change args.
            __CheckEndDate();
            return null;
        }
        private void __CheckEndDate()
        {
            // Throws the resource-coded business exception when the Checker's start/end comparison
            // rejects the server time as start with EndDate as end.
            if (!Checker.ValidationCheckStartEndDateCompare(this.ServerTime, this.EndDate))
            {
                throw new SelsaRo.U8.Framework.Exceptions.UFBusinessException(SelsaRo.U8.Framework.Resource.CResource.CreateResource("U8.MPS.1015005"));
                
                
            } 
        }

        private SelsaRo.U8.Framework.BE.ItemChangeEventArgs __CheckPropertyAnchorDate(object oldVal, object newVal)
        {
            __CheckAnchorDate();
            return null;
        }
        private void __CheckAnchorDate()
        {

            // The anchor date is compared with the earlier of the plan period start and the server
            // date. A MinValue period start counts as missing, and the server date is used
            // instead. E.g. a period start ten days after the server date is pulled back to the
            // server date.
            DateTime dtPlanDate = PlanPeriodSDate;

            DateTime dttSystemDate = this.ServerTime; 

            if (dtPlanDate == DateTime.MinValue)
            {
                dtPlanDate = dttSystemDate;
            }
            else
            {
                if (dtPlanDate > dttSystemDate)
                    dtPlanDate = dttSystemDate;
            }

            // Throws when the Checker rejects AnchorDate as start with that limit date as end.
            if (!Checker.ValidationCheckStartEndDateCompare(this.AnchorDate, dtPlanDate))
            {
                throw new SelsaRo.U8.Framework.Exceptions.UFBusinessException(new SelsaRo.U8.Framework.Resource.CResource
                    ("U8.MPS.1015003"));
            }

        }


        private void __CheckReasonCode()
        {
            // An empty code is stored as null and the reason cache is cleared, so RefReason then
            // returns null.
            if (this.ReasonCode.Length == 0)
            {
                this.SetPropertyNull("ReasonCode");
                _reasonItem = null;
                return;
            }
            // Existence is checked first so the indexer below gets a known code; the reason type
            // must also belong to the WELNOREN reason types.
            SelsaRo.U8.WELNOREN.BR.BRReferenceBEChecker.ReasonCheck(ReasonCode);
            ReasonRefItem item = SelsaRo.U8.BAS.BE.ReasonRef.Instance[ReasonCode];
            // The item's ReasonType must pass the Checker's business check, or the change is
            // rejected. The cache is replaced only by an item that passed.
            if (!Checker.BusinessCheckReasonTypeBelongWELNOREN(item.ReasonType))
            {
                throw new SelsaRo.U8.Framework.Exceptions.UFBusinessException(SelsaRo.U8.Framework.Resource.CResource.CreateResource("U8.MPS.1015098"));
            }
            _reasonItem = item;
        } 
        #endregion

        #region 保存
        /// <summary>
        /// Must run before the row is persisted. It folds the DSType multi-select back into the row
        /// and creates the linked MPS and MRP projects that were chosen through the Set methods but
        /// have no positive id yet.
        /// </summary>
        public void SaveData()
        {
            //DST运算设置
            int intValue = this._DSTypeSelected.SelectesValue;
            // The row is written only when its DSType is null or differs from the combined
            // selection value.
            if (this.__dataSource.IsDSTypeNull() || intValue != this.__dataSource.DSType)
            {
                this.__dataSource.DSType = intValue;
            }
            // With no positive MPS project id but a valid cached MPS plan code, a new empty
            // project is built for that plan code, saved as inactive, and then looked up by plan
            // code to get its id. The lookup relies on the save having finished first.
            if (__dataSource.IsMpsProjectIdNull() || __dataSource.MpsProjectId <= 0)
            {
                if (BASBEValidater.IsValidPlanCode(_MpsPlanCode))
                {
                    PlanProjectDs ds = SelsaRo.U8.WELNOREN.BFDispatcher.MPSExecutor.BFPlanProject_NewEmpty(this);
                    ds.PlanProject[0].PlanCodeId = _MpsPlanCode.PlanCodeId;
                    ds.PlanProject[0].ActiveFlag = false;
                    SelsaRo.U8.WELNOREN.BFDispatcher.MPSExecutor.BFPlanProject_Save(ds, this);
                    int tmpId = SelsaRo.U8.WELNOREN.BFDispatcher.MPSExecutor.BFPlanProject_GetIdByPlanCodeId(_MpsPlanCode.PlanCodeId, this);
                    this.__dataSource.MpsProjectId = tmpId;
                }
            }
            // Same steps for the MRP link, using the MRP plan code cache.
            if (__dataSource.IsMrpProjectIdNull() || __dataSource.MrpProjectId <= 0)
            {
                if (BASBEValidater.IsValidPlanCode(_MrpPlanCode))
                {
                    PlanProjectDs ds = SelsaRo.U8.WELNOREN.BFDispatcher.MPSExecutor.BFPlanProject_NewEmpty(this);
                    ds.PlanProject[0].PlanCodeId = _MrpPlanCode.PlanCodeId;
                    ds.PlanProject[0].ActiveFlag = false;
                    SelsaRo.U8.WELNOREN.BFDispatcher.MPSExecutor.BFPlanProject_Save(ds, this);
                    int tmpId = SelsaRo.U8.WELNOREN.BFDispatcher.MPSExecutor.BFPlanProject_GetIdByPlanCodeId(_MrpPlanCode.PlanCodeId, this);
                    this.__dataSource.MrpProjectId = tmpId;
                }
            } 
        }
        #endregion

        #region 一致性检查
        protected override void _CheckCoherence()
        {
            // When this project is active, the project the dispatcher returns as active for the
            // same plan type is set inactive. An id of zero or below means none was found, and
            // nothing is changed.
            if (ActiveFlag == true)
            {
                int tmpId =  SelsaRo.U8.WELNOREN.BFDispatcher.MPSExecutor.BFPlanProject_GetIdByActiveFlag(this.PType, this);//工程档案里的
                if (tmpId > 0)
                {
                    SelsaRo.U8.WELNOREN.BFDispatcher.MPSExecutor.BFPlanProject_UpdateActiveFlag(tmpId, false, this);
                }
            }              
        } 
        #endregion
    }
}

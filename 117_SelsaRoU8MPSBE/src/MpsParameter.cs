/*
 * Wraps the single row of a planning-parameter dataset as a business entity for MPS or MRP runs.
 * Scalar settings are read straight from the row, with defaults substituted for nulls, and are
 * written through the base _SetProperty. Referenced entities are looked up by id on demand and
 * cached in fields: the time bucket, time fence, forecast version and three plan codes. The Set*
 * methods also fill these caches after validating a code or id. The seven demand-source switches
 * live in a MultiSelectedRef built from the row's DSType in the constructor, and only Save copies
 * them back to the row.
 */
using System;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.Resource;
namespace SelsaRo.U8.MPS.BE
{
    /// <summary>
    /// 物料需求计划参数BE
    /// </summary>
    public class MpsParameter : BusinessEntity
    {
        /// <summary>
        /// 构造时预装载的数据集
        /// </summary>
        private SelsaRo.U8.WELNOREN.DOSchema.MPS.MpsParameterDs __dataSet;
        /// <summary>
        /// 该BE中使用的DataRow
        /// </summary>
        private SelsaRo.U8.WELNOREN.DOSchema.MPS.MpsParameterDs.ParameterRow __dataSource;

        /// <summary>
        /// Selection state behind the seven DSType* properties; changing a switch does not touch
        /// the row's DSType column, which only Save updates.
        /// </summary>
        private MultiSelectedRef _DSTypeSelected;
        /// <summary>
        /// 时段BE，只赋值，不存在则为null,父项中
        /// </summary>
        private TimeBucketRefItem _timeBucket;
        /// <summary>
        /// 时界BE，只赋值，不存在则为null,父项中
        /// </summary>
        private TimeFenceRefItem _TimeFence;
        /// <summary>
        /// 预测版本BE，只赋值，不存在则为null,父项中
        /// </summary>
        private ForecastVersionRefItem _FVersion;
        /// <summary>
        /// 物料ABC分类代码BE，只赋值，不存在则为null,父项中
        /// </summary>
        private PlanCodeRefItem _PlanCode;


        /// <summary>
        /// Cache behind RefMpsPlanCode, filled by SetMpsPlanCodeId or on a read, and replaced
        /// whenever its PlanCodeId no longer matches MpsPlanCodeId.
        /// </summary>
        private PlanCodeRefItem _MpsPlanCode;

        /// <summary>
        /// Cache behind RefMrpPlanCode, kept in step with MrpPlanCodeId by the same rule as the MPS
        /// plan code cache.
        /// </summary>
        private PlanCodeRefItem _MrpPlanCode;
        
        /// <summary>
        /// 构造方法
        /// </summary>
        /// <param name="data">导入的数据集</param>
        public MpsParameter(SelsaRo.U8.WELNOREN.DOSchema.MPS.MpsParameterDs data) : base("MpsParameter",data)
        {
            // The entity works only on the first Parameter row, so the dataset must hold at least
            // one row or the indexer on the next step throws.
            __dataSet = data;
            //取DS中的数据行
            this.__dataSource = this.__dataSet.Parameter[0];
            this._Init(this.__dataSource);
         

            // A null DSType is treated as 0, so a row that has never had sources stored still gets
            // a selection object and the DSType* getters always have something to index.
            int iGetDSType = ((this.__dataSource.IsDSTypeNull()) ? 0 : this.__dataSource.DSType);
            _DSTypeSelected = GetDSTypeValue(iGetDSType);
        }

        #region property
        /// <summary>
        /// 计划类型，默认mpsPlan
        /// </summary>
        public EnumPlanType PType
        {
            // The raw integer is cast with no null substitute, so the row must carry a PType
            // value; TFPrioty and OpeningStock are read the same way.
            get { return (EnumPlanType)this.__dataSource.PType; }
            set { this._SetProperty("PType", (int)value); }
        }

        /// <summary>
        /// 计划期始日期
        /// </summary>
        public DateTime AnchorDate
        {
            // A null date reads as DateTime.MinValue, which callers can compare against to detect
            // an unset start date.
            get { return this.__dataSource.IsAnchorDateNull() ? DateTime.MinValue : this.__dataSource.AnchorDate; }
            set { this._SetProperty("AnchorDate", value); }
        }
        /// <summary>
        /// 计划期长度
        /// </summary>
        public Int32 Period
        {
            // A null period length reads as 0.
            get { return this.__dataSource.IsPeriodNull() ? 0 : this.__dataSource.Period; }
            set { this._SetProperty("Period", value); }
        }
        /// <summary>
        /// 时段ID
        /// </summary>
        public Int32 TbId { get { return this.__dataSource.TbId; } }
        /// <summary>
        /// 时段信息
        /// </summary>
        public TimeBucketRefItem RefTimeBucket
        {
            get
            {
                // A null or negative id means no bucket, so null is returned without any lookup.
                if (this.__dataSource.IsTbIdNull() || TbId < 0) return null;
                // The cached item is reused only while it still validates and matches the current
                // TbId; e.g. if the row's TbId moves from 3 to 5 by some other path, the mismatch
                // forces a fresh lookup from TimeBucketRef.Instance.
                if (!BASBEValidater.IsValidTimeBucket(_timeBucket) || _timeBucket.TbId != TbId)
                    _timeBucket = TimeBucketRef.Instance[TbId];
                return _timeBucket;
            }
        }
        /// <summary>
        /// 时界ID
        /// </summary>
        public Int32 TfId { get { return this.__dataSource.TfId; } }
        /// <summary>
        /// 时界信息
        /// </summary>
        public TimeFenceRefItem RefTimeFence
        {
            get
            {
                // Same null/negative guard and cache-refresh rule as RefTimeBucket, keyed on TfId.
                if (this.__dataSource.IsTfIdNull() || TfId < 0) return null;
                if (!BASBEValidater.IsValidTimeFence(_TimeFence) || _TimeFence.TfId != TfId)
                    _TimeFence = TimeFenceRef.Instance[TfId];
                return _TimeFence;
            }
        }
        /// <summary>
        /// 预测版本ID
        /// </summary>
        public Int32 FVersionId { get { return this.__dataSource.FVersionId; } }
        /// <summary>
        /// 预测版本参照
        /// </summary>
        public ForecastVersionRefItem  RefFVersion
        {
            get {
                if (this.__dataSource.IsFVersionIdNull() || FVersionId < 0) return null;
                // The cached version is compared by ForecastVsId against FVersionId and refetched
                // on a mismatch or failed validation.
                if (!BASBEValidater.IsValidForecastVersion(_FVersion) || _FVersion.ForecastVsId != FVersionId)
                    _FVersion = ForecastVersionRef.Instance[FVersionId];
                return _FVersion;
            }
        }
        /// <summary>
        /// 最后审核的项目计划ID
        /// </summary>
        public Int32 LstProjectId
        {
            get { return this.__dataSource.LstProjectId; }
            set { this._SetProperty("LstProjectId", value); }
        }
        /// <summary>
        /// 项目计划BE
        /// </summary>
        public ProLineRefItem LstProLineRef
        {
            // Not cached: every read with a non-null LstProjectId performs a new ProLineRef
            // lookup.
            get { return this.__dataSource.IsLstProjectIdNull() ? null : ProLineRef.Instance[LstProjectId]; }
        }
        /// <summary>
        /// 最后批准该计划的日期
        /// </summary>
        public DateTime LstProDate
        {
            get { return this.__dataSource.LstProDate; }
            set { this._SetProperty("LstProDate", value); }
        }
        /// <summary>
        /// 计划期始日期，可选
        /// </summary>
        public DateTime PlanPeriodSDate
        {
            get
            {
                // Computed on every read by the MPS dispatcher from the plan type and this entity,
                // so it follows the current parameter values rather than a stored column.
                return SelsaRo.U8.WELNOREN.BFDispatcher.MPSExecutor.BFMps_GetPlanPeriodSDate((int)PType, this);
            }
        }

        /// <summary>
        /// 是否覆盖原有MPS计划
        /// </summary>
        public bool ReplaceFlag
        {
            // Reading a null flag stores false straight into the row, bypassing _SetProperty, so a
            // plain read turns the column from null into false; PeggingFlag, SubstituteFlag and
            // DefActiveFlag behave the same way.
            get { return this.__dataSource.IsReplaceFlagNull() ? (__dataSource.ReplaceFlag = false) : this.__dataSource.ReplaceFlag; }
            set { this._SetProperty("ReplaceFlag", value); }
        }
        /// <summary>
        /// 对需求来源进行回溯
        /// </summary>
        public bool PeggingFlag
        {
            get { return this.__dataSource.IsPeggingFlagNull() ? (__dataSource.PeggingFlag = false) : this.__dataSource.PeggingFlag; }
            set { this._SetProperty("PeggingFlag", value); }
        }
        /// <summary>
        /// 考虑替代
        /// </summary>
        public bool SubstituteFlag
        {
            get { return this.__dataSource.IsSubstituteFlagNull() ? (__dataSource.SubstituteFlag = false) : this.__dataSource.SubstituteFlag; }
            set { this._SetProperty("SubstituteFlag", value); }
        }

        /// <summary>
        /// [独立需求]来源（MO）选项是否选择
        /// </summary>
        public int DSTypeMO
        {
            get {
                // Looks up the selection by the key "DSTypeMO"; each such key has to match one of
                // the names GetDSTypeValue builds from EnumMPDSType.
                return this._DSTypeSelected["DSTypeMO"]; 
                    }
            // Only the in-memory selection changes here; the combined value reaches the row's
            // DSType when Save runs.
            set { this._DSTypeSelected["DSTypeMO"] = value;
            }
        }
        /// <summary>
        /// [独立需求]来源（SU）选项是否选择
        /// </summary>
        public int DSTypeSU
        {
            get { return this._DSTypeSelected["DSTypeSU"] ; }
            set { this._DSTypeSelected["DSTypeSU"] = value;}
        }
        /// <summary>
        /// [独立需求]来源（RQ）选项是否选择
        /// </summary>
        public int DSTypeRQ
        {
            get { return this._DSTypeSelected["DSTypeRQ"] ; }
            set { this._DSTypeSelected["DSTypeRQ"] = value;}
        }
        /// <summary>
        /// [独立需求]来源（PU）选项是否选择
        /// </summary>
        public int DSTypePU
        {
            get { return this._DSTypeSelected["DSTypePU"] ; }
            set { this._DSTypeSelected["DSTypePU"] = value;}
        }
        /// <summary>
        /// [独立需求]来源（FP）选项是否选择
        /// </summary>
        public int DSTypeFP
        {
            get { return this._DSTypeSelected["DSTypeFP"] ; }
            set { this._DSTypeSelected["DSTypeFP"] = value;}
        }
        /// <summary>
        /// [独立需求]来源（MP）选项是否选择
        /// </summary>
        public int DSTypeMP
        {
            get { return this._DSTypeSelected["DSTypeMP"] ; }
            set { this._DSTypeSelected["DSTypeMP"] = value;}
        }
        /// <summary>
        /// [独立需求]来源（OH）选项是否选择
        /// </summary>
        public int DSTypeOH
        {
            get { return this._DSTypeSelected["DSTypeOH"] ; }
            set { this._DSTypeSelected["DSTypeOH"] = value; }
        }
        /// <summary>
        /// ABC分类ID
        /// </summary>
        public Int32 PlanCodeId
        {
            // A null id reads as -1, which RefPlanCode treats as no plan code; MpsPlanCodeId and
            // MrpPlanCodeId use the same sentinel.
            get { return this.__dataSource.IsPlanCodeIdNull() ? -1 : this.__dataSource.PlanCodeId; }
        }
        /// <summary>
        /// ABC分类码信息
        /// </summary>
        public PlanCodeRefItem RefPlanCode
        {
            get
            {
                if (this.__dataSource.IsPlanCodeIdNull() || PlanCodeId < 0) return null;
                // The cached plan code is reused only if it validates and its PlanCodeId equals
                // the row's value; otherwise PlanCodeRef.Instance is queried again.
                if (!BASBEValidater.IsValidPlanCode(_PlanCode) || _PlanCode.PlanCodeId != PlanCodeId)
                    _PlanCode = PlanCodeRef.Instance[PlanCodeId];
                return _PlanCode;
            }
        }

        /// <summary>
        /// ABC分类ID
        /// </summary>
        public Int32 MpsPlanCodeId
        {
            get { return this.__dataSource.IsMpsPlanCodeIdNull() ? -1 : this.__dataSource.MpsPlanCodeId; }
        }
        /// <summary>
        /// ABC分类码信息
        /// </summary>
        public PlanCodeRefItem RefMpsPlanCode
        {
            get
            {
                if (this.__dataSource.IsMpsPlanCodeIdNull() || MpsPlanCodeId < 0) return null;
                // Same cache rule as RefPlanCode, applied to the MPS plan code id.
                if (!BASBEValidater.IsValidPlanCode(_MpsPlanCode) || _MpsPlanCode.PlanCodeId != MpsPlanCodeId)
                    _MpsPlanCode = PlanCodeRef.Instance[MpsPlanCodeId];
                return _MpsPlanCode;
            }
        }
        /// <summary>
        /// ABC分类ID
        /// </summary>
        public Int32 MrpPlanCodeId
        {
            get { return this.__dataSource.IsMrpPlanCodeIdNull() ? -1 : this.__dataSource.MrpPlanCodeId; }
        } 
        /// <summary>
        /// ABC分类码信息
        /// </summary>
        public PlanCodeRefItem RefMrpPlanCode
        {
            get
            {
                if (this.__dataSource.IsMrpPlanCodeIdNull() || MrpPlanCodeId < 0) return null;
                // Same cache rule as RefPlanCode, applied to the MRP plan code id.
                if (!BASBEValidater.IsValidPlanCode(_MrpPlanCode) || _MrpPlanCode.PlanCodeId != MrpPlanCodeId)
                    _MrpPlanCode = PlanCodeRef.Instance[MrpPlanCodeId];
                return _MrpPlanCode;
            }
        }
        /// <summary>
        /// [独立需求部件]选项：提前期为0时，按照默认的提前期计算
        /// </summary>
        public bool DefActiveFlag
        {
            get { return this.__dataSource.IsDefActiveFlagNull() ? (__dataSource.DefActiveFlag = false) : this.__dataSource.DefActiveFlag; }
            set { this._SetProperty("DefActiveFlag", value); }
        }
        /// <summary>
        /// 时界内优先处理方式
        /// </summary>
        public EnumTFPrioty TFPrioty
        {
            get { return (EnumTFPrioty)this.__dataSource.TFPrioty; }
            set { this._SetProperty("TFPrioty", (int)value); }
        }
        /// <summary>
        /// 期初库存处理方式
        /// </summary>
        public EnumOpeningStock OpeningStock
        {
            get { return (EnumOpeningStock)this.__dataSource.OpeningStock; }
            set { this._SetProperty("OpeningStock", (int)value); }
        }
        /// <summary>
        /// 计算过期独立物料需计划
        /// </summary>
        public bool PastDueProc
        {
            // Read without a null check, so the row must hold a value; ShpConsmpFlag is read the
            // same way.
            get { return this.__dataSource.PastDueProc; }
            set { this._SetProperty("PastDueProc", value); }
        }
        /// <summary>
        /// 考虑安全库存耗用
        /// </summary>
        public bool ShpConsmpFlag
        {
            get { return this.__dataSource.ShpConsmpFlag; }
            set { this._SetProperty("ShpConsmpFlag", value); }
        }
        #endregion
        #region method
        /// <summary>
        /// 通过编码设置预测版本ID
        /// </summary>
        /// <param name="version">版本编码</param>
        public void SetFVersionId(string version)
        {
            ForecastVersionRefItem item;
            // An empty code clears FVersionId to null and leaves the cache alone, which is
            // harmless because RefFVersion returns null for a null id; a null string throws at
            // Length, so callers clear with an empty string.
            if (version.Length == 0)
            {
                SetPropertyNull("FVersionId");
                return;
            }
            // Validation and lookup go through ForecastVersion.CheckVersion with the current plan
            // type, so PType should be set before the version; the returned item supplies the id
            // that is stored.
            item = ForecastVersion.CheckVersion(this, version, this.PType);
           
            // The id is written first and the cache is then primed, so the next RefFVersion read
            // skips the lookup while the item stays valid.
            _SetPropertyValue("FVersionId", item.ForecastVsId);
            _FVersion = item;
        }

        /// <summary>
        /// 通过ID设置预测版本信息
        /// </summary>
        /// <param name="id">版本标示</param>
        public void SetFVersionId(int id)
        {
            ForecastVersionRefItem item;
            // Zero and negative ids both clear the field; e.g. SetFVersionId(0) stores null, after
            // which RefFVersion returns null.
            if (id <= 0)
            {
                SetPropertyNull("FVersionId");
                return;
            }
            item = ForecastVersion.CheckVersion(this, id, this.PType);

            _SetPropertyValue("FVersionId", item.ForecastVsId);
            _FVersion = item;
        }



        /// <summary>
        /// 通过编码设置时段信息
        /// </summary>
        public void SetTbId(string code)
        {
            TimeBucketRefItem item;
            if (code.Length == 0)
            {
                SetPropertyNull("TbId");
                return;
            }
            // The code is resolved to a bucket item and that item's TbId is stored, so the row
            // never holds the code itself.
            item = TimeBucket.GetTimeBucketRefItem(code);
            _SetPropertyValue("TbId", item.TbId);
            _timeBucket = item;
        }

        /// <summary>
        /// 通过ID设置时段信息
        /// </summary>
        public void SetTbId(int id)
        {
            TimeBucketRefItem item;
            if (id <= 0)
            {
                SetPropertyNull("TbId");
                return;
            }
            // A positive id is resolved through TimeBucket, and the stored id is taken from the
            // returned item.
            item = TimeBucket.GetTimeBucketRefItem(id);
            _SetPropertyValue("TbId", item.TbId);
            _timeBucket = item;
        }
        /// <summary>
        /// 通过编码设置时界信息
        /// </summary>
        public void SetTfId(string code)
        {
            TimeFenceRefItem item;
            if (code.Length == 0)
            {
                SetPropertyNull("TfId");
                return;
            }

            // The item from TimeFence.GetTimeFenceRefItem is what gets cached, while the stored id
            // comes from a separate TimeFenceRef.Instance lookup by the same code.
            item = TimeFence.GetTimeFenceRefItem(code);
            _SetPropertyValue("TfId",TimeFenceRef.Instance[code].TfId);
            _TimeFence = item;
        }

        /// <summary>
        /// 通过ID设置时界信息
        /// </summary>
        public void SetTfId(int id)
        {
            TimeFenceRefItem item;
            if (id <= 0)
            {
                SetPropertyNull("TfId");
                return;
            }
            // A positive id is resolved through TimeFence, and the returned item supplies both the
            // stored id and the cache.
            item = TimeFence.GetTimeFenceRefItem(id);
            _SetPropertyValue("TfId", item.TfId);
            _TimeFence = item;
        }



        /// <summary>
        /// 通过编码设置ABC分类信息
        /// </summary>
        public void SetPlanCodeId(string code)
        {
            PlanCodeRefItem item;
            if (code.Length == 0)
            {
                SetPropertyNull("PlanCodeId");
                return;
            }
            // Plan codes set here are checked against the current PType, unlike the MPS and MRP
            // variants, which fix the plan type.
            item = PlanCode.CheckPlanCode(this, code, this.PType);

            _SetPropertyValue("PlanCodeId", item.PlanCodeId);
            _PlanCode = item;
        }

        /// <summary>
        /// 通过ID设置ABC分类信息
        /// </summary>
        public void SetPlanCodeId(int id)
        {
            PlanCodeRefItem item;
            if (id <= 0)
            {
                SetPropertyNull("PlanCodeId");
                return;
            }
            item = PlanCode.CheckPlanCode(this, id, this.PType);

            _SetPropertyValue("PlanCodeId", item.PlanCodeId);
            _PlanCode = item;
        }

        /// <summary>
        /// 通过编码设置MPS ABC分类信息
        /// </summary>
        public void SetMpsPlanCodeId(string code)
        {
            PlanCodeRefItem item;
            if (code.Length == 0)
            {
                SetPropertyNull("MpsPlanCodeId");
                return;
            }
            // Checked against mpsPlan whatever PType is, so this field holds an MPS plan code even
            // when the entity is set up for MRP.
            item = PlanCode.CheckPlanCode(this, code,EnumPlanType.mpsPlan);

            _SetPropertyValue("MpsPlanCodeId", item.PlanCodeId);
            _MpsPlanCode = item;
        }

        /// <summary>
        /// 通过ID设置ABC分类信息
        /// </summary>
        public void SetMpsPlanCodeId(int id)
        {
            PlanCodeRefItem item;
            if (id <= 0)
            {
                SetPropertyNull("MpsPlanCodeId");
                return;
            }
            item = PlanCode.CheckPlanCode(this, id, EnumPlanType.mpsPlan);

            _SetPropertyValue("MpsPlanCodeId", item.PlanCodeId);
            _MpsPlanCode = item;
        }


        /// <summary>
        /// 通过编码设置MRP ABC分类信息
        /// </summary>
        public void SetMrpPlanCodeId(string code)
        {
            PlanCodeRefItem item;
            if (code.Length == 0)
            {
                SetPropertyNull("MrpPlanCodeId");
                return;
            }
            // Checked against mrpPlan whatever PType is.
            item = PlanCode.CheckPlanCode(this, code, EnumPlanType.mrpPlan);

            _SetPropertyValue("MrpPlanCodeId", item.PlanCodeId);
            _MrpPlanCode = item;
        }

        /// <summary>
        /// 通过ID设置ABC分类信息
        /// </summary>
        public void SetMrpPlanCodeId(int id)
        {
            PlanCodeRefItem item;
            if (id <= 0)
            {
                SetPropertyNull("MrpPlanCodeId");
                return;
            }
            item = PlanCode.CheckPlanCode(this, id, EnumPlanType.mrpPlan);

            _SetPropertyValue("MrpPlanCodeId", item.PlanCodeId);
            _MrpPlanCode = item;
        }

        #endregion
        /// <summary>
        /// Runs the anchor-date check and returns null, so it never produces change event data.
        /// </summary>
        private ItemChangeEventArgs __CheckPropertyAnchorDate(object oldVal, object newVal)
        {
            __CheckAnchorDate();

            return null;
        }

        private void __CheckAnchorDate()
        {
            DateTime currentTime = PlanPeriodSDate;
            if (currentTime == DateTime.MinValue)
            {
            }
        }


        /// <summary>
        /// 连贯性验证
        /// </summary>
        protected override void _CheckCoherence()
        {
        }

        /// <summary>
        /// 保存前进行保存扩展前的数据处理
        /// </summary>
        public void Save()
        {
            // The seven switches are collapsed into one integer via SelectesValue. It is written
            // to DSType only when the column is null or holds a different value; e.g. a stored 5
            // and a selection that still yields 5 leave the row untouched.
            int selectedValue = _DSTypeSelected.SelectesValue;
            if (this.__dataSource.IsDSTypeNull() || selectedValue != this.__dataSource.DSType)
                this.__dataSource.DSType = selectedValue;

        }
        /// <summary>
        /// 获取BE的通用Item项目，目前该属性暂不使用。
        /// </summary>
        public override EntityCommonItem CommonItem
        {
            get {
                // Always null here, so code reading CommonItem must handle null.
                return null;
            }
        }

        /// <summary>
        /// 根据传入的值获得DSType对应的MultiSelectedRef
        /// </summary>
        /// <param name="iGetDSType">各需求来源选项的组合值</param>
        /// <returns></returns>
        public static MultiSelectedRef GetDSTypeValue(int iGetDSType)
        {
            // Builds the seven source names that MultiSelectedRef is keyed by, each formed as
            // "DSType" plus an enum member name; these are the keys the DSType* properties index
            // with.
            string[] _sAllDateSources = new string[7];
            for (byte byi = 0; byi <= 6; byi++)
            {
                // The loop counter is added to MO, so the seven source values have to follow MO
                // consecutively in EnumMPDSType for the names to line up.
                EnumMPDSType mp = EnumMPDSType.MO + byi;
                _sAllDateSources[byi] = "DSType" + mp.ToString();
            }
            // The names and the stored combined value are handed to MultiSelectedRef, whose
            // indexer the DSType* properties then use by name.
            return new MultiSelectedRef(_sAllDateSources, iGetDSType);
        }
    }
}

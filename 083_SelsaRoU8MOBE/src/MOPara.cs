/*
 * Wraps the MO parameter data set in business entities. MomParameter, and ManufactureOptions
 * through it, read and write the first row of the Parameter table. ManufactureOptions also keeps
 * four status columns as in-memory MultiSelectedRef selections and shows each choice as a Boolean.
 * Its Save checks the log-status rules and then copies the selections back to the row.
 * MOParameters builds ManufactureOptions, MOWarnDefine and MOhyparameter on one data set and
 * forwards coherence checks, integrity checks, packing and the blank test to each part in turn.
 * MoAllocateQty works out display quantities from numerators, a denominator, scrap rates and a
 * change rate, and reads scrap, inventory and the float flag from its owning Moallocate.
 */
using System;
using SelsaRo.U8.WELNOREN.DOSchema.MO;
using SelsaRo.U8.Framework.BE;
using System.Data;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.BR;

namespace SelsaRo.U8.MO.BE
{
    /// <summary>
    /// <para>MO参数。</para>
    /// </summary>
    public class MomParameter : BusinessEntity
    {
        #region 构造器
        /// <summary>
        /// <para>构造一个MomParameter对象。</para>
        /// </summary>
        /// <param name="aName">MomParameter的名称</param>
        /// <param name="doObj">当前MomParameter的数据对象</param>
        /// <returns></returns>
        public MomParameter(string aName, MomParameterDs doObj) : base(aName, doObj)
        {
            __dataSet = doObj;
            // Only row 0 of the Parameter table is used, so the data set must hold at least one
            // row. Every property below reads from and writes to this single row.
            __dataSource = doObj.Parameter[0];
            // _Init gets the row only after both fields are assigned.
            this._Init(__dataSource);
        }
        /// <summary>
        /// <para>构造一个MomParameter对象。</para>
        /// </summary>
        /// <param name="doObj">当前MomParameter的数据对象</param>
        /// <returns></returns>
        public MomParameter(MomParameterDs doObj)
            : base("MomParameter", doObj)
        {
            __dataSet = doObj;
            // Same steps as the named constructor, with the entity name fixed to "MomParameter";
            // subclasses use the other constructor so they can pass their own name.
            __dataSource = doObj.Parameter[0];
            this._Init(__dataSource);
        }
        #endregion

        #region Public Properties
        
        public int Id
        {
            // Getters read the row's typed column directly. Setters go through _SetProperty with
            // the column name as a string, so each string must match the column name exactly or
            // the write goes elsewhere.
            get { return __dataSource.Id; }
            set { this._SetProperty("Id", value); }
        }
        
        public EnumStatus MoDefaultStatus
        {
            // The stored int is cast straight to the enum. A C# cast does no range check, so a
            // stored number with no matching member still comes back as an EnumStatus value.
            get { return (EnumStatus)__dataSource.MoDefaultStatus; }
            set { this._SetProperty("MoDefaultStatus", value); }
        }
        
        public bool IsOpSchedule
        {
            get { return __dataSource.OpScheduleFlag; }
            // The property is named IsOpSchedule but the column is OpScheduleFlag; a rename must
            // keep the string and the column in step.
            set { this._SetProperty("OpScheduleFlag", value); }
        }
        
        public EnumOpScheduleType OpScheduleType
        {
            get { return (EnumOpScheduleType)__dataSource.OpScheduleType; }
            set { this._SetProperty("OpScheduleType", value); }
        }
        
        public bool IsUpdMoDate
        {
            get { return __dataSource.UpdMoDateFlag; }
            set { this._SetProperty("UpdMoDateFlag", value); }
        }
        
        public bool IsOverDraw
        {
            get { return __dataSource.OverDrawFlag; }
            set { this._SetProperty("OverDrawFlag", value); }
        }
        
        public bool IsOverIn
        {
            get { return __dataSource.OverInFlag; }
            set { this._SetProperty("OverInFlag", value); }
        }
        
        public int OpSeqIncrement
        {
            get { return __dataSource.OpSeqIncrement; }
            set { this._SetProperty("OpSeqIncrement", value); }
        }
        
        public int VersionIncrement
        {
            get { return __dataSource.VersionIncrement; }
            set { this._SetProperty("VersionIncrement", value); }
        }
        
        public DateTime DefaultVersionDate
        {
            get { return __dataSource.DefaultVersionDate; }
            set { this._SetProperty("DefaultVersionDate", value); }
        }
        
        public int LevelNo
        {
            get { return __dataSource.LevelNo; }
            set { this._SetProperty("LevelNo", value); }
        }
        
        public EnumChgBenchmark ChgBenchmark
        {
            get { return (EnumChgBenchmark)__dataSource.ChgBenchmark; }
            set { this._SetProperty("ChgBenchmark", value); }
        }
        
        public Boolean MoSysClosedFlag
        {
            get { return __dataSource.MoSysClosedFlag; }
            set { this._SetProperty("MoSysClosedFlag", value); }
        }
        #endregion

        private MomParameterDs __dataSet;
        private MomParameterDs.ParameterRow __dataSource;

        /// <summary>
        /// No common item is shown for the parameter entity; callers get null here.
        /// </summary>
        public override EntityCommonItem CommonItem { get { return null; } }
    }

    /// <summary>
    ///<para> MO期初参数中的制造选项部份。</para>
    /// </summary>
    public class ManufactureOptions : MomParameter
    {
        #region 构造器
        /// <summary>
        /// <para>构造一个ManufactureOptions对象。</para>
        /// </summary>
        /// <param name="doObj">当前MomParameter的数据对象</param>
        public ManufactureOptions(MomParameterDs doObj)
            : base("ManufactureOptions", doObj)
        {
            // Each status defaults to 0 when its column is null, so a selection object is always
            // built, even for a fresh row.
            int iMoUseBamStatus = 0;
            int iMoUseProutingStatus = 0;
            int iMoLogStatus = 0;
            int iBoLogStatus = 0;
            if (!__dataSource.IsMoUseBomStatusNull())
                iMoUseBamStatus = __dataSource.MoUseBomStatus;
            if (!__dataSource.IsMoUseProutingStatusNull())
                iMoUseProutingStatus = __dataSource.MoUseProutingStatus;
            if (!__dataSource.IsMoLogStatusNull())
                iMoLogStatus = __dataSource.MoLogStatus;
            if (!__dataSource.IsBoLogStatusNull())
                iBoLogStatus = __dataSource.BoLogStatus;

            // The selections are built once, here. Setting the Boolean status properties later
            // changes only these objects, and the row sees the changes only when Save copies them
            // back.
            __MoUseBomStatusSelected = __GetMoUseBomStatusFlagValue(iMoUseBamStatus);
            __MoUseProutingStatusSelected = __GetMoUseProutingStatusFlagValue(iMoUseProutingStatus);
            __MoLogStatusSelected = __GetMoLogStatusFlagValue(iMoLogStatus);
            __BoLogStatusSelected = __GetBoLogStatusFlagValue(iBoLogStatus);
        }
        #endregion


        MomParameterDs.ParameterRow __dataSource
        {
            // The base class keeps its row in a private field, so this class reaches the same row
            // by casting _DataSource. The "as" cast yields null when _DataSource is not a
            // ParameterRow.
            get { return _DataSource as MomParameterDs.ParameterRow; }
        }

        #region Public Properties
        #region 物料特性参数
        /// <summary>
        /// <para>物料单位换算。</para>
        /// </summary>
        public ScaleRefItem Scale
        {
            get
            {
                // Taken from the shared ScaleRef lookup under the key "Qty", so the value does not
                // depend on this entity's row.
                return ScaleRef.Instance["Qty"];
            }
        }
        /// <summary>
        /// <para>缺省的BOM状态。</para>
        /// </summary>
        public EnumBomState BomDefaultStatus
        {
            get { return (EnumBomState)__dataSource.BomDefaultStatus; }
            set { this._SetProperty("BomDefaultStatus", value); }
        }
        /// <summary>
        /// <para>缺省的平行工艺路线状态。</para>
        /// </summary>
        public EnumRoutingState PRoutingDefaultStatus
        {
            get { return (EnumRoutingState)__dataSource.PRoutingDefaultStatus; }
            set { this._SetProperty("PRoutingDefaultStatus", value); }
        }
        /// <summary>
        /// <para>响应供需的标志。</para>
        /// </summary>
        public Boolean ResponsesSoFlag
        {
            get { return __dataSource.ResponsesSoFlag; }
            set
            {
                this._SetProperty("ResponsesSoFlag", value);
            }
        }
        /// <summary>
        /// <para>可承诺量计算规则id。</para>
        /// </summary>
        public int ATPId
        {
            get { return __dataSource.ATPId; }
            set { this._SetProperty("ATPId", value); }
        }
        /// <summary>
        /// <para>可承诺量计算规则Item。</para>
        /// </summary>
        public ATPRuleRefItem ATP
        {
            get
            {
                // A null ATPId gives null instead of indexing ATPRuleRef with a missing id.
                // Otherwise the rule is looked up by its numeric id.
                if (this.IsPropertyNull("ATPId"))
                {
                    return null;
                }
                return ATPRuleRef.Instance[this.ATPId];
            }
        }
        /// <summary>
        /// <para>报工单录入方式。</para>
        /// </summary>
        public Boolean OpReportFlag
        {
            get { return __dataSource.OpReportFlag; }
            set { this._SetProperty("OpReportFlag", value); }
        }
        /// <summary>
        /// <para>参照单据检查标志。</para>
        /// </summary>
        public Boolean ReferenceChkFlag
        {
            get { return __dataSource.ReferenceChkFlag; }
            set { this._SetProperty("ReferenceChkFlag", value); }
        }
        /// <summary>
        /// <para>申报来源。</para>
        /// </summary>
        public Int32 DeclaredSource
        {
            get { return __dataSource.DeclaredSource; }
            set { this._SetProperty("DeclaredSource", value); }
        }
        #endregion
        #region 领料出库单保存状态选定
        /// <summary>
        /// <para>保存状态不可修改。</para>
        /// </summary>
        public Boolean BoLogNAStatus
        {
            // True only when the stored entry equals exactly 1. The setter stores value.ToInt32()
            // in the selection, not in the row; the same pattern holds for every status flag
            // below.
            get { return __BoLogStatusSelected["BoLogNAStatus"] == 1; }
            set { __BoLogStatusSelected["BoLogNAStatus"] = value.ToInt32(); }
        }
        /// <summary>
        /// <para>保存状态可修改。</para>
        /// </summary>
        public Boolean BoLogOPStatus
        {
            get { return __BoLogStatusSelected["BoLogOPStatus"] == 1; }
            set { __BoLogStatusSelected["BoLogOPStatus"] = value.ToInt32(); }
        }
        /// <summary>
        /// <para>保存状态不可保存。</para>
        /// </summary>
        public Boolean BoLogCLStatus
        {
            get { return __BoLogStatusSelected["BoLogCLStatus"] == 1; }
            set { __BoLogStatusSelected["BoLogCLStatus"] = value.ToInt32(); }
        }
        #endregion
        #region BOM 保存状态选定
        /// <summary>
        /// <para>保存状态不可修改。</para>
        /// </summary>
        public Boolean MoUseBomNAStatus
        {
            // A BOM status flag. Like the others it is kept in __MoUseBomStatusSelected until Save
            // writes the combined value into MoUseBomStatus.
            get { return __MoUseBomStatusSelected["MoUseBomNAStatus"] == 1; }
            set { __MoUseBomStatusSelected["MoUseBomNAStatus"] = value.ToInt32(); }
        }
        /// <summary>
        /// <para>保存状态可修改。</para>
        /// </summary>
        public Boolean MoUseBomOPStatus
        {
            get { return __MoUseBomStatusSelected["MoUseBomOPStatus"] == 1; }
            set { __MoUseBomStatusSelected["MoUseBomOPStatus"] = value.ToInt32(); }
        }
        /// <summary>
        /// <para>保存状态不可保存。</para>
        /// </summary>
        public Boolean MoUseBomCLStatus
        {
            get { return __MoUseBomStatusSelected["MoUseBomCLStatus"] == 1; }
            set { __MoUseBomStatusSelected["MoUseBomCLStatus"] = value.ToInt32(); }
        }
        #endregion
        #region 工艺路线 保存状态选定
        /// <summary>
        /// <para>保存状态不可修改。</para>
        /// </summary>
        public Boolean MoUseProutingNAStatus
        {
            get { return __MoUseProutingStatusSelected["MoUseProutingNAStatus"] == 1; }
            set { __MoUseProutingStatusSelected["MoUseProutingNAStatus"] = value.ToInt32(); }
        }
        /// <summary>
        /// <para>保存状态可修改。</para>
        /// </summary>
        public Boolean MoUseProutingOPStatus
        {
            get { return __MoUseProutingStatusSelected["MoUseProutingOPStatus"] == 1; }
            set { __MoUseProutingStatusSelected["MoUseProutingOPStatus"] = value.ToInt32(); }
        }
        /// <summary>
        /// <para>保存状态不可保存。</para>
        /// </summary>
        public Boolean MoUseProutingCLStatus
        {
            get { return __MoUseProutingStatusSelected["MoUseProutingCLStatus"] == 1; }
            set { __MoUseProutingStatusSelected["MoUseProutingCLStatus"] = value.ToInt32(); }
        }
        #endregion
        #region 产品结构变更日志 保存状态选定
        /// <summary>
        /// <para>保存状态不可修改。</para>
        /// </summary>
        public Boolean MoLogNAStatus
        {
            // The three MoLog flags are tied by the rules in the parameterless
            // __CheckFactorMoLogStatus, which Save enforces before anything is written.
            get { return __MoLogStatusSelected["MoLogNAStatus"] == 1; }
            set { __MoLogStatusSelected["MoLogNAStatus"] = value.ToInt32(); }
        }
        /// <summary>
        /// <para>保存状态可修改。</para>
        /// </summary>
        public Boolean MoLogFMStatus
        {
            get { return __MoLogStatusSelected["MoLogFMStatus"] == 1; }
            set { __MoLogStatusSelected["MoLogFMStatus"] = value.ToInt32(); }
        }
        /// <summary>
        /// <para>保存状态不可保存。</para>
        /// </summary>
        public Boolean MoLogOPStatus
        {
            get { return __MoLogStatusSelected["MoLogOPStatus"] == 1; }
            set { __MoLogStatusSelected["MoLogOPStatus"] = value.ToInt32(); }
        }
        #endregion

        #endregion

        #region Public Methods
        /// <summary>
        /// <para>设定当前MO的可承诺量计算规则。</para>
        /// </summary>
        /// <param name="aATPCode">可承诺量计算规则编码</param>
        public void SetATPCode(string aATPCode)
        {

            // A null or empty code clears ATPId and returns early, so the checker and the lookup
            // by code are never reached in that case.
            if (aATPCode == null || aATPCode == string.Empty)
            {
                this.SetPropertyNull("ATPId");
                return;
            }

            // The check runs before ATPRuleRef.Instance is indexed by code and before ATPId is
            // written.
            BRReferenceBEChecker.ATPRuleCheck(aATPCode);
            // The numeric ATPId is stored, not the code; the ATP getter resolves the rule again
            // from this id. Unlike the property setters, this goes through _SetPropertyValue.
            this._SetPropertyValue("ATPId", ATPRuleRef.Instance[aATPCode].ATPId);
        }
        #endregion


        #region 私有成员
        /// <summary>
        /// One selection per status column, created in the constructor from the stored int and read
        /// back in Save through SelectesValue.
        /// </summary>
        MultiSelectedRef __MoUseBomStatusSelected;
        MultiSelectedRef __MoUseProutingStatusSelected;
        MultiSelectedRef __MoLogStatusSelected;
        MultiSelectedRef __BoLogStatusSelected;

        private MultiSelectedRef __GetMoUseBomStatusFlagValue(int iMoUseBomStatus)
        {
            string[] names = new string[]{
                    "MoUseBomNAStatus",
                    "MoUseBomOPStatus",
                    "MoUseBomCLStatus"
                };
            // The three names are passed in this fixed order together with the stored int; the
            // indexer keys used by the Boolean properties must match these strings.
            MultiSelectedRef oSelectedFlag = new MultiSelectedRef(names, iMoUseBomStatus);

            return oSelectedFlag;
        }

        private MultiSelectedRef __GetMoUseProutingStatusFlagValue(int iMoUseProutingStatus)
        {
            string[] names = new string[]{
                    "MoUseProutingNAStatus",
                    "MoUseProutingOPStatus",
                    "MoUseProutingCLStatus"
                };
            MultiSelectedRef oSelectedFlag = new MultiSelectedRef(names, iMoUseProutingStatus);

            return oSelectedFlag;
        }

        private MultiSelectedRef __GetMoLogStatusFlagValue(int iMoLogStatus)
        {
            string[] names = new string[]{
                    "MoLogNAStatus",
                    "MoLogFMStatus",
                    "MoLogOPStatus"
                };
            MultiSelectedRef oSelectedFlag = new MultiSelectedRef(names, iMoLogStatus);

            return oSelectedFlag;
        }

        void __CheckFactorMoLogStatus()
        {
            // Two rules are enforced. NA needs both OP and FM, and FM needs OP. Example: NA true,
            // FM true, OP false fails the first test and throws -1019943 before the FM test runs.
            // NA false, FM true, OP false throws -1019944.
            if (this.MoLogNAStatus)
            {
                if (!this.MoLogOPStatus || !this.MoLogFMStatus)
                    throw new CheckException(-1019943, this, CResource.CreateResource("U8.BAS.1019943"));
            }
            // Reached only when NA passed or is false; an FM selection without OP raises the
            // second error code.
            if (this.MoLogFMStatus)
            {
                if (!this.MoLogOPStatus)
                    throw new CheckException(-1019944, this, CResource.CreateResource("U8.BAS.1019944"));
            }
        }

        void __CheckFactorMoLogStatus(string aPropertyName)
        {
            if (aPropertyName == "MoLogNAStatus")
            {
                if (this.MoLogNAStatus)
                {
                    if (!this.MoLogFMStatus)
                        this.MoLogFMStatus = true;
                    if (!this.MoLogOPStatus)
                        this.MoLogOPStatus = true;
                }
                return;
            }
            if (aPropertyName == "MoLogFMStatus")
            {
                if ((this.MoLogFMStatus) && (!this.MoLogOPStatus))
                    this.MoLogOPStatus = true;
                if ((!this.MoLogFMStatus) && (this.MoLogNAStatus))
                    throw new CheckException(-1019943, this, CResource.CreateResource("U8.BAS.1019943"));
                return;
            }
            if (aPropertyName == "MoLogOPStatus")
            {
                if (!this.MoLogOPStatus)
                {
                    if (this.MoLogNAStatus) 
                        throw new CheckException(-1019943, this, CResource.CreateResource("U8.BAS.1019943"));
                    if (this.MoLogFMStatus) 
                        throw new CheckException(-1019944, this, CResource.CreateResource("U8.BAS.1019944"));
                }
                return;
            }
        }

        private MultiSelectedRef __GetBoLogStatusFlagValue(int iBoLogStatus)
        {
            string[] names = new string[]{
                    "BoLogNAStatus",
                    "BoLogOPStatus",
                    "BoLogCLStatus"
                };
            // Built the same way as the other three selections, over the BoLog names.
            MultiSelectedRef oSelectedFlag = new MultiSelectedRef(names, iBoLogStatus);

            return oSelectedFlag;
        }

        public void Save()
        {
            // Checking first means a rule violation throws before any status column in the row is
            // touched.
            this.__CheckFactorMoLogStatus();

            // SelectesValue turns the current selection back into the single int that the column
            // stores.
            int iValue = this.__MoUseBomStatusSelected.SelectesValue;
            // The column is written only when it is null or differs, so an unchanged selection
            // leaves the existing value in place.
            if (this.__dataSource.IsMoUseBomStatusNull() || iValue != this.__dataSource.MoUseBomStatus)
                this.__dataSource.MoUseBomStatus = iValue;

            iValue = this.__MoUseProutingStatusSelected.SelectesValue;
            if (this.__dataSource.IsMoUseProutingStatusNull() || iValue != this.__dataSource.MoUseProutingStatus)
                this.__dataSource.MoUseProutingStatus = iValue;

            iValue = this.__MoLogStatusSelected.SelectesValue;
            if (this.__dataSource.IsMoLogStatusNull() || iValue != this.__dataSource.MoLogStatus)
                this.__dataSource.MoLogStatus = iValue;

            // The same write-if-null-or-changed step repeats for each of the four status columns,
            // in the order BOM, routing, MoLog, BoLog.
            iValue = this.__BoLogStatusSelected.SelectesValue;
            if (this.__dataSource.IsBoLogStatusNull() || iValue != this.__dataSource.BoLogStatus)
                this.__dataSource.BoLogStatus = iValue;
        }
        #endregion
    }

    /// <summary>
    /// A quantity entity whose display quantities depend on its owner: scrap rates, inventory and
    /// float flag come from the owning Moallocate, and the MO class comes from an OrderDetail three
    /// owners up.
    /// </summary>
    public class MoAllocateQty : QualityBase
    {
        /// <summary>
        /// Both constructors only pass their arguments to QualityBase; the second also forwards the
        /// column-name list.
        /// </summary>
        public MoAllocateQty(object aName, DataRow aData) : base(aName, aData) { }
        public MoAllocateQty(object aName, DataRow aData, string[] aColNames) : base(aName, aData, aColNames) { }

        /// <summary>
        /// Results of __CalcDisplayQtysNoScale. When its conditions fail they keep their last
        /// value, which is 0 before the first successful run.
        /// </summary>
        decimal __BaseQtyNoScale = 0;
        decimal __AuxBaseQtyNoScale = 0;

        protected override decimal _ParentScrap
        {
            // A null scrap column counts as 0%, so the formulas reduce to plain numerator divided
            // by denominator. Owner must be a Moallocate for these casts to work.
            get { return (Owner as Moallocate).IsPropertyNull("ParentScrap") ? 0 : (Owner as Moallocate).ParentScrap; }
        }
        protected override decimal _ComponentScrap
        {
            get { return (Owner as Moallocate).IsPropertyNull("CompScrap") ? 0 : (Owner as Moallocate).CompScrap; }
        }

        protected override InventoryRefItem _Inventory
        {
            // Gives null instead of an inventory reference when InvCode is null.
            get { return (Owner as Moallocate).IsPropertyNull("InvCode") ? null : (Owner as Moallocate).Inventory; }
        }
        protected override EnumFVFlag _FVFlag { get { return (Owner as Moallocate).FVFlag; } }
        /// <summary>
        /// Walks three Owner levels up to the OrderDetail. RepairMO selects the formulas that leave
        /// out the parent-scrap divisor.
        /// </summary>
        private EnumMoClass _MoClass { get { return (Owner.Owner.Owner as OrderDetail).MoClass; } }

        /// <summary>
        /// <para>报废调整用量。</para>
        /// </summary>
        public decimal AuxBaseQty
        {
            get
            {
                // Returns the base AuxQty unchanged.
                return base.AuxQty;
            }
        }
        /// <summary>
        /// <para>组合分子，用于预估量和订单量显示，无损耗和损耗率调整。</para>
        /// </summary>
        public decimal BaseQtyNoScale
        {
            get
            {
                // Recomputed on every read, so the value follows the current numerators,
                // denominator and scrap rates instead of a stored snapshot.
                __CalcDisplayQtysNoScale();
                return __BaseQtyNoScale;
            }
        }
        /// <summary>
        /// <para>用量-辅计量，用于预估量和订单量显示，无损耗和损耗率调整。</para>
        /// </summary>
        public decimal AuxBaseQtyNoScale
        {
            get
            {
                __CalcDisplayQtysNoScale();
                return __AuxBaseQtyNoScale;
            }
        }

        private void __CalcDisplayQtysNoScale()
        {
            // Uses the same formulas as __CalcDisplayQtys but without rounding, so these values
            // keep full decimal precision for display. Unlike that method, it does not test the
            // numerators for zero.
            if (!this.IsPropertyNull("BaseQtyD") && this.BaseQtyD != 0)
            {
                if (!this.IsPropertyNull("BaseQtyN"))
                {
                    // When the aux numerator and a non-zero ChangeRate are both present, the main
                    // quantity comes from AuxBaseQtyN times ChangeRate instead of BaseQtyN.
                    // Example, float, not repair: AuxBaseQtyN 4, BaseQtyD 1, CompScrap 10,
                    // ParentScrap 20, ChangeRate 0.5 gives 4 / 1 × 1.1 / 0.8 × 0.5 = 2.75.
                    if (!this.IsPropertyNull("AuxBaseQtyN") && !this.IsPropertyNull("ChangeRate") && this.ChangeRate != 0)
                    {
                        if (_FVFlag == EnumFVFlag.FloatType)
                        {
                            // A repair MO drops the parent-scrap divisor. The same inputs give 4 ×
                            // 1.1 × 0.5 = 2.2.
                            if (_MoClass == EnumMoClass.RepairMO)
                                __BaseQtyNoScale = this.AuxBaseQtyN / (this.BaseQtyD) * (1 + _ComponentScrap / 100) * this.ChangeRate;
                            else
                                __BaseQtyNoScale = this.AuxBaseQtyN / (this.BaseQtyD) * (1 + _ComponentScrap / 100) / (1 - _ParentScrap / 100) * this.ChangeRate;
                        }
                        else
                            __BaseQtyNoScale = this.AuxBaseQtyN / (this.BaseQtyD) * (1 + _ComponentScrap / 100) * this.ChangeRate;
                    }
                    else if (_FVFlag == EnumFVFlag.FloatType)
                    {
                        // Without the aux path: BaseQtyN 2, BaseQtyD 1, CompScrap 10, ParentScrap
                        // 20 gives 2 × 1.1 / 0.8 = 2.75 for a float, non-repair MO, and 2 × 1.1 =
                        // 2.2 for a repair MO or a fixed flag.
                        if (_MoClass == EnumMoClass.RepairMO)
                            __BaseQtyNoScale = this.BaseQtyN / (this.BaseQtyD) * (1 + _ComponentScrap / 100);
                        else
                            __BaseQtyNoScale = this.BaseQtyN / (this.BaseQtyD) * (1 + _ComponentScrap / 100) / (1 - _ParentScrap / 100);
                    }
                    else
                        __BaseQtyNoScale = this.BaseQtyN / (this.BaseQtyD) * (1 + _ComponentScrap / 100);
                }
                // The aux quantity uses the same scrap factors but no ChangeRate; AuxBaseQtyN 4
                // with the values above gives 4 × 1.1 / 0.8 = 5.5 in the float, non-repair case.
                if (!this.IsPropertyNull("AuxBaseQtyN"))
                {

                    if (_FVFlag == EnumFVFlag.FloatType)
                    {
                        if (_MoClass == EnumMoClass.RepairMO)
                            __AuxBaseQtyNoScale = this.AuxBaseQtyN / (this.BaseQtyD) * (1 + _ComponentScrap / 100);
                        else
                            __AuxBaseQtyNoScale = this.AuxBaseQtyN / (this.BaseQtyD) * (1 + _ComponentScrap / 100) / (1 - _ParentScrap / 100);
                    }
                    else
                        __AuxBaseQtyNoScale = this.AuxBaseQtyN / (this.BaseQtyD) * (1 + _ComponentScrap / 100);
                }
            }
        }

        protected override void __CalcDisplayQtys()
        {
            // A null or zero BaseQtyD skips the whole method, so nothing is divided by zero and
            // __qty and __auxQty keep their previous values.
            if (!this.IsPropertyNull("BaseQtyD") && this.BaseQtyD != 0)
            {
                // A zero or null BaseQtyN leaves __qty untouched, even when the aux numerator
                // alone could have produced a value.
                if (!this.IsPropertyNull("BaseQtyN") && this.BaseQtyN != 0)
                {
                    if (!this.IsPropertyNull("AuxBaseQtyN") && this.AuxBaseQtyN != 0 && !this.IsPropertyNull("ChangeRate") && this.ChangeRate != 0)
                    {
                        if (_FVFlag == EnumFVFlag.FloatType)
                        {
                            // Same formula as the unrounded version, rounded to _QtyScale.
                            // Example: 2.75 stays 2.75 at scale 2 and becomes 2.8 at scale 1 under
                            // the rounding that DataConvertor.Round applies.
                            if (_MoClass == EnumMoClass.RepairMO)
                                base.__qty = DataConvertor.Round(this.AuxBaseQtyN / (this.BaseQtyD) * (1 + _ComponentScrap / 100) * this.ChangeRate, _QtyScale);
                            else
                                base.__qty = DataConvertor.Round(this.AuxBaseQtyN / (this.BaseQtyD) * (1 + _ComponentScrap / 100) / (1 - _ParentScrap / 100) * this.ChangeRate, _QtyScale);
                        }
                        else
                            base.__qty = DataConvertor.Round(this.AuxBaseQtyN / (this.BaseQtyD) * (1 + _ComponentScrap / 100) * this.ChangeRate, _QtyScale);
                    }
                    else if (_FVFlag == EnumFVFlag.FloatType)
                    {
                        if (_MoClass == EnumMoClass.RepairMO)
                            base.__qty = DataConvertor.Round(this.BaseQtyN / (this.BaseQtyD) * (1 + _ComponentScrap / 100), _QtyScale);
                        else
                            base.__qty = DataConvertor.Round(this.BaseQtyN / (this.BaseQtyD) * (1 + _ComponentScrap / 100) / (1 - _ParentScrap / 100), _QtyScale);
                    }
                    else
                        base.__qty = DataConvertor.Round(this.BaseQtyN / (this.BaseQtyD) * (1 + _ComponentScrap / 100), _QtyScale);
                }
                // Tested separately from BaseQtyN, so __auxQty can be refreshed even when __qty is
                // not. It is rounded to _AuxQtyScale, which can differ from the main scale.
                if (!this.IsPropertyNull("AuxBaseQtyN") && this.AuxBaseQtyN != 0)
                {

                    if (_FVFlag == EnumFVFlag.FloatType)
                    {
                        if (_MoClass == EnumMoClass.RepairMO)
                            base.__auxQty = DataConvertor.Round(this.AuxBaseQtyN / (this.BaseQtyD) * (1 + _ComponentScrap / 100), _AuxQtyScale);
                        else
                            base.__auxQty = DataConvertor.Round(this.AuxBaseQtyN / (this.BaseQtyD) * (1 + _ComponentScrap / 100) / (1 - _ParentScrap / 100), _AuxQtyScale);
                    }
                    else
                        base.__auxQty = DataConvertor.Round(this.AuxBaseQtyN / (this.BaseQtyD) * (1 + _ComponentScrap / 100), _AuxQtyScale);
                }
            }
        }

        internal void SetPropertyValue(string proName, object value)
        {
            // Null and DBNull both become a null property through SetPropertyNull. Any other value
            // is stored through _SetPropertyValue.
            if (value == null || value.Equals(DBNull.Value))
                this.SetPropertyNull(proName);
            else
                this._SetPropertyValue(proName, value);
        }
    }

    /// <summary>
    /// Groups three parameter entities built on one shared MomParameterDs and forwards the entity
    /// operations to each part.
    /// </summary>
    public class MOParameters : BusinessEntity
    {

        ManufactureOptions __options;
        MOWarnDefine __moWarn;
        MOhyparameter __mohy;

        public MOParameters(MomParameterDs doObj)
            : base("MOParameters", doObj)
        {
            // All three parts are built on the same doObj. ManufactureOptions reads the status
            // columns of its row at this point, so its selections reflect the data set as it is at
            // construction.
            this.__options = new ManufactureOptions(doObj);
            this.__moWarn = new MOWarnDefine(doObj);
            this.__mohy = new MOhyparameter(doObj);

        }

        /// <SUMMARY>
        /// 制造选项
        /// </SUMMARY>
        public ManufactureOptions ManufactureOptions
        {
            get { return this.__options; }
        }
        /// <SUMMARY>
        /// 超发控制
        /// </SUMMARY>
        public MOWarnDefine MOWarnDefine
        {
            get { return this.__moWarn; }
        }
        /// <SUMMARY>
        /// 低耗参数
        /// </SUMMARY>
        public MOhyparameter MOhyparameter
        {
            get { return this.__mohy; }
        }



        protected override void _CheckCoherence()
        {
            // Coherence is checked part by part in this fixed order. An exception from an earlier
            // part stops the later ones from being checked.
            this.__options.CheckCoherence();
            this.__moWarn.CheckCoherence();
            this.__mohy.CheckCoherence();
        }

        public override void CheckStructureIntegrity()
        {
            // Integrity checks follow the same part order as the coherence checks.
            this.__options.CheckStructureIntegrity();
            this.__moWarn.CheckStructureIntegrity();
            this.__mohy.CheckStructureIntegrity();
        }

        public override void Pack()
        {
            // Each part packs itself. ManufactureOptions status selections reach the row only
            // through its Save, which is not called here.
            this.__options.Pack();
            this.__moWarn.Pack();
            this.__mohy.Pack();
        }

        /// <summary>
        /// Like MomParameter, the composite has no common item and returns null.
        /// </summary>
        public override EntityCommonItem CommonItem { get { return null; } }


        public override bool IsBlank()
        {
            // Blank only when all three parts are blank. The && evaluation stops at the first part
            // that is not blank.
            return this.__options.IsBlank() && this.__moWarn.IsBlank() && this.__mohy.IsBlank();
        }


    }
}

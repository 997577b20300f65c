/*
 * Keeps one production order detail row of class Remanufacture consistent while it is edited.
 * Getters read columns straight from the wrapped DataRow, and writes go through the base class's
 * _SetProperty or _SetPropertyValue. Change handlers for dates, days, daily quantity, auxiliary
 * daily quantity, quantity and change rate recompute the related fields. They share the lazily
 * cached scales and choose a working calendar from the part production line detail, falling back
 * to the "SYSTEM" calendar. Date handlers validate first, then shift dates by Days, then fill the
 * missing dates from inventory lead time, so that each step sees the values written by the step
 * before.
 */
using System;
using System.Data;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BE.Exceptions;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.BR;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNORENCommon.GSetup;

namespace SelsaRo.U8.MO.BE
{ 

	/// <summary>
	/// 生产订单明细-普通生产订单明细(auto created)
	/// </summary>
    [WELNORENSortSeqAttribute()]
    public partial class RemOrderDetail : OrderDetail
    {
        /// <summary>
        /// The same DataRow given to the base constructor. Cast getters such as (int) or (DateTime)
        /// throw on a DBNull column, so the code tests IsPropertyNull before reading a field that
        /// may be empty.
        /// </summary>
        private System.Data.DataRow __dataSource;
        /// <summary>
        /// 数量小数位，默认为-2147483648，表示未初始化
        /// </summary>
        private int __scale = int.MinValue;
         /// <summary>
        /// 辅助计量小数位，默认为-2147483648，表示未初始化
        /// </summary>
        private int __auxscale = int.MinValue;
        /// <summary>
        /// Its ChgBenchmark value chooses between the TransRate branches and the TransMeasureUnit
        /// branches of the unit conversion handlers below.
        /// </summary>
        private MParameters __mp = MParameters.Instance;
        public RemOrderDetail(System.Data.DataRow data)
            : base(data)
        {
            // Kept so the property getters below can read columns directly, without going through
            // the base class.
            __dataSource = data;
        }
        /// <summary>
        /// 辅数量数据项对应的小数位参照项
        /// </summary>
        public ScaleRefItem AuxScale
        {
            get
            {
                // The decimal places for AuxQty. Handlers read this once into __auxscale and use
                // it to round auxiliary daily quantities.
                return ScaleRef.Instance["AuxQty"];
            }
        }
        /// <summary>
        /// 换算率数据项对应的小数位参照项
        /// </summary>
        public ScaleRefItem ChangeRateScale
        {
            get
            {
                // Its scale rounds a change rate derived as DailyQty / AuxDailyQty, in the
                // handlers for DailyQty and AuxDailyQty.
                return ScaleRef.Instance["ChangeRate"];
            }
        }
        #region Properties

        /// <summary>
        /// 物料需求计划行ID
        /// </summary>
        public int PartProLineId
        {
            // A direct cast, so a DBNull value throws here. Callers check
            // IsPropertyNull("PartProLineId") first.
            get { return (int)(__dataSource["PartProLineId"]); }
            set { _SetProperty("PartProLineId", value); }
        }
        /// <summary>
        /// 物料需求计划行比号内部标识
        /// </summary>
        public int PartProLineDId
        {
            // This id picks the working calendar, through
            // MOMExecutor.BFRemOrder_GetCalendarIdByPRLId, in __ComputDate, __ProcessReleationDate
            // and __UpdMoallcateDemdate.
            get { return (int)(__dataSource["PartProLineDId"]); }
            set { _SetProperty("PartProLineDId", value); }
        }
        /// <summary>
        /// 日产量
        /// </summary>
        public decimal DailyQty
        {
            // Convert.ToDecimal accepts any numeric column type, but it throws on DBNull, like the
            // casts.
            get { return System.Convert.ToDecimal(__dataSource["DailyQty"]); }
            set { _SetProperty("DailyQty", value); }
        }
        /// <summary>
        /// 辅助日产量
        /// </summary>
        public decimal AuxDailyQty
        {
            get { return System.Convert.ToDecimal(__dataSource["AuxDailyQty"]); }
            set { _SetProperty("AuxDailyQty", value); }
        }

        /// <summary>
        /// 天数
        /// </summary>
        public int Days
        {
            // The whole number of days. The handlers set it to the ceiling of OrgDays, so OrgDays
            // 3.2 gives Days 4.
            get { return (int)(__dataSource["Days"]); }
            set { _SetProperty("Days", value); }
        }

        /// <summary>
        /// 实际天数
        /// </summary>
        public decimal OrgDays
        {
            // The fractional day count. The total quantity is DailyQty * OrgDays, and Days is its
            // ceiling.
            get { return System.Convert.ToDecimal(__dataSource["OrgDays"]); }
            set { _SetProperty("OrgDays", value); }
        }

        /// <summary>
        /// 最早投产日期
        /// </summary>
        public DateTime FUSD
        {
            // FUSD/FUCD form one start–completion pair and LUSD/LUCD the other. __CheckDate
            // requires start <= completion within the pair being edited.
            get { return (DateTime)(__dataSource["FUSD"]); }
            set { _SetProperty("FUSD", value); }
        }

        /// <summary>
        /// 最早完工日期
        /// </summary>
        public DateTime FUCD
        {
            get { return (DateTime)(__dataSource["FUCD"]); }
            set { _SetProperty("FUCD", value); }
        }

        /// <summary>
        /// 最迟投产日期
        /// </summary>
        public DateTime LUSD
        {
            get { return (DateTime)(__dataSource["LUSD"]); }
            set { _SetProperty("LUSD", value); }
        }

        /// <summary>
        /// 最迟完工日期
        /// </summary>
        public DateTime LUCD
        {
            get { return (DateTime)(__dataSource["LUCD"]); }
            set { _SetProperty("LUCD", value); }
        }

        /// <summary>
        /// 订单类型1生产订单2委外订单
        /// </summary>
        public override EnumMoClass MoClass
        {
            // The getter ignores the row. In this class, the MrpQty sync conditions below are
            // therefore met by their first test.
            get { return EnumMoClass.Remanufacture; }
            // The assigned value is discarded and the Remanufacture constant is written instead.
            set { _SetProperty("MoClass", (int)EnumMoClass.Remanufacture); }
        }

        /// <summary>
        /// 主生产线ID
        /// </summary>
        public int WcId
        {
            get { return Convert.ToInt32(__dataSource["WcId"]); }
            set { _SetProperty("WcId", value); }
        }
        /// <summary>
        /// 主生产线参照项
        /// </summary>
        public ProLineRefItem Proline
        {
            get
            {
                // Tests for null first, because the WcId getter would throw on DBNull.
                if (__dataSource.IsNull("WcId"))
                {
                    return null;
                }
                // Looks up the production line reference by its id. __CheckChildFactorEffDate uses
                // the result for its calendar.
                return ProLineRef.Instance[this.WcId];
            }
        }
        #endregion

        #region 内部处理操作

        /// <summary>
        /// 修改时间时,检查数据
        /// </summary>
        private ItemChangeEventArgs __CheckFactorDate(ItemChangeEventArgs args)
        {
            // This variable holds the BOM id first and is then reused for the routing id.
            int bomid = 0;
            // NewData["ChangedItem"] names the date column that changed ("FUSD", "FUCD", "LUSD" or
            // "LUCD"). Every step below branches on it.
            string changeCol = (string)args.NewData["ChangedItem"];
            // Validation comes first, so an inverted date pair throws before any other date is
            // derived.
            __CheckDate(changeCol);
            if (!this.IsPropertyNull("Days") && Days > 0)
            {
                // Shifts the paired date by Days only when Days is a positive number. Days of zero
                // or null leaves the other date unchanged.
                __ComputDate(changeCol);
            }
            // Then fills whichever dates are still null from inventory lead time, using the values
            // just written by __ComputDate.
            __ProcessReleationDate(changeCol);
            //投产开始时间改变，重新获取最新的BOM版本ID
            if (changeCol == "FUSD" && !this.IsPropertyNull("PartId") && !this.IsPropertyNull("FUSD"))
            {
                // An existing nonzero BomId is kept. A version is looked up only when none is set
                // and the MoUseBomOPStatus option is on.
                if (this.IsPropertyNull("BomId") || BomId == 0)
                {
                    if (MParameters.Instance.Options.MoUseBomOPStatus)
                    {
                        // The lookup uses the new start date. A result of 0 or less leaves BomId
                        // as it was.
                        bomid = BOMExecutor.BFStandardBom_GetIdByParentDate(PartId, FUSD, this);
                        if (bomid > 0)
                        {
                            _SetPropertyValue("BomId", bomid);
                        }
                    }
                }
                if (this.IsPropertyNull("RoutingId") || RoutingId == 0)
                {
                    if (MParameters.Instance.Options.MoUseProutingOPStatus)
                    {
                        // The same kind of date-based lookup for the routing version, gated by
                        // MoUseProutingOPStatus.
                        bomid = SFExecutor.BFStdPRouting_GetIdByDate(PartId, FUSD, this);
                        if (bomid > 0)
                        {
                            _SetPropertyValue("RoutingId", bomid);
                        }
                    }
                }

            }
            // Only changes to a start date refresh the allocation demand dates. Completion-date
            // edits skip this step.
            if (changeCol == "FUSD" || changeCol == "LUSD")
            {
                __UpdMoallcateDemdate();
            }
            // Every handler here returns null once its updates are written.
            return null;
        }
        #region 辅计量
        /// <summary>
        /// Runs when the change rate in QtyInfo changes. It re-derives either AuxDailyQty or
        /// DailyQty, depending on the inventory group type and ChgBenchmark.
        /// </summary>
        protected ItemChangeEventArgs __CheckChildFactorChangeRate(ItemChangeEventArgs args)
        {
            if (BASBEValidater.IsValidInventory(Inventory))
            {
                // When the auxiliary unit is the inventory's ComUnitCode, the only accepted rate
                // is 1. Anything else throws -1019904.
                if (Inventory.ComUnitCode == AuxUnitCode && QtyInfo.ChangeRate != 1)
                {
                    throw new CheckException(-1019904, this,
                        CResource.CreateResource("U8.BAS.1019904"));
                }

            }
            __CheckQty();
            // Two branches. Either AuxDailyQty is recomputed from DailyQty, or DailyQty is
            // recomputed from AuxDailyQty.
            if (BASBEValidater.IsValidInventory(Inventory) == true)
            {
                //无固定换算率的按计量换算维护需求
                if (IsPropertyNull("AuxDailyQty") ||
                    (Inventory.GroupType == (int)EnumInvGroupType.NoFixedAveRate
                    && __mp.ChgBenchmark == EnumChgBenchmark.TransMeasureUnit)
                   )
                {
                    decimal auxDailyQty = 0;
                    if (QtyInfo.IsPropertyNull("ChangeRate"))
                    {
                        // With no rate, the auxiliary daily quantity cannot be derived, so it is
                        // cleared.
                        this.SetPropertyNull("AuxDailyQty");
                    }
                    else
                    {
                        // A rate of 0 skips the division, and AuxDailyQty is written as 0.
                        if (QtyInfo.ChangeRate != 0)
                        {
                            // __auxscale starts at int.MinValue, the marker for "not loaded yet".
                            // It is read from AuxScale once and then reused.
                            if (__auxscale == int.MinValue)
                                __auxscale = AuxScale.Scale;
                            // For example, DailyQty 120 with ChangeRate 12 and an aux scale of 2
                            // gives 10.00.
                            auxDailyQty = DataConvertor.Round(DailyQty / QtyInfo.ChangeRate, __auxscale);

                        }
                        _SetPropertyValue("AuxDailyQty", auxDailyQty);
                    }
                }
                else if (Inventory.GroupType == (int)EnumInvGroupType.FixedAveRate ||
                    (Inventory.GroupType == (int)EnumInvGroupType.NoFixedAveRate && __mp.ChgBenchmark == EnumChgBenchmark.TransRate)
                  )
                {
                    //需求等于辅数量*换算率
                    decimal qty = 0;
                    // Loads the main quantity scale once, the same way __auxscale is loaded.
                    if (__scale == int.MinValue)
                        __scale = Scale.Scale;

                    if (!QtyInfo.IsPropertyNull("ChangeRate") && !IsPropertyNull("AuxDailyQty"))
                    {
                        // The reverse direction: AuxDailyQty 10 times ChangeRate 12 gives DailyQty
                        // 120, rounded to __scale.
                        qty = DataConvertor.Round(AuxDailyQty * QtyInfo.ChangeRate, __scale);
                        _SetPropertyValue("DailyQty", qty);
                    }

                }
            }
            return null;
        }
        /// <summary>
        /// Runs when the total quantity in QtyInfo changes. It syncs MrpQty and then re-derives
        /// days and dates from the new quantity.
        /// </summary>
        protected ItemChangeEventArgs __CheckChildFactorQty(ItemChangeEventArgs args)
        {
            // Throws on an invalid quantity before anything is derived from it.
            __CheckQty();
            //生产订单和用户没有手工修改需求的情况下需求=数量需求同步数量
            if(MoClass == EnumMoClass.Remanufacture || (MoClass == EnumMoClass.OutsizeMo && MrpQty == 0))
                _SetPropertyValue("MrpQty", QtyInfo.Qty);
            //辅数量的控制，在数量变化时如果是无固定换算率的并且按换算率的 则需求=辅助数量*换算率
            if (BASBEValidater.IsValidInventory(Inventory) == true)
            {
                // Only NoFixedAveRate inventory using TransRate recomputes DailyQty from
                // AuxDailyQty here. Other group types keep DailyQty.
                if ((Inventory.GroupType == (int)EnumInvGroupType.NoFixedAveRate && __mp.ChgBenchmark == EnumChgBenchmark.TransRate))
                {
                    decimal qty = 0;
                    if (__scale == int.MinValue)
                        __scale = Scale.Scale;

                    if (!QtyInfo.IsPropertyNull("ChangeRate") && !IsPropertyNull("AuxDailyQty"))
                    {
                        qty = DataConvertor.Round(AuxDailyQty * QtyInfo.ChangeRate, __scale);
                        _SetPropertyValue("DailyQty", qty);
                    }

                }
            }
            // Runs after DailyQty is refreshed, so OrgDays = Qty / DailyQty uses the new daily
            // figure.
            __ComputeDayQty("Qty");
            // Start dates may have moved inside __ComputeDayQty, so the allocation demand dates
            // are refreshed afterwards.
            __UpdMoallcateDemdate();

            return null;
        }
        /// <summary>
        /// Runs when the auxiliary quantity changes. Which branch applies depends on the group type
        /// and ChgBenchmark.
        /// </summary>
        protected ItemChangeEventArgs __CheckChildFactorAuxQty(ItemChangeEventArgs args)
        {
            if (BASBEValidater.IsValidInventory(Inventory))
            {
                if (Inventory.GroupType == (int)EnumInvGroupType.FixedAveRate ||
                    (Inventory.GroupType == (int)EnumInvGroupType.NoFixedAveRate && __mp.ChgBenchmark == EnumChgBenchmark.TransRate))
                {
                    //辅数量的控制，在数量变化时如果是有固定换算率的或无固定换算率的并且按换算率的 则需求=辅助数量*换算率
                    __CheckQty();
                    //生产订单和用户没有手工修改需求的情况下需求=数量需求同步数量
                    if (MoClass == EnumMoClass.Remanufacture || (MoClass == EnumMoClass.OutsizeMo && MrpQty == 0))
                        _SetPropertyValue("MrpQty", QtyInfo.Qty);
                    // Re-derives OrgDays, Days and the dates from the quantity that follows the
                    // new auxiliary quantity.
                    __ComputeDayQty("Qty");
                }
                // With TransMeasureUnit, the main quantity is kept and AuxDailyQty follows
                // DailyQty / ChangeRate, as in __CheckChildFactorChangeRate.
                if (Inventory.GroupType == (int)EnumInvGroupType.NoFixedAveRate && __mp.ChgBenchmark == EnumChgBenchmark.TransMeasureUnit)
                {
                    //无固定换算率的按计量换算维护需求
                    decimal auxDailyQty = 0;
                    if (QtyInfo.IsPropertyNull("ChangeRate"))
                    {
                        this.SetPropertyNull("AuxDailyQty");
                    }
                    else
                    {
                        if (QtyInfo.ChangeRate != 0)
                        {
                            if (__auxscale == int.MinValue)
                                __auxscale = AuxScale.Scale;
                            auxDailyQty = DataConvertor.Round(DailyQty / QtyInfo.ChangeRate, __auxscale);

                        }
                        _SetPropertyValue("AuxDailyQty", auxDailyQty);
                    }
                }
            }
            // Called whatever the group type, even when the inventory is not valid.
            __UpdMoallcateDemdate();
            return null;
        }
        #endregion
        /// <summary>
        /// Handles edits to OrgDays. It sets Days, recomputes the quantities, and moves the
        /// earliest dates back from the latest dates.
        /// </summary>
        private ItemChangeEventArgs __CheckPropertyOrgDays(object oldVal, object newVal)
        {
            // Negative values throw, but zero is accepted. Zero makes Days 0, so the date shift
            // below is skipped.
            if (OrgDays < 0)
            {
                throw new UFBusinessException(CResource.CreateResource("U8.BAS.1019904"));
            }
            // Days is the ceiling of OrgDays. For example, 2.1 gives 3 and 3.0 gives 3.
            _SetPropertyValue("Days", Math.Ceiling((double)OrgDays));
            // Recomputes Qty as DailyQty * OrgDays with the new day count.
            this.__ComputeDayQty("Days");
            if (!this.IsPropertyNull("Days"))
            {
                if (Days > 0)
                {
                    // The "LUSD" and "LUCD" cases of __ComputDate set FUSD and FUCD to Days
                    // working days before LUSD and LUCD.
                    this.__ComputDate("LUSD");
                    this.__ComputDate("LUCD");
                }
                __UpdMoallcateDemdate();
            }

            return null;
        }
        /// <summary>
        /// 更改日产量属性
        /// </summary>
        private ItemChangeEventArgs __CheckPropertyDailyQty(object oldVal, object newVal)
        {
            // Zero and negative values throw. The AuxDailyQty handler allows zero.
            if (DailyQty <= 0)
            {
                throw new UFBusinessException(CResource.CreateResource("U8.BAS.1019935"));
            }
            if (BASBEValidater.IsValidInventory(Inventory) == true)
            {
                // && binds tighter than ||, so the TransMeasureUnit test applies only to
                // NoFixedAveRate inventory. A null or zero AuxDailyQty, or FixedAveRate, enters
                // the branch whatever the benchmark.
                if (IsPropertyNull("AuxDailyQty") || AuxDailyQty == 0
                    || Inventory.GroupType == (int)EnumInvGroupType.FixedAveRate
                    || Inventory.GroupType == (int)EnumInvGroupType.NoFixedAveRate
                    && __mp.ChgBenchmark == EnumChgBenchmark.TransMeasureUnit
                   )//固定换算率、无固定换算率的按计量换算或没有辅数量的维护辅数量
                {
                    decimal qty = 0;
                    if (QtyInfo.IsPropertyNull("ChangeRate"))
                    {
                        this.SetPropertyNull("AuxDailyQty");
                    }
                    else
                    {
                        if (QtyInfo.ChangeRate != 0)
                        {
                            if (__auxscale == int.MinValue)
                                __auxscale = AuxScale.Scale;
                            // The same division as in the change rate handler. For example, 120 /
                            // 12 gives 10 at aux scale.
                            qty = DataConvertor.Round(DailyQty / QtyInfo.ChangeRate, __auxscale);

                        }
                        _SetPropertyValue("AuxDailyQty", qty);
                    }
                }
                // For NoFixedAveRate with TransRate, AuxDailyQty is kept and the rate is
                // re-derived instead.
                if (Inventory.GroupType == (int)EnumInvGroupType.NoFixedAveRate
                    && __mp.ChgBenchmark == EnumChgBenchmark.TransRate
                    )//无固定换算率的按换算率
                {
                    decimal ratevalue = 0;
                    if (IsPropertyNull("AuxDailyQty"))
                    {
                        QtyInfo.SetPropertyNull("changerate");
                    }
                    else
                    {
                        if (AuxDailyQty != 0)
                        {
                            // DailyQty 120 with AuxDailyQty 8 gives a rate of 15, rounded to
                            // ChangeRateScale. An AuxDailyQty of 0 makes the rate 0.
                            ratevalue = DataConvertor.Round((DailyQty / AuxDailyQty), ChangeRateScale.Scale);
                        }
                        QtyInfo.SetChangeRate(ratevalue);
                    }
                }
            }
            // Runs after any auxiliary update, so Qty and AuxQty come from the final daily
            // figures.
            this.__ComputeDayQty("DailyQty");
            return null;
        }

        /// <summary>
        /// 更改辅助日产量属性
        /// </summary>
        private ItemChangeEventArgs __CheckPropertyAuxDailyQty(object oldVal, object newVal)
        {
            // Unlike DailyQty, zero is allowed here. Only negative values throw.
            if (AuxDailyQty < 0)
            {
                throw new UFBusinessException(CResource.CreateResource("U8.BAS.1019936"));
            }
            if (BASBEValidater.IsValidInventory(Inventory) == true)
            {
                // A missing or zero DailyQty is always rebuilt from the auxiliary side, whatever
                // the group type.
                if (IsPropertyNull("DailyQty") || DailyQty == 0
                    || Inventory.GroupType == (int)EnumInvGroupType.FixedAveRate
                    || (Inventory.GroupType == (int)EnumInvGroupType.NoFixedAveRate
                         && __mp.ChgBenchmark == EnumChgBenchmark.TransRate)
                  )//固定换算率、无固定换算率的按换算率的维护需求
                {
                    decimal qty = 0;
                    if (__scale == int.MinValue)
                        __scale = Scale.Scale;

                    if (!QtyInfo.IsPropertyNull("ChangeRate") && !IsPropertyNull("AuxDailyQty"))
                    {
                        // For example, AuxDailyQty 10 times ChangeRate 12 gives DailyQty 120.
                        qty = DataConvertor.Round(AuxDailyQty * QtyInfo.ChangeRate, __scale);
                        _SetPropertyValue("DailyQty", qty);
                    }

                }
                // For NoFixedAveRate with TransMeasureUnit, DailyQty is kept and the rate becomes
                // DailyQty / AuxDailyQty.
                if (Inventory.GroupType == (int)EnumInvGroupType.NoFixedAveRate
                   && __mp.ChgBenchmark == EnumChgBenchmark.TransMeasureUnit
                    )//无固定换算率的按计量
                {
                    decimal ratevalue = 0;
                    if (IsPropertyNull("AuxDailyQty"))
                    {
                        QtyInfo.SetPropertyNull("changerate");
                    }
                    else
                    {
                        if (AuxDailyQty != 0)
                        {
                            ratevalue = DataConvertor.Round((DailyQty / AuxDailyQty), ChangeRateScale.Scale);
                        }
                        QtyInfo.SetChangeRate(ratevalue);
                    }

                }
                // Here the quantity recompute runs only when the inventory is valid. The DailyQty
                // handler runs it regardless.
                __ComputeDayQty("DailyQty");
            }
            return null;
        }
        #region 方法

        protected override ItemChangeEventArgs __CheckPropertyInvCode(object oldVal, object newVal)
        {
            // The base inventory check runs first, then the checks that apply to this order type.
            base.__CheckPropertyInvCode(oldVal, newVal);
            __CheckInvCode();
            return null;
        }
        /// <summary>
        /// Validates an allocation's demand window. The start must not be after the end, and the
        /// window must contain at least one calendar day.
        /// </summary>
        protected ItemChangeEventArgs __CheckChildFactorEffDate(ItemChangeEventArgs args)
        {
            // The allocation under edit is passed in NewData["MoallocateObject"].
            Moallocate moalobj = (Moallocate)args.NewData["MoallocateObject"];
            if (moalobj.StartDemDate > moalobj.EndDemDate)
            {
                throw new CheckException(-1013039, this,
                     CResource.CreateResource("U8.MOM.1013039", moalobj.StartDemDate, moalobj.EndDemDate));
            }
            // Starts from the "SYSTEM" calendar and switches to the production line's calendar
            // when Proline is valid. This is a different source from the PartProLineDId lookup
            // used by the date routines.
            int calid = BASExecutor.BFCalendar_GetCalendarIdByCode("SYSTEM", this);
            if (BASBEValidater.IsValidProLine(Proline))
            {
                calid = Proline.CalendarId;
            }
            // A count of 0 or less, for example a window with no working days, throws -1013164.
            int qty = BASExecutor.BFCalendar_GetCalDaysByDate(calid, moalobj.StartDemDate, moalobj.EndDemDate, this);
            if (qty <= 0)
            {
                throw new CheckException(-1013164,
                    this, CResource.CreateResource("U8.MOM.1013164"));
            }
            return null;
        }
        /// <summary>
        /// 检查存货
        /// </summary>
        private void __CheckInvCode()
        {
            // An empty inventory code is not an error here. The check is simply skipped.
            if (IsPropertyNull("InvCode"))
            {
                return;
            }
            // The inventory must be allowed on production orders (BeMOrder), or -1013088 is thrown
            // with the code.
            if (Inventory.PartOption.BeMOrder != true)
            {
                throw new CheckException(-1013088,
                                    this, CResource.CreateResource("U8.MOM.1013088",
                                                                   InvCode));
            }
            // The inventory must also carry the IsReM attribute, or -1013027 is thrown.
            if (Inventory.InvAttr.IsReM == false)
            {
                throw new CheckException(-1013027, this,
                                    CResource.CreateResource("U8.MOM.1013027", InvCode));
            }
            // Writes back the code as stored on the inventory reference, so the entered value is
            // replaced by it.
            _SetPropertyValue("InvCode", Inventory.InvCode);
        }
        /// <summary>
        /// Moves one date of a pair by Days working days according to colName, then recomputes
        /// LeadTime from FUSD and FUCD.
        /// </summary>
        private void __ComputDate(string colName)
        {
            int calendarid = 0;
            if (!IsPropertyNull("PartProLineDId"))
            {
                calendarid = MOMExecutor.BFRemOrder_GetCalendarIdByPRLId(
                    PartProLineDId, this);
            }
            // A value below 1 means there is no line calendar, including when PartProLineDId is
            // null. The "SYSTEM" calendar is used instead.
            if (calendarid < 1)
            {
                calendarid = BASExecutor.BFCalendar_GetCalendarIdByCode("SYSTEM", this);
            }
            // If no calendar id is found at all, no date and no LeadTime is changed.
            if (calendarid > 0)
            {
                switch (colName)
                {
                    case "FUSD":
                        if (!IsPropertyNull("FUSD"))
                        {
                            // A start change pushes forward: LUSD is FUSD offset by +Days.
                            _SetPropertyValue("LUSD",
                                              BASExecutor.
                                                  BFCalendar_GetCalWorkDateByOffset(
                                                      calendarid, FUSD, Days, this));
                        }

                        break;
                    case "LUSD":
                        {
                            if (!IsPropertyNull("LUSD"))
                            {
                                DateTime date = BASExecutor.
                                      BFCalendar_GetCalWorkDateByOffset(
                                          calendarid, LUSD, Days * -1, this);
                                // The result is capped at LUSD, so the derived FUSD never falls
                                // after LUSD.
                                if (date > LUSD)
                                {
                                    date = LUSD;
                                }
                                // Shifting backward means an LUSD edit rewrites FUSD, and an FUCD
                                // edit rewrites LUCD.
                                _SetPropertyValue("FUSD", date);
                            }
                        }
                        break;
                    case "FUCD":
                        if (!IsPropertyNull("FUCD"))
                        {
                            _SetPropertyValue("LUCD",
                                              BASExecutor.
                                                  BFCalendar_GetCalWorkDateByOffset(
                                                      calendarid, FUCD, Days, this));
                        }
                        break;
                    case "LUCD":
                        {
                            if (!IsPropertyNull("LUCD"))
                            {
                                DateTime date = BASExecutor.
                                       BFCalendar_GetCalWorkDateByOffset(
                                           calendarid, LUCD, Days * -1, this);
                                if (date > LUCD)
                                {
                                    date = LUCD;
                                }
                                _SetPropertyValue("FUCD", date);
                            }
                        }
                        break;
                }
                if (!IsPropertyNull("FUSD") && !IsPropertyNull("FUCD"))
                {
                    // The day count minus one becomes LeadTime. For example, 5 gives 4, and 0
                    // stays 0.
                    int days = BASExecutor.BFCalendar_GetDaysByDate(FUSD, FUCD, this);
                    if (days > 0)
                    {
                        days--;
                    }
                    _SetPropertyValue("LeadTime", days);
                }
            }
        }
        /// <summary>
        /// 检查时间的数据有效性
        /// </summary>
        /// <param name="colName"></param>
        private void __CheckDate(string colName)
        {
            // Checks only the pair that contains the changed column. Equal start and completion
            // dates pass.
            if (colName == "FUSD" || colName == "FUCD")
            {
                if (!IsPropertyNull("FUSD") && !IsPropertyNull("FUCD"))
                {
                    if (FUSD > FUCD)
                    {
                        throw new CheckException(-1013015, this,
                            CResource.CreateResource("U8.MOM.1013015",
                            FUSD, FUCD));
                    }
                }
            }
            if (colName == "LUSD" || colName == "LUCD")
            {
                if (!IsPropertyNull("LUSD") && !IsPropertyNull("LUCD"))
                {
                    if (LUSD > LUCD)
                    {
                        // Reports both LUSD and LUCD in the message for the -1013016 check.
                        throw new CheckException(-1013016, this,
                            CResource.CreateResource("U8.MOM.1013016", LUSD, LUCD));
                    }
                }
            }
        }
        /// <summary>
        /// Two directions. "DailyQty" or "Days" builds Qty from the daily rate. "Qty" builds
        /// OrgDays and Days, or DailyQty, from Qty.
        /// </summary>
        private void __ComputeDayQty(string colName)
        {
            if (colName == "DailyQty" || colName == "Days")
            {
                //生产数量计算
                if (!IsPropertyNull("DailyQty") && !IsPropertyNull("OrgDays"))
                {
                    if (__scale == int.MinValue)
                        __scale = Scale.Scale;

                    // For example, DailyQty 25 times OrgDays 3.5 gives 87.5, rounded to the main
                    // scale.
                    QtyInfo.SetQty(DataConvertor.Round(DailyQty * OrgDays, __scale));

                    //存在辅数量计算辅数量
                    if (!IsPropertyNull("AuxDailyQty"))
                    {
                        // Rounded with the main __scale. When a nonzero rate exists, the later Qty
                        // / ChangeRate step overwrites this value.
                        QtyInfo.SetAuxQty(DataConvertor.Round(AuxDailyQty * OrgDays, __scale));
                    }
                    else
                    {
                        QtyInfo.SetPropertyNull("AuxQty");
                    }
                    //验证数量 
                    __CheckQty();
                    //生产订单和委外订单 需求=数量
                    if (MoClass == EnumMoClass.Remanufacture || (MoClass == EnumMoClass.OutsizeMo && MrpQty == 0))
                        _SetProperty("MrpQty", QtyInfo.Qty);
                    //换算率不为0 --主计量不为零,辅数量不为零,换算率不为零
                    if (!QtyInfo.IsPropertyNull("Qty") && !QtyInfo.IsPropertyNull("ChangeRate") && QtyInfo.ChangeRate != 0)
                    {
                        if (__auxscale == int.MinValue)
                            __auxscale = AuxScale.Scale;
                        // Recomputes AuxQty from Qty at the aux scale. For example, Qty 87.5 with
                        // rate 2.5 gives 35.
                        QtyInfo.AuxQty = DataConvertor.Round(QtyInfo.Qty / QtyInfo.ChangeRate, __auxscale);
                    }
                }
            }

            if (colName == "Qty")
            {
                if (!IsPropertyNull("Qty"))
                {
                    //存在日产量,且数量大于0
                    if (!IsPropertyNull("DailyQty") && QtyInfo.Qty > 0 && DailyQty > 0)
                    {
                        // A tiny amount is added before rounding to 6 places. For example, Qty 100
                        // with DailyQty 30 gives 3.3333334, which rounds to 3.333333.
                        _SetPropertyValue("OrgDays", DataConvertor.Round(Convert.ToDecimal(QtyInfo.Qty / DailyQty) + Convert.ToDecimal(0.0000001), 6));
                        // Days is the ceiling, so 3.333333 gives 4.
                        _SetPropertyValue("Days", DataConvertor.ToInt32(Math.Ceiling((double)OrgDays)));

                    }
                    // Without a daily rate, DailyQty is derived from OrgDays. For example, Qty 90
                    // over 4 days gives 22.5, with no rounding.
                    if (IsPropertyNull("DailyQty") || DailyQty == 0)//不存在日产量或日产量等于0
                    {
                        if (!IsPropertyNull("OrgDays") && OrgDays > 0)//存在实际天数且实际天数大于0
                        {

                            _SetPropertyValue("DailyQty", QtyInfo.Qty / OrgDays);
                            if (QtyInfo.IsPropertyNull("ChangeRate"))
                            {
                                this.SetPropertyNull("AuxDailyQty");
                            }
                            else if (QtyInfo.ChangeRate != 0)
                            {
                                if (__auxscale == int.MinValue)
                                    __auxscale = AuxScale.Scale;
                                // Uses the DailyQty just written. A rate of 0 leaves AuxDailyQty
                                // unchanged.
                                _SetPropertyValue("AuxDailyQty", DataConvertor.Round(DailyQty / QtyInfo.ChangeRate, __auxscale));
                            }
                        }
                    }
                    // When Days is positive, FUSD and FUCD are moved back from LUSD and LUCD by
                    // the new Days.
                    if (!IsPropertyNull("Days") && Days > 0)
                    {
                        __ComputDate("LUSD");
                        __ComputDate("LUCD");
                    }
                }
            }
        }

        /// <summary>
        /// 数据完整性检查
        /// </summary>
        private void __CheckDataIntegrity()
        {
        }
        /// <summary>
        /// 更新计划产量生成天数
        /// </summary>
        private void __UpdMoallcateDemdate()
        {
            // Uses only the line calendar, with no "SYSTEM" fallback. Without a positive
            // PartProLineDId, allocations are left as they are.
            int calendarid = 0;
            if (!IsPropertyNull("PartProLineDId") && PartProLineDId > 0)
            {
                calendarid = MOMExecutor.BFRemOrder_GetCalendarIdByPRLId(
                    PartProLineDId, this);
            }
            if (!IsPropertyNull("FUSD") && !IsPropertyNull("LUSD") &&
                calendarid > 0)
            {
                // Passes the calendar and both start dates to the allocation collection.
                MoAllocates.UpdEndDemDate(calendarid, FUSD, LUSD);
            }

        }

        /// <summary>
        /// 设置物料需求计划ID
        /// </summary>
        /// <param name="wcCode"></param>
        public void SetPartlineId(string wcCode)
        {
            // An empty wcCode or a null PartId clears all three line ids. A null wcCode passes
            // this test and only sets PartProlineId.
            if (!IsPropertyNull("PartId") && wcCode != "")
            {
                // A part with no production line id (0 or less) throws -1013005.
                int ppid = MOMExecutor.BFPartProline_GetPartLineIdByPartId(PartId, this);
                if (ppid > 0)
                {
                    _SetPropertyValue("PartProlineId", ppid);
                    if (wcCode != null)
                    {
                        // The work center code must resolve to an id of at least 1, or -1013005 is
                        // thrown.
                        int wcId = SFExecutor.BFWorkCenter_GetIdByCode(wcCode, this);
                        if (wcId < 1)
                        {
                            throw new CheckException(-1013005,
                                this, CResource.CreateResource("U8.MOM.1013005"));
                        }
                        _SetPropertyValue("WcId", wcId);
                        // The part must also have a line detail for this work center. Its id then
                        // selects the calendar used by the date routines.
                        int pplid = MOMExecutor.BFPartProline_GetPartLineDIdByWcCode(PartId, wcCode, this);
                        if (pplid < 1)
                        {
                            throw new CheckException(-1013005, this,
                                CResource.CreateResource("U8.MOM.1013005"));
                        }
                        _SetPropertyValue("PartProLineDId", pplid);
                    }
                }
                else
                {
                    throw new CheckException(-1013005, this,
                        CResource.CreateResource("U8.MOM.1013005"));
                }
            }
            else
            {
                this.SetPropertyNull("PartProlineId");
                this.SetPropertyNull("PartProLineDId");
                this.SetPropertyNull("WcId");
            }
        }
        /// <summary>
        ///  设置成品信息
        /// </summary>
        /// <param name="invCode"></param>
        public override void SetPartId(string invCode, string[] freeItem)
        {
            // Holds the previous PartId, or 0 when none was set, so a real change can be detected.
            int partId = 0;
            // Only entities whose Status is New or Transacting are updated. Otherwise the call
            // does nothing.
            if (Status == EnumStatus.New || Status == EnumStatus.Transacting)
            {
                // An empty code clears PartId and ends the call, without the BOM checks.
                if (invCode.Length == 0)
                {
                    this.SetPropertyNull("PartId");
                    return;
                }
                // Validates the code and free items before the part reference lookup.
                BRReferenceBEChecker.PartCheck(invCode, freeItem);
                if (!this.IsPropertyNull("PartId"))
                {
                    partId = this.PartId;
                }
                _SetProperty("PartId", SelsaRo.U8.BAS.BE.PartRef.Instance.GetPartRefItem(invCode, freeItem).PartId);
                // Only a changed part resets the versions. For example, a change from 0 to a new
                // id resets them, while the same id keeps them.
                if (partId != this.PartId)
                {
                    if (this.QtyInfo != null)
                    {
                        // Copies the new part's inventory group type into QtyInfo, which the unit
                        // conversion handlers test.
                        QtyInfo.GroupType = Part.Inventory.GroupType;
                    }
                    // The versions are zeroed so that the FUSD lookup below fills them in again.
                    _SetPropertyValue("BomId", 0);
                    _SetPropertyValue("RoutingId", 0);
                    //根据物料获取BOM 
                    int[] bomids = BOMExecutor.BFBom_GetBomIdsByPartId(PartId, EnumBOMCatalogType.RemBOM, this);
                    // The part must have at least one RemBOM, or -1011073 is thrown.
                    if (bomids.Length < 1)
                    {
                        throw new CheckException(-1011073, this,
                            CResource.CreateResource("U8.BOM.1011073"));
                    }
                    // Then at least one RemBOM must match __status, or -1013089 is thrown.
                    bomids = BOMExecutor.BFBom_GetBomIdsByPartIdStatus(PartId, __status, EnumBOMCatalogType.RemBOM, this);
                    if (bomids.Length < 1)
                    {
                        throw new CheckException(-1013089, this,
                            CResource.CreateResource("U8.MOM.1013089"));
                    }

                    // The date-based version lookups run only when a start date already exists, as
                    // in __CheckFactorDate.
                    if (!this.IsPropertyNull("FUSD"))
                    {
                        if (this.IsPropertyNull("BomId") || BomId == 0)
                        {
                            if (MParameters.Instance.Options.MoUseBomOPStatus)
                            {
                                int bomid = BOMExecutor.BFStandardBom_GetIdByParentDate(PartId, this.FUSD, this);
                                if (bomid > 0)
                                {
                                    _SetPropertyValue("BomId", bomid);
                                }
                            }
                        }
                        //修改物料重新获取工艺路线版本
                        if (this.IsPropertyNull("RoutingId") || RoutingId == 0)
                        {
                            if (MParameters.Instance.Options.MoUseProutingOPStatus)
                            {
                                int ppid = SFExecutor.BFStdPRouting_GetIdByDate(PartId, FUSD, this);
                                if (ppid > 0)
                                {
                                    _SetPropertyValue("RoutingId", ppid);
                                }
                            }
                        }

                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// Public entry that recomputes Qty and AuxQty from DailyQty and OrgDays.
        /// </summary>
        public void ComputeQty()
        {
            this.__ComputeDayQty("DailyQty");
        }

        /// <summary>
        /// 处理日历关系日期
        /// </summary>
        /// <param name="changedProperty"></param>
        private void __ProcessReleationDate(string changedProperty)
        {
            // Lead time comes from the inventory, so without an inventory no date is filled.
            if (IsPropertyNull("InvCode") || Inventory == null)
            {
               return ;
            }
            int calendarid = 0;
            if (!IsPropertyNull("PartProLineDId"))
            {
                calendarid = MOMExecutor.BFRemOrder_GetCalendarIdByPRLId(
                 PartProLineDId, this);
            }
            if (calendarid < 1)
            {
                calendarid = BASExecutor.BFCalendar_GetCalendarIdByCode("SYSTEM", this);
            }
            // Fills only the dates that are still null, leaving existing dates as they are.
            if (calendarid > 0)
            {
                switch (changedProperty)
                {
                    case "FUSD":
                        //预投产日期
                        if (!IsPropertyNull("FUSD") && IsPropertyNull("FUCD"))
                        {
                            // Inventory.LeadTime + 1 working days after FUSD. For example, a
                            // LeadTime of 2 gives an offset of 3.
                            _SetPropertyValue("FUCD",
                                          BASExecutor.
                                              BFCalendar_GetCalWorkDateByOffset(
                                                  calendarid, FUSD, Inventory.LeadTime + 1, this));
                        }
                        //预投产日期
                        if (!IsPropertyNull("FUCD") && IsPropertyNull("LUCD") && !IsPropertyNull("Days") && Days > 0)
                        {
                            // LUCD follows FUCD by Days working days, but only when Days is
                            // positive.
                            _SetPropertyValue("LUCD",
                                          BASExecutor.
                                              BFCalendar_GetCalWorkDateByOffset(
                                                  calendarid, FUCD, Days, this));
                        }
                        break;
                    case "LUSD":
                        //二级计划投产日期
                        if (!IsPropertyNull("LUSD") && IsPropertyNull("LUCD"))
                        {
                            _SetPropertyValue("LUCD",
                                          BASExecutor.
                                              BFCalendar_GetCalWorkDateByOffset(
                                                  calendarid, LUSD, Inventory.LeadTime + 1, this));
                        }
                        // Backward from LUCD by Days, capped at LUCD so FUCD never lands after it.
                        if (!IsPropertyNull("LUCD") && IsPropertyNull("FUCD") && !IsPropertyNull("Days") && Days > 0)
                        {
                            DateTime newtime = BASExecutor.
                                     BFCalendar_GetCalWorkDateByOffset(
                                         calendarid, LUCD, Days * -1, this);
                            if (newtime > LUCD)
                            {
                                newtime = LUCD;
                            }
                            _SetPropertyValue("FUCD", newtime);
                        }
                        break;
                    case "FUCD":
                        {
                            //预完工日期
                            if (!IsPropertyNull("FUCD") && IsPropertyNull("FUSD"))
                            {
                                // Backward from FUCD by LeadTime + 1, capped at FUCD.
                                DateTime newtime = BASExecutor.
                                       BFCalendar_GetCalWorkDateByOffset(
                                           calendarid, FUCD, (Inventory.LeadTime + 1) * -1, this);
                                if (newtime > FUCD)
                                {
                                    newtime = FUCD;
                                }
                                _SetPropertyValue("FUSD", newtime);
                            }
                            if (!IsPropertyNull("FUSD") && IsPropertyNull("LUSD") && !IsPropertyNull("Days") && Days > 0)
                            {
                                _SetPropertyValue("LUSD",
                                              BASExecutor.
                                                  BFCalendar_GetCalWorkDateByOffset(
                                                      calendarid, FUSD, Days, this));
                            }
                        }
                        break;
                    case "LUCD":
                        {
                            //二级计划完工日期
                            if (!IsPropertyNull("LUCD") && IsPropertyNull("LUSD"))
                            {
                                DateTime newtime = BASExecutor.
                                       BFCalendar_GetCalWorkDateByOffset(
                                           calendarid, LUCD, (Inventory.LeadTime + 1) * -1, this);
                                if (newtime > LUCD)
                                {
                                    newtime = LUCD;
                                }
                                _SetPropertyValue("LUSD", newtime);

                            }
                            // Backward from LUSD by Days, capped at LUSD.
                            if (!IsPropertyNull("LUSD") && IsPropertyNull("FUSD") && !IsPropertyNull("Days") && Days > 0)
                            {
                                DateTime newtime = BASExecutor.
                                       BFCalendar_GetCalWorkDateByOffset(
                                           calendarid, LUSD, Days * -1, this);
                                if (newtime > LUSD)
                                {
                                    newtime = LUSD;
                                }
                                _SetPropertyValue("FUSD", newtime);
                            }
                        }
                        break;

                }
                //根据预投产日期和预完工日期重新计算提前期
                if (!IsPropertyNull("FUSD") && !IsPropertyNull("FUCD"))
                {
                    // Recomputed after every case, with the same minus-one rule as in
                    // __ComputDate.
                    int days = BASExecutor.BFCalendar_GetDaysByDate(FUSD, FUCD, this);
                    if (days > 0)
                    {
                        days--;
                    }
                    _SetPropertyValue("LeadTime", days);
                }
            }
        }

        /// <summary>
        /// Runs the integrity check and the inventory rule check, so BeMOrder and IsReM are also
        /// enforced at coherence time.
        /// </summary>
        protected override void _CheckCoherence()
        {
            __CheckDataIntegrity();
            __CheckInvCode();
        }
        #endregion
    }

}

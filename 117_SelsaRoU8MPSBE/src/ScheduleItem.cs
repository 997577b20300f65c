/*
 * Wraps one row of a schedule dataset as a read-only demand or supply line of a plan run, and
 * works out a schedule status for that line. Most getters read the typed row directly. Nullable
 * columns fall back to the owning Schedule's MinSystemDate, to zero or to an empty string instead
 * of throwing. The status rules compare the row's dates with the Schedule's SystemDate, which is
 * reached through the item's owner's owner and cached on first use. ScheduleItemCollection and
 * ScheduleItemEnumerator expose the rows as typed ScheduleItem objects by index, by Guid and
 * through foreach.
 */
using System;
using System.Collections.Generic;
using System.Data;
using SelsaRo.U8.Framework.BE;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.WELNOREN.BE;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;
using SelsaRo.U8.WELNOREN;

namespace SelsaRo.U8.MPS.BE
{
    /******************************************************************
     * 功能说明：生产计划-需求计划运算明细实体类
     ******************************************************************/
    public  class ScheduleItem : BEArchiveItem
    {
        /// <summary>
        /// Caches the Schedule two ownership levels up. _BussOwner fills it on first use, so the
        /// cast is done once.
        /// </summary>
        private Schedule _Owner;

        /// <summary>
        /// Typed view of the same row handed to the base class. It hides the base field so the
        /// getters can use the generated column properties.
        /// </summary>
        private new ScheduleDs.ScheduleRow __dataSource;
        /// <summary>
        /// 工厂日历父节点 运算明细汇总表
        /// </summary>
        private Schedule _BussOwner
        {
            get
            {
                // The item's direct Owner is its container, and the Schedule is that container's
                // Owner. The cast throws InvalidCastException if the grandparent is any other
                // type.
                if (_Owner == null) _Owner = (Schedule)Owner.Owner;
                return _Owner;
            }
        }

        /// <summary>
        /// Public cache read by Part. Part reloads whenever this cached item is invalid or its
        /// PartId differs from the row's, so a stale value here is replaced on the next read.
        /// </summary>
        public PartRefItem _Part;

        public ScheduleItem(ScheduleDs.ScheduleRow data)
            : base(data)
        {
            __dataSource = data;
        }

        /// <summary>
        /// 当前工厂日历最小日期
        /// </summary>
        private DateTime MinSystemDate
        {
            get { return _BussOwner.MinSystemDate; }
        }

        /// <summary>
        /// 当前工厂日历系统日期
        /// </summary>
        private DateTime SystemDate
        {
            get { return _BussOwner.SystemDate; }
        }

        /// <summary>
        /// 标识 内部标识，系统根据关联的数据生成。
        /// </summary>
        public int SchId
        {
            get { return __dataSource.SchId; }
        }


        /// <summary>
        ///  计划类型 其值为：0－MRP计划，1－MPS计划。如果为MRP计划，则需求日期严格按照计算需求量得到的日期来显示，如果为MPS计划，则需求日期可以更改并推迟。
        /// </summary>
        public EnumPlanType MpsFlag
        {
            get { return (EnumPlanType)__dataSource.MpsFlag; }
        }

        public PartRefItem Part
        {
            get
            {
                // Reloads from the part reference cache when the cached item is invalid or belongs
                // to another part. For example, after the row's PartId changes from 12 to 15, the
                // cached entry for 12 is replaced.
                if (!BASBEValidater.IsValidPart(_Part) || _Part.PartId != PartId)
                {
                    _Part = PartRef.Instance[PartId];
                }
                return _Part;
            }
        }


        /// <summary>
        ///物料内部标识 参照存货信息表。
        /// </summary>
        public int PartId
        {
            get { return __dataSource.PartId; }
        }

        /// <summary>
        /// 需求日期 在MRP计划中，需求日期就是计算出的需求日期；在MPS计划中，需求日期是与销售订单中计划交货日期计算而来，
        ///根据主生产计划中的需求时栅算法，可适当推迟。
        /// </summary>
        public DateTime DemDate
        {
            get
            {
                // A null demand date becomes MinSystemDate, so Status compares it as that date
                // instead of failing.
                if (!IsPropertyNull("DemDate")) return __dataSource.DemDate;

                return MinSystemDate;
            }
        }

        /// <summary>
        /// 需求类型
        /// </summary>
        public EnumDemType DemType
        {
            get { return (EnumDemType)__dataSource.DemType; }
        }

        public Boolean IsSupply
        {
            get
            {
                // Each demand type handled by Status returns true here, and any other value
                // returns false.
                switch (DemType)
                {
                    case EnumDemType.Order:
                    case EnumDemType.Out:
                    case EnumDemType.Po:
                    case EnumDemType.Ppi:
                    case EnumDemType.Part:
                    case EnumDemType.ForeCastDoc:
                    case EnumDemType.ForeCast:
                    case EnumDemType.PpDoc:
                    case EnumDemType.Mps:
                        return true;
                    default: return false;
                }
            }
        }


        /// <summary>
        /// 销售订单类型 其值0－－备货订单，1－－客户订单，该销售订单类型是销售订单跟踪供应链时需要使用。
        /// </summary>
        public EnumSoType SoType
        {
            get { return (EnumSoType)__dataSource.SoType; }
        }
        /// <summary>
        /// 销售订单子表标识 如果需求类型＝1，起表示销售订单子表标识，其他为空。
        /// </summary>
        public String SoDId
        {
            get { return __dataSource.SoDId; }
        }

        /// <summary>
        /// 销售订单参照
        /// </summary>
        public SalesOrderRefItem SaleOrder
        {
            get
            {
                // Only customer orders link to a sales order; every other SoType returns null.
                // Convert.ToInt32 turns a null SoDId into 0 and throws FormatException on
                // non-numeric text.
                if (SoType != EnumSoType.Customer) return null;
                return SalesOrderRef.Instance[SoType, Convert.ToInt32(SoDId)];
            }
        }

        /// <summary>
        /// 需求来源行标识.需求来源为计划行时有值。来源为需求单据时，该字段按设计应该更名为需求单据子表标识，但是本次版本就不做变更。
        ///        取主生产计划时，使用该ID进行计划单的保存。
        /// </summary>
        public int RefDocDId
        {
            get
            {
                // Null becomes 0, so callers can't tell a missing source row from id 0.
                if (!IsPropertyNull("RefDocDId")) return __dataSource.RefDocDId;
                return 0;
            }
        }

        /// <summary>
        /// 审核日期 来源为需求单据时，该字段为空。
        /// </summary>
        public DateTime AuditDate
        {
            get
            {
                if (!IsPropertyNull("AuditDate")) return __dataSource.AuditDate;
                return MinSystemDate;
            }
        }

        /// <summary>
        /// end_date 供应类的，为实际到货日期，由于单据综合了多行的数量，因此该字段只使用telivery_date
        ///需求类的，为最佳时间。来自malloc->>ex:m3 ，备料单不用考虑
        /// </summary>
        public DateTime EndDate
        {
            get
            {
                if (!IsPropertyNull("EndDate")) return __dataSource.EndDate;
                return MinSystemDate;
            }
        }

        /// <summary>
        /// 封闭数量和模拟计划数量 需求类单据，表示模拟计划或MRP计划产生的需求量；
        ///若为供应类单据，在work bench中，当为主生产计划时，表示来页上任务后，系统先将计划单直接锁定的量；在主生产计划的重订计划计划的时候，已加工或者已采购的数量
        ///为了实现互相调用，计划单中，doc_qty等于模拟计划数量
        /// </summary>
        public Decimal DocQty
        {
            get { return __dataSource.DocQty; }
        }

        /// <summary>
        /// 余量: bal_qty＝doc_qty->>m3	未完业务的数量
        /// </summary>
        public Decimal BalQty
        {
            get { return __dataSource.BalQty; }
        }

        /// <summary>
        /// 分配数量/在途量 IRp_ioflag　=　1 rsc_qty　＝　封闭在途量，　
        ///IRp_ioflag = -1	需求单据时，表示分配后不足的量
        /// </summary>
        public Decimal RscQty
        {
            // A row with IsRem set reports no allocated quantity. This also makes DocQty + RscQty
            // equal to DocQty in Status.
            get { return IsRem ? 0 : __dataSource.RscQty; }
        }

        private Boolean IsRem
        {
            // Reads the column by name rather than through a typed property, and null counts as
            // false. Convert.ToBoolean accepts bool or numeric storage, so 1 gives true.
            get { return !__dataSource.IsNull("IsRem") && System.Convert.ToBoolean(__dataSource["IsRem"]); }
        }
        private Boolean IsMom
        {
            get { return !__dataSource.IsNull("IsMom") && System.Convert.ToBoolean(__dataSource["IsMom"]); }
        }
        /// <summary>
        /// 分配日期/到货日期: 到货日期
        /// rsc_date　=　max（材料需求开工日，　采购订单预计到货日）
        /// </summary>
        public DateTime RscDate
        {
            // IsRem rows and null dates both give MinSystemDate. The non-MPS chain in Status tests
            // for this value to pick NoKeepDoc.
            get { return IsRem || IsPropertyNull("RscDate") ? MinSystemDate : __dataSource.RscDate; }
        }

        /// <summary>
        /// 
        ///这两个日期字段，在实际计算中没用到过，但备用
        ///级次更新日期
        ///局部更新日期
        ///
        /// </summary>
        public DateTime LUCD
        {
            get
            {
                if (!IsPropertyNull("LUCD")) return __dataSource.LUCD;
                return MinSystemDate;
            }
        }

        /// <summary>
        /// 
        ///这两个日期字段，在实际计算中没用到过，但备用
        ///级次更新日期
        ///局部更新日期
        ///
        /// </summary>
        public DateTime LUSD
        {
            get
            {
                if (!IsPropertyNull("LUSD")) return __dataSource.LUSD;
                return MinSystemDate;
            }
        }

        /// <summary>
        /// RlsQty:需求单据时，表示需求日期大于等于需求开工日，工作中心无法满足的需求；
        ///供应类单据，继续执行的量 -- 供应类单据在计算时无该需求，需求类需求继续执行的量	rls_qty	例:rls_qty = di－min(di, wcCap)
        /// </summary>
        public Decimal RlsQty
        {
            get { return __dataSource.RlsQty; }
        }

        /// <summary>
        /// 需求日期内需求量. Net_qty = doc_qty - ...
        /// </summary>
        public Decimal NetQty
        {
            get { return __dataSource.NetQty; }
        }

        /// <summary>
        /// 计划参数
        /// </summary>
        public MpsParameterRefItem Parameter
        {
            // Looked up on each read from the parameter cache, keyed by plan type, so MRP and MPS
            // rows get different parameter sets.
            get { return MpsParameterRef.Instance[MpsFlag]; }
        }

        /// <summary>
        /// 需求单插单标识 true需求单插单 false需求单不插单
        /// </summary>
        public Boolean RushFlag
        {
            get { return __dataSource.RushFlag; }
        }

        /// <summary>
        /// 需求明细状态 由DemandStatus定义 
        /// </summary>
        public EnumScheduleStatus Status
        {
            get
            {
                // Zero is the result for IsRem rows, for MPS rows whose ReplaceRelFlag is 2, and
                // for demand types not listed below.
                EnumScheduleStatus Status = 0;
                switch (DemType)
                {
                    case EnumDemType.Mps:  //主生产计划
                        if (!IsRem && ReplaceRelFlag != 2)               //不保留删除 更该标识
                        {
                            // For MPS rows the audit date is checked first. Earlier than the
                            // system date gives Old, equal gives Ontime, and later goes on to the
                            // rush and quantity checks.
                            if (AuditDate < SystemDate) Status = EnumScheduleStatus.Old;
                            else if (AuditDate == SystemDate) Status = EnumScheduleStatus.Ontime;
                            else
                            {
                                // Rush is set first, but a zero DocQty + RscQty then overrides it
                                // with NoKeepDoc. A rush row with nothing kept therefore reports
                                // NoKeepDoc.
                                if (RushFlag && AuditDate > SystemDate && IsMom)
                                {
                                    Status = EnumScheduleStatus.Rush;                  //插单
                                }
                                if (DocQty + RscQty == 0)                    //未保留在途量	(doc_qty+rsc_qty == 0)
                                {
                                    Status = EnumScheduleStatus.NoKeepDoc;
                                }
                            }

                            // The demand date rules apply only when the audit date checks left the
                            // status unset. Example: audit date after the system date, no rush,
                            // DocQty 5, DemDate on the 10th, RscDate on the 12th and SystemDate on
                            // the 5th give CantKeeped, because the demand falls before the
                            // allocation.
                            if (Status == 0)
                            {
                                if (DemDate < SystemDate) Status = EnumScheduleStatus.Old;
                                else if (DemDate < RscDate) Status = EnumScheduleStatus.CantKeeped;
                                else if (DemDate == RscDate && RscQty != 0) Status = EnumScheduleStatus.Keeped;
                                else if (DemDate > RscDate && RscDate != MinSystemDate) Status = EnumScheduleStatus.NoKeeped;
                                else if (DocQty + RscQty == 0) Status = EnumScheduleStatus.NoKeepDoc;
                            }
                        }
                        break;
                    case EnumDemType.Order:   //销售订单需求
                    case EnumDemType.Po:  //采购需求
                    case EnumDemType.Ppi:  //资源需求计划
                    case EnumDemType.Part://存货或资源需求单据
                    case EnumDemType.Out:  //委外订单需求
                    case EnumDemType.ForeCastDoc:  //预测需求
                    case EnumDemType.ForeCast:  //时段预测需求
                    case EnumDemType.PpDoc:  //生产订单需求
                        // Non-MPS demands skip the audit date rules. The last branch tests RscDate
                        // against MinSystemDate instead of testing the quantities. Example:
                        // DemDate and RscDate both on the 20th, RscQty 0 and RscDate not
                        // MinSystemDate match no branch, so Status stays 0.
                        if (!IsRem)
                        {
                            if (DemDate < SystemDate) Status = EnumScheduleStatus.Old;
                            else if (DemDate < RscDate) Status = EnumScheduleStatus.CantKeeped;
                            else if (DemDate == RscDate && RscQty != 0) Status = EnumScheduleStatus.Keeped;
                            else if (DemDate > RscDate && RscDate != MinSystemDate) Status = EnumScheduleStatus.NoKeeped;
                            else if (RscDate == MinSystemDate) Status = EnumScheduleStatus.NoKeepDoc;
                        }
                        break;
                }
                return Status;
            }
        }

        public String SoCode
        {
            // These null-safe accessors return an empty string, 0 or false where the typed row
            // would throw on a null column.
            get { return IsPropertyNull("SoCode") ? String.Empty : __dataSource.SoCode; }
        }

        public Int32 SoSeq
        {
            get { return IsPropertyNull("SoSeq") ? 0 : __dataSource.SoSeq; }
        }

        public String RefDocCode
        {
            get { return IsPropertyNull("RefDocCode") ? String.Empty : __dataSource.RefDocCode; }
        }

        public Int32 RefDocSeq
        {
            get { return IsPropertyNull("RefDocSeq") ? 0 : __dataSource.RefDocSeq; }
        }

        public Byte ReplaceRelFlag
        {
            // Null reads as 0. Status skips MPS rows whose flag is 2.
            get { return IsPropertyNull("ReplaceRelFlag") ? (Byte)0 : __dataSource.ReplaceRelFlag; }
        }

        public Boolean ManualFlag
        {
            get { return !IsPropertyNull("ManualFlag") && __dataSource.ManualFlag; }
        }

        public Boolean ExternalFlag
        {
            get { return !IsPropertyNull("ExternalFlag") && __dataSource.ExternalFlag; }
        }

    }

    /// <summary>
    /// Typed wrapper over the framework row collection. Each accessor casts the framework item, so
    /// an item of any other type throws InvalidCastException.
    /// </summary>
    public class ScheduleItemCollection : BusinessRowCollection
    {
        public ScheduleItemCollection(Object name, DataView data, Object id)
            : base(name, data)
        {
        }

        public ScheduleItem this[Int32 index]
        {
            get { return (ScheduleItem)((IBusinessRowItemContainer)this)[index]; }
        }

        public ScheduleItem this[Guid id]
        {
            get { return (ScheduleItem)((IBusinessRowItemContainer)this)[id]; }
        }

        /// <summary>
        /// Inserts a new row at index through the framework container and returns it as a
        /// ScheduleItem.
        /// </summary>
        public ScheduleItem Insert(Int32 index)
        {
            return (ScheduleItem)((IBusinessRowItemContainer)this).Insert(index);
        }

        public override System.Collections.IEnumerator GetEnumerator()
        {
            // Returning the typed enumerator makes foreach yield ScheduleItem objects.
            return new ScheduleItemEnumerator(this);
        }
    }

    public class ScheduleItemEnumerator : BusinessRowCollectionEnumerator, System.Collections.IEnumerator
    {
        public ScheduleItemEnumerator(ScheduleItemCollection coll)
            : base(coll)
        {
        }

        public new ScheduleItem Current
        {
            get
            {
                // Uses the base enumerator's collection and current index fields through the typed
                // indexer.
                ScheduleItemCollection coll = (ScheduleItemCollection)_coll;
                return coll[_nIndex];
            }
        }

        #region IEnumerator 成员

        object System.Collections.IEnumerator.Current
        {
            // The non-generic IEnumerator.Current forwards to the typed Current, so both return
            // the same item.
            get { return this.Current; ; }
        }

        #endregion
    }

}

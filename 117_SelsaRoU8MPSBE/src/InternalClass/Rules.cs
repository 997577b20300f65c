/*
 * Each concrete rule keeps its inputs in settable properties and turns them into a pass/fail bool
 * in Verify. The abstract Rule exposes Verify only through its explicit IValid.IsValid
 * implementation. ValidationRule, IntegrityRule and BusinessRule add no members and serve only to
 * group rules. Most rules are comparisons, enum tables or bit tests; one walks sibling rows by
 * reflection, and the part and standard-BOM rules query external dispatchers with a context that
 * every Rule instance shares through a static field. Nothing is remembered between reads, so the
 * properties must be set before IsValid is read.
 */
using System;
using System.Collections.Generic;
using SelsaRo.U8.WELNOREN.Common;

namespace SelsaRo.U8.MPS.BE.InternalClass
{
    #region Rule
    /// <summary>
    /// 规则的顶级类。
    /// </summary>
    abstract class Rule : IValid
    {
        #region Property
        /// <summary>
        /// The field is static, so one context object serves every rule subclass and instance. The
        /// IContext getter creates it on first access and reuses it afterwards.
        /// </summary>
        private static SelsaRo.U8.Framework.BizBase.IContextContainer _IContext;
        protected SelsaRo.U8.Framework.BizBase.IContextContainer IContext
        {
            get
            {
                // Builds a ContextBE the first time any rule asks for a context. Every later
                // access returns that same object.
                if (_IContext == null)
                {
                    _IContext = new InternalClass.ContextBE();
                }
                return _IContext;
            }
        }
        #endregion

        #region Method

        #region Abstract
        /// <summary>
        /// 校验方法，供子类实现。
        /// </summary>
        /// <returns></returns>
        protected abstract bool Verify();
        #endregion

        #endregion

        #region IValid 成员

        /// <summary>
        /// 是否合法。
        /// </summary>
        bool IValid.IsValid
        {
            get
            {
                // Verify runs again on each read, so reads taken before and after a property
                // change can give different answers.
                return Verify();
            }
        }

        #endregion
    }
    #endregion

    #region ValidationRule
    /// <summary>
    /// Groups the rules that check the range or form of input values. It adds nothing to Rule.
    /// </summary>
    abstract class ValidationRule : Rule
    {
    }
    #endregion

    #region ReferenceItemValidationRule
    /// <summary>
    /// 引用型选项修改过的校验类。
    /// </summary>
    class ReferenceItemValidationRule : ValidationRule
    {
        #region Property
        SelsaRo.U8.BAS.BE.BASReferenceItem _RefItem;

        public SelsaRo.U8.BAS.BE.BASReferenceItem RefItem
        {
            get { return _RefItem; }
            set { _RefItem = value; }
        }

        #endregion

        #region Method
        /// <summary>
        /// 校验引用选项是否修改过。
        /// </summary>
        /// <returns></returns>
        protected override bool Verify()
        {
            // A missing item fails the check.
            if (_RefItem == null)
            {
                return false;
            }
            // An item whose owner is not a BASReferenceObject has nothing to be judged against, so
            // it passes.
            SelsaRo.U8.BAS.BE.BASReferenceObject refObject = _RefItem.Owner as SelsaRo.U8.BAS.BE.BASReferenceObject;
            if (refObject == null)
            {
                return true;
            }
            // The owner decides the outcome. The check passes whenever the owner does not report
            // the item as invalid.
            return !refObject.IsInvalidRefItem(_RefItem);
        }
        #endregion
    }
    #endregion

    #region StartEndDateCompareValidationRule
    /// <summary>
    /// 起始日期和终止日期大小校验类。
    /// </summary>
    class StartEndDateCompareValidationRule : ValidationRule
    {
        #region 属性
        DateTime _StartDate;
        /// <summary>
        /// 起始日期。
        /// </summary>
        public DateTime StartDate
        {
            get { return _StartDate; }
            set { _StartDate = value; }
        }

        DateTime _EndDate;
        /// <summary>
        /// 终止日期。
        /// </summary>
        public DateTime EndDate
        {
            get { return _EndDate; }
            set { _EndDate = value; }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 校验起始日期是否小于等于终止日期。
        /// </summary>
        /// <returns></returns>
        protected override bool Verify()
        {
            // The comparison is inclusive, so equal start and end dates pass.
            return _StartDate <= _EndDate;
        }
        #endregion
    }
    #endregion

    #region CanNotLessThanZeroValidationRule
    /// <summary>
    /// 不能小于0的校验类。
    /// </summary>
    class CanNotLessThanZeroValidationRule : ValidationRule
    {
        #region 属性
        /// <summary>
        /// Holds the boxed value. The branches below unbox it according to its exact runtime type.
        /// </summary>
        ValueType _ValueType;

        /// <summary>
        /// 需要校验的值。
        /// </summary>
        public ValueType Value
        {
            get { return _ValueType; }
            set { _ValueType = value; }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 校验是否小于0。
        /// </summary>
        /// <returns></returns>
        protected override bool Verify()
        {
            // A null value fails before any type test runs.
            if (_ValueType == null)
            {
                return false;
            }

            // Each branch matches only the exact boxed type, so a boxed short takes the short
            // branch rather than the int one. For example, a boxed int -1 gives false and a boxed
            // decimal 0 gives true.
            if (_ValueType is int)
            {
                return ((int)_ValueType) >= 0;
            }
            else if (_ValueType is double)
            {
                // For double, NaN fails because NaN >= 0 is false.
                return ((double)_ValueType) >= 0;
            }
            else if (_ValueType is float)
            {
                return ((float)_ValueType) >= 0;
            }
            else if (_ValueType is long)
            {
                return ((long)_ValueType) >= 0;
            }
            else if (_ValueType is decimal)
            {
                return ((decimal)_ValueType) >= 0;
            }
            else if (_ValueType is short)
            {
                return ((short)_ValueType) >= 0;
            }
            else if (_ValueType is byte)
            {
                // A byte cannot be negative, so this branch always returns true.
                return ((byte)_ValueType) >= 0;
            }
            else
            {
                // Value types outside the seven listed, such as uint, sbyte, ulong or an enum,
                // fail rather than pass.
                return false;
            }
        }
        #endregion
    }
    #endregion

    #region MustGreaterThanZeroValidationRule
    /// <summary>
    /// 必须大于0的校验类。
    /// </summary>
    class MustGreaterThanZeroValidationRule : ValidationRule
    {
        #region 属性
        ValueType _ValueType;

        /// <summary>
        /// 需要校验的值。
        /// </summary>
        public ValueType Value
        {
            get { return _ValueType; }
            set { _ValueType = value; }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 校验是否大于0。
        /// </summary>
        /// <returns></returns>
        protected override bool Verify()
        {
            // A null value fails here too, before any type test.
            if (_ValueType == null)
            {
                return false;
            }

            if (_ValueType is int)
            {
                // The comparison is strict, so 0 of any listed type fails. For example, int 1
                // passes and decimal 0.00 fails.
                return ((int)_ValueType) > 0;
            }
            else if (_ValueType is double)
            {
                return ((double)_ValueType) > 0;
            }
            else if (_ValueType is float)
            {
                return ((float)_ValueType) > 0;
            }
            else if (_ValueType is long)
            {
                return ((long)_ValueType) > 0;
            }
            else if (_ValueType is decimal)
            {
                return ((decimal)_ValueType) > 0;
            }
            else if (_ValueType is short)
            {
                return ((short)_ValueType) > 0;
            }
            else if (_ValueType is byte)
            {
                // For byte, every value except 0 passes.
                return ((byte)_ValueType) > 0;
            }
            else
            {
                // Unlisted value types fail, as in the non-negative rule.
                return false;
            }
        }
        #endregion
    }
    #endregion

    #region ForbitContainsRepeatValueRule
    /// <summary>
    /// 禁止包含重复的相关值的校验。
    /// </summary>
    class ForbitContainsRepeatValueRule : ValidationRule
    {
        #region 属性
        /// <summary>
        /// Holds the names of the public properties read by reflection from each row. The list must
        /// be non-null when Verify runs, because it is enumerated directly.
        /// </summary>
        List<string> _Names;
        /// <summary>
        /// 需要进行相关值校验的属性名列表。
        /// </summary>
        public List<string> PropetyNames
        {
            get { return _Names; }
            set { _Names = value; }
        }

        /// <summary>
        /// The row being checked. Its Owner supplies the sibling rows it is compared with.
        /// </summary>
        Framework.BE.BusinessRowItem _RowItem;
        /// <summary>
        /// 行记录项。
        /// </summary>
        public Framework.BE.BusinessRowItem RowItem
        {
            get { return _RowItem; }
            set { _RowItem = value; }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 校验是否出现重复的相关值。
        /// </summary>
        /// <returns></returns>
        protected override bool Verify()
        {
            // Properties are resolved on the current row's runtime type, and the same PropertyInfo
            // objects are then used to read every sibling.
            Type tp = _RowItem.GetType();

            // Snapshots the current row's value for each name once, so the sibling loop compares
            // against fixed values.
            Dictionary<string, object> dic = new Dictionary<string, object>();
            Dictionary<string, System.Reflection.PropertyInfo> dicProperties
                = new Dictionary<string, System.Reflection.PropertyInfo>();

            // Every name must be distinct, because Dictionary.Add throws ArgumentException on a
            // repeated key.
            foreach (string name in _Names)
            {
                System.Reflection.PropertyInfo propertyInfo = tp.GetProperty(name);
                if (propertyInfo == null)
                {
                    // A name the row type lacks makes the whole check pass at once, before any
                    // sibling is examined.
                    return true;
                }
                dicProperties.Add(name, propertyInfo);
                dic.Add(name, propertyInfo.GetValue(_RowItem, null));
            }

            // A row not held by a BusinessRowCollection has no siblings to clash with, so it
            // passes.
            SelsaRo.U8.Framework.BE.BusinessRowCollection oBusiRows = _RowItem.Owner as SelsaRo.U8.Framework.BE.BusinessRowCollection;
            if (oBusiRows == null)
            {
                return true;
            }

            SelsaRo.U8.Framework.BE.IBusinessRowItemContainer ibrirc = oBusiRows;

            // Walks every row of the owning collection by index through the container interface.
            for (int i = 0; i < ibrirc.Count; i++)
            {
                SelsaRo.U8.Framework.BE.BusinessRowItem bri = ibrirc[i];
                // Skips the current row itself, since it would always match its own values.
                if (bri != _RowItem)
                {
                    // Treats this sibling as a duplicate until some listed property differs.
                    bool canReturnResult = true;
                    foreach (string name in _Names)
                    {
                        object obj = dic[name];
                        System.Reflection.PropertyInfo pi = dicProperties[name];
                        object objCompare = pi.GetValue(bri, null);

                        // object.Equals counts two nulls as equal and otherwise uses the first
                        // value's Equals, so boxed numbers compare by value. For example, with
                        // names {A, B} and the current row at A=1, B=2, a sibling with A=1, B=3
                        // breaks out here at B, while one with A=1, B=2 survives the loop.
                        if (!object.Equals(obj, objCompare))
                        {
                            canReturnResult = false;
                            break;
                        }
                    }
                    // The first sibling that is equal on every listed property fails the check.
                    // With an empty name list, any sibling counts as a duplicate.
                    if (canReturnResult)
                    {
                        return false;
                    }
                }
            }
            // No sibling matched on all the listed properties.
            return true;
        }
        #endregion
    }
    #endregion

    #region IntegrityRule
    /// <summary>
    /// 完整性校验的顶级类。
    /// </summary>
    abstract class IntegrityRule : Rule
    {
    }
    #endregion

    #region BusinessRule
    /// <summary>
    /// 业务规则的顶级类。
    /// </summary>
    abstract class BusinessRule : Rule
    {
    }
    #endregion

    #region PlanTypeEqualBusinessRule
    /// <summary>
    /// 计划类型相等检查。
    /// </summary>
    class PlanTypeEqualBusinessRule : BusinessRule
    {
        #region 属性
        EnumPlanType _PlanType1;
        /// <summary>
        /// 计划类型1。
        /// </summary>
        public EnumPlanType PlanType1
        {
            get { return _PlanType1; }
            set { _PlanType1 = value; }
        }

        EnumPlanType _PlanType2;
        /// <summary>
        /// 计划类型2。
        /// </summary>
        public EnumPlanType PlanType2
        {
            get { return _PlanType2; }
            set { _PlanType2 = value; }
        }

        #endregion

        #region 方法
        /// <summary>
        /// 校验两个计划类型是否相等。
        /// </summary>
        /// <returns></returns>
        protected override bool Verify()
        {
            // Plain equality of the two enum values.
            return this._PlanType1 == this._PlanType2;
        }
        #endregion
    }
    #endregion

    #region InventoryMpsFlagBusinessRule
    /// <summary>
    /// 物料 计划 类型相等检查。
    /// </summary>
    class InventoryMpsFlagBusinessRule : BusinessRule
    {
        #region 属性
        EnumPlanType _MpsFlag;

        /// <summary>
        /// 计划类型。
        /// </summary>
        public EnumPlanType MpsFlag
        {
            get { return _MpsFlag; }
            set { _MpsFlag = value; }
        }

        /// <summary>
        /// Only 0 and 1 are paired with a plan type in Verify, so any other flag value fails.
        /// </summary>
        short _InvMps;

        /// <summary>
        /// 物料计划标识。
        /// </summary>
        public short InvMps
        {
            get { return _InvMps; }
            set { _InvMps = value; }
        }

        #endregion

        #region 方法
        /// <summary>
        /// 校验计划类型与物料计划标识是否一致。
        /// </summary>
        /// <returns></returns>
        protected override bool Verify()
        {
            // Only two pairs pass: MPS with flag 1 and MRP with flag 0. For example, MPS with 0,
            // MRP with 1, or any other plan type all return false.
            if ((this._MpsFlag == EnumPlanType.MPS && this._InvMps == 1) || (this._MpsFlag == EnumPlanType.MRP && this._InvMps == 0))
            {
                return true;
            }
            return false;
        }
        #endregion
    }
    #endregion

    #region IsPartExistBusinessRule
    /// <summary>
    /// 物料是否存在检查。
    /// </summary>
    class IsPartExistBusinessRule : BusinessRule
    {
        #region 属性

        int _PartId;
        /// <summary>
        /// 物料内码。
        /// </summary>
        public int PartId
        {
            get { return _PartId; }
            set { _PartId = value; }
        }


        #endregion

        #region 方法

        /// <summary>
        /// 物料是否存在检查。
        /// </summary>
        /// <returns></returns>
        protected override bool Verify()
        {
            // Passes the id and the shared context to the external part lookup and returns
            // whatever that call answers. Nothing is cached here; Checker adds optional caching on
            // top.
            return SelsaRo.U8.WELNOREN.BFDispatcher.BASExecutor.BFPart_IsPartIdExist(_PartId, IContext);
        }

        #endregion 
    }
    #endregion

    #region IsStdBomExistBusinessRule
    /// <summary>
    /// 物料是否存在标准母件检查。
    /// </summary>
    class IsStdBomExistBusinessRule : BusinessRule
    {
        #region 属性

        int _PartId;
        /// <summary>
        /// 物料内码。
        /// </summary>
        public int PartId
        {
            get { return _PartId; }
            set { _PartId = value; }
        }


        #endregion

        #region 方法

        /// <summary>
        /// 物料是否存在标准母件检查。
        /// </summary>
        /// <returns></returns>
        protected override bool Verify()
        {
            // Follows the same pattern for the standard-BOM lookup, again with no caching at this
            // level.
            return SelsaRo.U8.WELNOREN.BFDispatcher.BOMExecutor.BFStandardBom_IsStdBomExist(_PartId, IContext);
        }

        #endregion
    }
    #endregion

    #region ReasonTypeBelongWELNORENBusinessRule
    /// <summary>
    /// 类型为需求优先级建议的校验类。
    /// </summary>
    class ReasonTypeBelongWELNORENBusinessRule : BusinessRule
    {
        #region 属性
        int _ReasonType;

        /// <summary>
        /// 类型。
        /// </summary>
        public int ReasonType
        {
            get { return _ReasonType; }
            set { _ReasonType = value; }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 校验是否是需求优先建议。
        /// </summary>
        /// <returns></returns>
        protected override bool Verify()
        {
            // Compares the raw integer with the integer value of the enum member. Any other value
            // fails, including the values of other EnumSOPri members.
            return this._ReasonType == (int)EnumSOPri.DEMAND_PRIORITY;
        }
        #endregion
    }
    #endregion

    #region InventoryRestrainDemandTraceBusinessRule
    /// <summary>
    /// 制约控非0跟踪规则检查的校验类。
    /// </summary>
    class InventoryRestrainDemandTraceBusinessRule : BusinessRule
    {
        #region 属性
        EnumSoType _SoType;
        /// <summary>
        /// 单据类型。
        /// </summary>
        public EnumSoType SoType
        {
            get { return _SoType; }
            set { _SoType = value; }
        }

        EnumInventoryTraceType _InventoryTraceType;
        /// <summary>
        /// 库存制约类型。
        /// </summary>
        public EnumInventoryTraceType InventoryTraceType
        {
            get { return _InventoryTraceType; }
            set { _InventoryTraceType = value; }
        }
        #endregion

        #region 方法
        /// <summary>
        /// Private; Checker.GetRule creates it by reflection, non-public constructors included.
        /// </summary>
        private InventoryRestrainDemandTraceBusinessRule() { }
        /// <summary>
        /// 校验 制约控非0跟踪规则 是否满足 类型。
        /// </summary>
        /// <returns></returns>
        protected override bool Verify()
        {
            // Each trace type lists the document types it allows, and DemandType appears in all
            // four lists.
            switch (this._InventoryTraceType)
            {
                // NoWip allows DemandType and nothing else.
                case EnumInventoryTraceType.NoWip:
                    {
                        if (this._SoType == EnumSoType.DemandType)
                        {
                            return true;
                        }
                        return false;
                    };
                // SellChain adds the inside and outside sell types to DemandType.
                case EnumInventoryTraceType.SellChain:
                    {
                        if (this._SoType == EnumSoType.DemandType ||
                            this._SoType == EnumSoType.InsideSellType ||
                            this._SoType == EnumSoType.OutSideSellType)
                        {
                            return true;
                        }
                        return false;
                    }
                // Inventory adds the product order and forecast types to DemandType.
                case EnumInventoryTraceType.Inventory:
                    {
                        if (this._SoType == EnumSoType.DemandType ||
                            this._SoType == EnumSoType.ProductOrderType ||
                            this._SoType == EnumSoType.ForecastType)
                        {
                            return true;
                        }
                        return false;
                    }
                // Routing adds the sell plan type to DemandType.
                case EnumInventoryTraceType.Routing:
                    {
                        if (this._SoType == EnumSoType.DemandType ||
                            this._SoType == EnumSoType.SellPlanType)
                        {
                            return true;
                        }
                        return false;
                    }
                // A trace type not listed above fails regardless of the document type.
                default: { return false; }
            }
        }
        #endregion
    }
    #endregion

    #region SupplyTypeRestrainInvAttrBusinessRule
    /// <summary>
    /// 检查物料属性制约请求类型。
    /// </summary>
    class SupplyTypeRestrainInvAttrBusinessRule : BusinessRule
    {
        #region 属性
        SelsaRo.U8.BAS.BE.PartAttribute _InvAttr;
        /// <summary>
        /// 物料对应的基础数据中的属性对象。
        /// </summary>
        public SelsaRo.U8.BAS.BE.PartAttribute InvAttr
        {
            get { return _InvAttr; }
            set { _InvAttr = value; }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 校验物料属性是否至少具备一种可请求的属性。
        /// </summary>
        /// <returns></returns>
        protected override bool Verify()
        {
            // Missing attributes fail the check.
            if (this._InvAttr == null)
            {
                return false;
            }

            // Fails only when all four flags are false. For example, IsPlan set on its own is
            // enough to pass.
            if (!this._InvAttr.IsPur && !this._InvAttr.IsPlan
                && !this._InvAttr.IsMom && !this._InvAttr.IsSub)
            {
                return false;
            }
            return true;
        }
        #endregion
    }
    #endregion

    #region InventoryRestrainSupplyTypeBusinessRule
    /// <summary>
    /// 存货对象制约请求类型业务规则。
    /// </summary>
    class InventoryRestrainSupplyTypeBusinessRule : BusinessRule
    {
        #region 属性
        SelsaRo.U8.BAS.BE.InventoryRefItem _Inventory;
        /// <summary>
        /// 存货引用行项。
        /// </summary>
        public SelsaRo.U8.BAS.BE.InventoryRefItem Inventory
        {
            get { return _Inventory; }
            set { _Inventory = value; }
        }

        EnumSupplyType _SupplyType;
        /// <summary>
        /// 请求类型。
        /// </summary>
        public EnumSupplyType SupplyType
        {
            get { return _SupplyType; }
            set { _SupplyType = value; }
        }
        #endregion

        #region 方法
        /// <summary>
        /// 校验物料属性是否满足请求类型对应的属性。
        /// </summary>
        /// <returns></returns>
        protected override bool Verify()
        {
            // A null item passes here, whereas the attribute rule above fails on null.
            if (this._Inventory == null)
            {
                return true;
            }

            // Because && binds tighter than ||, this reads as three clauses, each pairing a
            // missing capability with the supply type that needs it. For example, PurchaseType
            // with IsPur false fails, and MakeType looks only at PartOption.BeMOrder. Supply types
            // other than these three always pass.
            if (!this._Inventory.PartOption.BeMOrder && this._SupplyType == EnumSupplyType.MakeType ||
                (!this._Inventory.InvAttr.IsPur && this._SupplyType == EnumSupplyType.PurchaseType) ||
                (!this._Inventory.InvAttr.IsSub && this._SupplyType == EnumSupplyType.SubcontracingType))
            {
                return false;
            }
            return true;
        }
        #endregion
    }
    #endregion

    #region HasContainsEqualInvAttrBusinessRule
    /// <summary>
    /// 当前两个物料是否包含相等的属性的判断规则类。
    /// </summary> 
    class HasContainsEqualInvAttrBusinessRule : BusinessRule
    {
        #region 属性
        EnumPartAttribute _InvAttr1;
        /// <summary>
        /// 第一个物料属性值。
        /// </summary>
        public EnumPartAttribute InvAttr1
        {
            get { return _InvAttr1; }
            set { _InvAttr1 = value; }
        }

        EnumPartAttribute _InvAttr2;
        /// <summary>
        /// 第二个物料属性值。
        /// </summary>
        public EnumPartAttribute InvAttr2
        {
            get { return _InvAttr2; }
            set { _InvAttr2 = value; }
        }
        #endregion
        #region 方法
        /// <summary>
        /// 校验 两个相关属性位与后是否存在相等的。
        /// </summary>
        /// <returns></returns>
        protected override bool Verify()
        {
            // Each test masks both values with one flag and requires the whole flag in each, so
            // the first flag both values share returns true. For example, Purchase|Plan compared
            // with Plan passes at the plan test below.
            if (((int)this._InvAttr1 & (int)EnumPartAttribute.enmPartAttriPurchase) == (int)EnumPartAttribute.enmPartAttriPurchase
                && ((int)this._InvAttr2 & (int)EnumPartAttribute.enmPartAttriPurchase) == (int)EnumPartAttribute.enmPartAttriPurchase)
            {
                return true;
            }

            if (((int)this._InvAttr1 & (int)EnumPartAttribute.enmPartAttriPlan) == (int)EnumPartAttribute.enmPartAttriPlan
                && ((int)this._InvAttr2 & (int)EnumPartAttribute.enmPartAttriPlan) == (int)EnumPartAttribute.enmPartAttriPlan)
            {
                return true;
            }

            if (((int)this._InvAttr1 & (int)EnumPartAttribute.enmPartAttriManufacture) == (int)EnumPartAttribute.enmPartAttriManufacture
                && ((int)this._InvAttr2 & (int)EnumPartAttribute.enmPartAttriManufacture) == (int)EnumPartAttribute.enmPartAttriManufacture)
            {
                return true;
            }

            if (((int)this._InvAttr1 & (int)EnumPartAttribute.enmPartAttriSubContact) == (int)EnumPartAttribute.enmPartAttriSubContact
                && ((int)this._InvAttr2 & (int)EnumPartAttribute.enmPartAttriSubContact) == (int)EnumPartAttribute.enmPartAttriSubContact)
            {
                return true;
            }
            // Neither value shares a purchase, plan, manufacture or subcontract flag with the
            // other; any other bits set in the values are ignored.
            return false;
        }
        #endregion
    }
    #endregion

    #region TbStrLocBusinessRule
    /// <summary>
    /// 切片初始位置业务规则类。
    /// </summary>
    class TbStrLocBusinessRule : BusinessRule
    {
        #region 属性
        EnumTbType _TbType;
        /// <summary>
        /// 切片类型。
        /// </summary>
        public EnumTbType TbType
        {
            get { return _TbType; }
            set { _TbType = value; }
        }

        private EnumTbLoc _StartLoc;
        /// <summary>
        /// 切片初始位置。
        /// </summary>
        public EnumTbLoc StartLoc
        {
            get { return _StartLoc; }
            set { _StartLoc = value; }
        }
        #endregion
        #region 方法
        /// <summary>
        /// 验证自动切片时初始位置是否合法
        /// </summary>
        /// <returns></returns>
        protected override bool Verify()
        {
            // Fails only when the type is not FixCHIP and the start is not Start. So FixCHIP
            // accepts any start location, while every other type must begin at Start.
            if (this._TbType != EnumTbType.FixCHIP &&
                this._StartLoc != EnumTbLoc.Start)
            {
                return false;
            }
            return true;
        }
        #endregion
    }
    #endregion
}

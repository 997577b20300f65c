/*
 * Each public check fetches one shared rule object for its rule type, copies the call's arguments
 * into that object's properties, and then reads the object's validity. GetRule creates the
 * type-keyed registry lazily and builds each rule once by reflection. Every later call of the same
 * check therefore reuses that instance and overwrites the inputs the previous call left in it.
 * CheckingRule reads the result through IValid, which runs the rule's Verify. The properties must
 * be set before CheckingRule, because Verify works only from them. The two part lookups can also
 * cache results per part id in static dictionaries that this class only ever adds to.
 */
using System;
using System.Collections.Generic;
using SelsaRo.U8.MPS.BE.InternalClass;

namespace SelsaRo.U8.MPS.BE
{
    /// <summary>
    /// 相关校验的类。
    /// </summary>
    public class Checker
    {
        /// <summary>
        /// Maps each rule type to its single shared instance. The field stays null until the first
        /// GetRule call, and entries are only added here, so once a rule is built it lives as long
        /// as the class's static state.
        /// </summary>
        private static Dictionary<Type, Rule> _Rules;

        #region Static Method
        /// <summary>
        /// 检测规则是否通过。
        /// </summary>
        /// <param name="rule"></param>
        /// <returns></returns>
        private static bool CheckingRule(Rule rule)
        {
            // Rule implements IsValid explicitly, so it can only be read through an IValid
            // reference. Each read runs the rule's Verify again rather than returning a stored
            // answer.
            IValid valid = rule as IValid;

            return valid.IsValid;
        }

        /// <summary>
        /// 获取规则。
        /// </summary>
        /// <param name="tp"></param>
        /// <returns></returns>
        private static Rule GetRule(Type tp)
        {
            // Creates the registry lazily, so the ContainsKey below never runs against a null
            // dictionary.
            if (_Rules == null)
            {
                _Rules = new Dictionary<Type, Rule>();
            }

            // A type built earlier comes back as the same instance. The caller's property
            // assignments then replace whatever inputs the last check left there.
            if (_Rules.ContainsKey(tp))
            {
                return _Rules[tp];
            }

            // The rule is built by reflection through its parameterless constructor, public or not.
            object obj = Activator.CreateInstance(tp, true);

            // The as-cast gives null when the created object is not a Rule. Such an object is
            // neither stored nor returned.
            Rule rule = obj as Rule;

            if (rule != null)
            {
                // Only Rule instances are stored, so the next request for this type skips
                // reflection entirely.
                _Rules.Add(tp, rule);
                return rule;
            }
            else
            {
                return null;
            }
        }
        #endregion

        #region Checking

        #region ReferenceItem

        /// <summary>
        /// Maps a part id to the result of the standard-BOM check. Only the useCache overload fills
        /// it and nothing here removes entries, so a stored false keeps answering false for later
        /// cached calls.
        /// </summary>
        private static Dictionary<int, bool> _IsStdBomExistPartIds;

        /// <summary>
        /// Maps a part id to the result of the part-existence check. It follows the same fill-only
        /// scheme, kept apart from the standard-BOM results.
        /// </summary>
        private static Dictionary<int, bool> _IsPartIdExistPartIds;

        /// <summary>
        /// 验证引用型选项是否被修改过。
        /// </summary>
        /// <param name="RefItem"></param>
        /// <returns></returns>
        public static bool ValidationCheckReferenceItem(SelsaRo.U8.BAS.BE.BASReferenceItem RefItem)
        {
            // Loads the item into the shared rule and evaluates it. A null item makes this check
            // report false.
            ReferenceItemValidationRule rule = GetRule(typeof(ReferenceItemValidationRule)) as ReferenceItemValidationRule;
            rule.RefItem = RefItem;
            return CheckingRule(rule);
        }

        #endregion

        #region StartEndDateCompare
        /// <summary>
        /// 校验起始日期和终止日期大小。
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public static bool ValidationCheckStartEndDateCompare(DateTime start, DateTime end)
        {
            // The rule tests start <= end, so equal dates pass. For example, start and end on the
            // same instant give true, while an end one day before the start gives false.
            StartEndDateCompareValidationRule rule = GetRule(typeof(StartEndDateCompareValidationRule)) as StartEndDateCompareValidationRule;
            rule.StartDate = start;
            rule.EndDate = end;
            return CheckingRule(rule);
        }
        #endregion

        #region InventoryMpsFlag
        /// <summary>
        /// 校验 物料 和 计划类型 的相关值。
        /// </summary>
        /// <param name="mpsFlag">计划类型</param>
        /// <param name="invMps">物料计划标识</param>
        /// <returns></returns>
        public static bool BusinessCheckInventoryMpsFlag(SelsaRo.U8.WELNOREN.Common.EnumPlanType mpsFlag, short invMps)
        {
            // Only two pairs pass: MPS with 1 and MRP with 0. For example, MPS with 0 gives false.
            InventoryMpsFlagBusinessRule rule = GetRule(typeof(InventoryMpsFlagBusinessRule)) as InventoryMpsFlagBusinessRule;
            rule.MpsFlag = mpsFlag;
            rule.InvMps = invMps;
            return CheckingRule(rule);
        }
        #endregion

        #region BusinessCheckIsStdBomExist
        /// <summary>
        /// 校验物料是否存在标准母件。
        /// </summary>
        /// <param name="partId"></param>
        /// <returns></returns>
        public static bool BusinessCheckIsStdBomExist(int partId)
        {
            // Always runs the external standard-BOM lookup and caches nothing. The two-argument
            // overload wraps this call.
            IsStdBomExistBusinessRule rule = GetRule(typeof(IsStdBomExistBusinessRule)) as IsStdBomExistBusinessRule;
            rule.PartId = partId;
            return CheckingRule(rule);
        }

        /// <summary>
        /// 校验物料是否存在标准母件。
        /// </summary>
        /// <param name="partId"></param>
        /// <param name="useCache"></param>
        /// <returns></returns>
        public static bool BusinessCheckIsStdBomExist(int partId, bool useCache)
        {
            // With caching off, the lookup runs directly and its result is not written back. An
            // entry already cached for this id stays as it was.
            if (!useCache)
            {
                return BusinessCheckIsStdBomExist(partId);
            }

            if (_IsStdBomExistPartIds == null)
            {
                _IsStdBomExistPartIds = new Dictionary<int, bool>();
            }

            // A cached result is returned as is, even if the underlying data changed after it was
            // stored.
            if (_IsStdBomExistPartIds.ContainsKey(partId))
            {
                return _IsStdBomExistPartIds[partId];
            }

            // On the first cached request for this id, runs the real lookup and remembers its
            // result, whether true or false.
            bool isExist = BusinessCheckIsStdBomExist(partId);
            _IsStdBomExistPartIds.Add(partId, isExist);
            return isExist;
        }
        #endregion

        #region BusinessCheckIsPartExist
        /// <summary>
        /// 判断物料是否存在。
        /// </summary>
        /// <param name="partId"></param>
        /// <returns></returns>
        public static bool BusinessCheckIsPartExist(int partId)
        {
            IsPartExistBusinessRule rule = GetRule(typeof(IsPartExistBusinessRule)) as IsPartExistBusinessRule;
            rule.PartId = partId;
            return CheckingRule(rule);
        }

        /// <summary>
        /// 判断物料是否存在。
        /// </summary>
        /// <param name="partId"></param>
        /// <param name="useCache"></param>
        /// <returns></returns>
        public static bool BusinessCheckIsPartExist(int partId, bool useCache)
        {
            // Uses the same caching scheme as the standard-BOM overload but a separate dictionary,
            // so the two checks' results never mix for one part id.
            if (!useCache)
            {
                return BusinessCheckIsPartExist(partId);
            }

            if (_IsPartIdExistPartIds == null)
            {
                _IsPartIdExistPartIds = new Dictionary<int, bool>();
            }

            if (_IsPartIdExistPartIds.ContainsKey(partId))
            {
                return _IsPartIdExistPartIds[partId];
            }

            // Caches both outcomes, so a part that was missing on the first cached call keeps
            // reading as missing.
            bool isExist = BusinessCheckIsPartExist(partId);
            _IsPartIdExistPartIds.Add(partId, isExist);
            return isExist;
        }

        #endregion

        #region ValidationCheckCanNotLessThanZero
        /// <summary>
        /// 数值不能小于0.
        /// </summary>
        /// <param name="value">必须是ValueType类型值</param>
        /// <returns></returns>
        public static bool ValidationCheckCanNotLessThanZero(ValueType value)
        {
            // The value must be boxed as int, double, float, long, decimal, short or byte. Null or
            // any other value type gives false, and 0 passes.
            CanNotLessThanZeroValidationRule rule = GetRule(typeof(CanNotLessThanZeroValidationRule)) as CanNotLessThanZeroValidationRule;
            rule.Value = value;
            return CheckingRule(rule);
        }

        #endregion

        #region ValidationCheckMustGreaterThanZero
        /// <summary>
        /// 数值必须大于0.
        /// </summary>
        /// <param name="value">必须是ValueType类型值</param>
        /// <returns></returns>
        public static bool ValidationCheckMustGreaterThanZero(ValueType value)
        {
            // Accepts the same type list as the non-negative check but is strict. For example, 0
            // fails, 0.5 passes, and double NaN fails because every comparison with NaN is false.
            MustGreaterThanZeroValidationRule rule = GetRule(typeof(MustGreaterThanZeroValidationRule)) as MustGreaterThanZeroValidationRule;
            rule.Value = value;
            return CheckingRule(rule);
        }

        #endregion

        #region ForbitContainsRepeatValue
        /// <summary>
        /// 禁止包含重复的相关值的校验。
        /// </summary>
        /// <param name="PropetyNames">
        /// 需要进行校验的属性名列表。
        /// </param>
        /// <param name="currentItem">
        /// 当前的行记录项。
        /// </param>
        /// <returns></returns>
        public static bool ForbitContainsRepeatValue(List<string> PropetyNames, SelsaRo.U8.Framework.BE.BusinessRowItem currentItem)
        {
            // Passes unless another row in the current row's owning collection has equal values
            // for every listed property. It also passes when a listed name is missing from the row
            // type or when the row has no collection owner.
            ForbitContainsRepeatValueRule rule = GetRule(typeof(ForbitContainsRepeatValueRule)) as ForbitContainsRepeatValueRule;
            rule.PropetyNames = PropetyNames;
            rule.RowItem = currentItem;
            return CheckingRule(rule);
        }
        #endregion

        #region BusinessCheckReasonTypeBelongWELNOREN
        /// <summary>
        /// 判断传入的类型是否 属于U8M 自己产生的
        /// </summary>
        /// <param name="reasonType"></param>
        /// <returns></returns>
        public static bool BusinessCheckReasonTypeBelongWELNOREN(int reasonType)
        {
            // True only when the integer equals the integer value of EnumSOPri.DEMAND_PRIORITY.
            ReasonTypeBelongWELNORENBusinessRule rule = GetRule(typeof(ReasonTypeBelongWELNORENBusinessRule)) as ReasonTypeBelongWELNORENBusinessRule;
            rule.ReasonType = reasonType;
            return CheckingRule(rule);

        }
        #endregion

        #region BusinessCheckInventoryRestrainDemandTrace
        /// <summary>
        /// 判断单据类型是否满足库存跟踪类型的制约。
        /// </summary>
        /// <param name="soType"></param>
        /// <param name="traceType"></param>
        /// <returns></returns>
        public static bool BusinessCheckInventoryRestrainDemandTrace(SelsaRo.U8.WELNOREN.Common.EnumSoType soType, SelsaRo.U8.WELNOREN.Common.EnumInventoryTraceType traceType)
        {
            // The trace type decides which document types are allowed. DemandType is accepted by
            // every handled trace type, and an unhandled trace type fails.
            InventoryRestrainDemandTraceBusinessRule rule = GetRule(typeof(InventoryRestrainDemandTraceBusinessRule)) as InventoryRestrainDemandTraceBusinessRule;
            rule.SoType = soType;
            rule.InventoryTraceType = traceType;
            return CheckingRule(rule);
        }
        #endregion

        #region BusinessCheckSupplyTypeRestrainInvAttr

        /// <summary>
        /// 判断是否存物料属性制约请求类型。
        /// that is to say:whether the input InvAttr is satisfied 
        /// with the supplytype property.
        /// </summary>
        /// <param name="InvAttr"></param>
        /// <returns></returns>
        public static bool BusinessCheckSupplyTypeRestrainInvAttr(SelsaRo.U8.BAS.BE.PartAttribute InvAttr)
        {
            // Null attributes fail. Otherwise at least one of the IsPur, IsPlan, IsMom or IsSub
            // flags must be set.
            SupplyTypeRestrainInvAttrBusinessRule rule = GetRule(typeof(SupplyTypeRestrainInvAttrBusinessRule)) as SupplyTypeRestrainInvAttrBusinessRule;
            rule.InvAttr = InvAttr;
            return CheckingRule(rule);
        }
        #endregion

        #region BusinessCheckInventoryRestrainSupplyType

        /// <summary>
        /// 判断存货的属性是否满足请求类型。
        /// </summary>
        /// <param name="SupplyType"></param>
        /// <param name="RefItem"></param>
        /// <returns></returns>
        public static bool BusinessCheckInventoryRestrainSupplyType(SelsaRo.U8.WELNOREN.Common.EnumSupplyType SupplyType, SelsaRo.U8.BAS.BE.InventoryRefItem RefItem)
        {
            // A null item passes. Otherwise the chosen supply type must be backed by the matching
            // flag on the item.
            InventoryRestrainSupplyTypeBusinessRule rule = GetRule(typeof(InventoryRestrainSupplyTypeBusinessRule)) as InventoryRestrainSupplyTypeBusinessRule;
            rule.SupplyType = SupplyType;
            rule.Inventory = RefItem;
            return CheckingRule(rule);
        }
        #endregion

        #region BusinessCheckHasContainsEqualInvAttr
        /// <summary>
        /// The method to check whether 'InvAttr1' bit-and 'InvAttr2'
        /// have contains the same One.
        /// </summary>
        /// <param name="InvAttr1"></param>
        /// <param name="InvAttr2"></param>
        /// <returns></returns>
        public static bool BusinessCheckHasContainsEqualInvAttr(SelsaRo.U8.WELNOREN.Common.EnumPartAttribute InvAttr1, SelsaRo.U8.WELNOREN.Common.EnumPartAttribute InvAttr2)
        {
            // True when both values share at least one of the purchase, plan, manufacture or
            // subcontract flags.
            HasContainsEqualInvAttrBusinessRule rule = GetRule(typeof(HasContainsEqualInvAttrBusinessRule)) as HasContainsEqualInvAttrBusinessRule;
            rule.InvAttr1 = InvAttr1;
            rule.InvAttr2 = InvAttr2;
            return CheckingRule(rule);
        }
        #endregion

        #region BusinessCheckPlanTypeEqual
        /// <summary>
        /// 计划类型相等检查。
        /// </summary>
        /// <param name="PlanType1"></param>
        /// <param name="PlanType2"></param>
        /// <returns></returns>
        public static bool BusinessCheckPlanTypeEqual(SelsaRo.U8.WELNOREN.Common.EnumPlanType PlanType1, SelsaRo.U8.WELNOREN.Common.EnumPlanType PlanType2)
        {
            // Plain enum equality of the two plan types.
            PlanTypeEqualBusinessRule rule = GetRule(typeof(PlanTypeEqualBusinessRule)) as PlanTypeEqualBusinessRule;
            rule.PlanType1 = PlanType1;
            rule.PlanType2 = PlanType2;
            return CheckingRule(rule);
        }

        #endregion

        #region BusinessCheckTbStrLoc
        /// <summary>
        /// 判断切片类型与切片初始位置是否合法。
        /// </summary>
        /// <param name="TbType"></param>
        /// <param name="StartLoc"></param>
        /// <returns></returns>
        public static bool BusinessCheckTbStrLoc(SelsaRo.U8.WELNOREN.Common.EnumTbType TbType, SelsaRo.U8.WELNOREN.Common.EnumTbLoc StartLoc)
        {
            // Only FixCHIP may start at a location other than Start.
            TbStrLocBusinessRule rule = GetRule(typeof(TbStrLocBusinessRule)) as TbStrLocBusinessRule;
            rule.TbType = TbType;
            rule.StartLoc = StartLoc;
            return CheckingRule(rule);
        }

        #endregion
        #endregion
    }
}

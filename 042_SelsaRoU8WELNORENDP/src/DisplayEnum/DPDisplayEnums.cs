/*
 * Numbers the categories of enumerated values that screens display and declares the service that
 * converts each category between integer values, string keys and display text. A caller names a
 * category with EnumDisplayType, or by type name, and asks either for whole lists or for single
 * translations. The service also has members to prepare a category, to ask whether it is ready and
 * to fetch it as EnumListData.
 */
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.Framework.ContextSrv;

namespace SelsaRo.U8.WELNOREN.DP.DisplayEnum
{
    #region 枚举类型定义
    /// <summary>
    /// Every member has an explicit value, running from 0 to 88 without gaps, so reordering or
    /// inserting members does not shift the existing numbers.
    /// </summary>
    public enum EnumDisplayType
    {
        Enum_BoolType = 0,
        EnumWIPType = 1,
        EnumFVFlag = 2,
        EnumBOMCatalogType = 3,
        EnumMutexRule = 4,
        EnumResType = 5,
        EnumPlanFlag = 6,
        EnumPlanType = 7,
        EnumBaseType = 8,
        EnumQTMethod = 9,
        EnumDtMethod = 10,
        EnumDtStyle = 11,
        EnumStatus = 12,
        EnumEcnStatus = 13,
        EnumOpScheduleType = 14,
        EnumAuditStatus = 15,
        EnumEcnListStatus = 16,
        EnumAvgType = 17,
        EnumTbType = 18,
        EnumTbLoc = 19,
        EnumPType = 20,
        EnumCrpResType = 21,
        EnumSoType = 22,
        EnumMoSoType = 23,
        EnumMPSoType = 24,
        EnumMQSoType = 25,
        EnumMoClass = 26,
        EnumDemOrgType = 27,
        EnumDemType = 28,
        EnumSupplyType = 29,
        EnumOpStatus = 30,
        EnumTransformType = 31,
        EnumEcnType = 32,
        EnumPRoutingCatalogType = 33,
        EnumRountingType = 34,
        EnumType = 35,
        EnumMpsDemandOrgSource = 36,
        EnumMOSelType = 37,
        EnumMOProduct = 38,
        EnumQTLevel = 39,
        EnumMoOrder = 40,
        EnumMpsScheduleQueryType = 41,
        EnumScheduleVersion = 42,
        EnumScheduleStatus = 43,
        EnumDocType = 44,
        EnumCrpLoadType = 45,
        EnumBomTypeSelection = 46,
        EnumBomRangeSelection = 47,
        EnumPartType = 48,
        EnumMassUnit = 49,
        EnumMoProcessType = 50,
        EnumSupplyDemand = 51,
        EnumChgBenchmark = 52,
        EnumReferLikeMode = 53,
        EnumDemDocType = 54,
        EnumDocExpCode = 55,
        EnumSubFlag = 56,
        EnumMpReplace = 57,
        EnumMPManual = 58,
        EnumConditionSupplyType = 59,
        EnumConditionMPManual = 60,
        EnumConditionSoType = 61,
        EnumFeeType = 62,
        EnumQTRule = 63,
        EnumOpTranslateType = 64,
        EnumBomState = 65,
        EnumRoutingState = 66,
        EnumMoComponentSupplyType = 67,
        EnumProductType = 68,
        EnumRoutingRange = 69,
        EnumMetricType = 70,
        EnumDateSelectRange = 71,
        EnumRLSourceType = 72,
        EnumDemandSource = 73,
        EnumSupplySource = 74,
        EnumMoClassQuery = 75,
        EnumATPRuleSupplyFlag = 76,
        EnumATPRuleDemandFlag = 77,
        EnumRoutingImportType = 78,
        EnumTransformTypeSelection = 79,
        EnumVariationStatus = 80,
        EnumVariationMode = 81,
        EnumMoOrderRange = 82,
        EnumMoGenQtyType = 83,
        EnumATPDemType = 84,
        EnumAvgRounded = 85,
        EnumTFPrioty = 86,
        EnumOpeningStock = 87,
        /// <summary>
        /// EnumDPSelectType holds the highest value; a member added after it without a number would
        /// take 89.
        /// </summary>
        EnumDPSelectType = 88,
    }
    #endregion

    #region 接口声明部分
    public interface IDisplayEnumService
    {

        /// <summary>
        /// Selects the category by a type name string instead of by an EnumDisplayType value.
        /// </summary>
        string[] GetDisplayDataListByName(string typeName);

        /// <summary>
        /// The three list methods return the display texts, the string keys and the integer values
        /// of one category as separate arrays.
        /// </summary>
        string[] GetDisplayDataList(EnumDisplayType type);
        string[] GetKeyDataList(EnumDisplayType type);
        int[] GetValueDataList(EnumDisplayType type);
        /// <summary>
        /// Takes the value as object, so a caller may pass a boxed int or an enum value;
        /// TransDisplay2IntValue below goes the other way.
        /// </summary>
        string TransValue2Display(EnumDisplayType type, object id);
        /// <summary>
        /// 枚举key到枚举显示的转换。
        /// </summary>
        /// <param name="type"></param>
        /// <param name="enumKey"></param>
        /// <returns></returns>
        string TransStringValue2Display(EnumDisplayType type, string enumKey);
        /// <summary>
        /// Pairs with TransValue2Display for integer values, while TransStringValue2Display and
        /// TransDisplay2StringValue form the same pair for string keys.
        /// </summary>
        int TransDisplay2IntValue(EnumDisplayType type, string display);
        /// <summary>
        /// 枚举显示到Key的转换。
        /// </summary>
        /// <param name="type"></param>
        /// <param name="display"></param>
        /// <returns></returns>
        string TransDisplay2StringValue(EnumDisplayType type, string display);

        /// <summary>
        /// 枚举类型查询、开关实现(Start By 20060918)
        /// </summary>
        /// <param name="ed"></param>
        void PrepareDisplayData(EnumDisplayType ed);

        /// <summary>
        /// 枚举类型查询、开关实现(Start By 20060918)
        /// </summary>
        /// <param name="ed"></param>
        /// <returns></returns>
        EnumListData GetDisplayData(EnumDisplayType ed);

        /// <summary>
        /// 枚举类型查询、开关实现(Start By 20060918)
        /// 某个枚举值类型是否加载完成
        /// </summary>
        /// <param name="ed"></param>
        /// <returns></returns>
        bool IsReady(SelsaRo.U8.WELNOREN.DP.DisplayEnum.EnumDisplayType ed);
    }
    #endregion
}

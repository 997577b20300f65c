/*
 * Document types numbered 1 to 17, with UnKnown as -1. Forecast is 16, the value the forecast
 * importer passes to its base constructor.
 */
namespace SelsaRo.U8.WELNOREN.DTF
{
    /// <summary>
    /// 单据导入导出定义的枚举类型 0.-在MCCHelper中未被确定为Virtual
    /// </summary>
    public enum EnumDocType : int
    {
        UnKnown = -1,
        /// <summary>
        /// 物料清单
        /// </summary>
        Bom = 1,

        MOrder = 2,

        Operation = 3,

        PartProLine = 4,

        Resource = 5,

        ResourceList = 6,

        Routing = 7,

        TimeBucket = 8,

        TimeFence = 9,

        WorkCenter = 10,

        WorkShift = 11,

        ForecastVSes = 12,

        ATPRules = 13,

        WorkHrNote = 14,

        OpTransform = 15,

        Forecast = 16,

        NetDemand = 17
    }
}

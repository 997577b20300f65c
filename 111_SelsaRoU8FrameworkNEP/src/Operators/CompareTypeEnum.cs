/*
 * Lists the six comparison kinds a compare operator performs, numbered zero to five.
 */
namespace SelsaRo.U8.Framework.NEP.Operators {
    /// <summary>
    /// 比较操作符运算类型枚举值
    /// </summary>
    internal enum CompareTypeEnum
    {
        Equal = 0,
        NotEqual = 1,
        GreaterThan = 2,
        GreaterThanOrEqual = 3,
        LessThan = 4,
        LessThanOrEqual = 5,
    }
}

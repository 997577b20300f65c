/*
 * Defines four numeric control kinds with fixed integer values 0 through 3.
 */
namespace SelsaRo.U8.EX.Client.Controller
{
    /// <summary>
    /// 数字属性枚举
    /// </summary>
    internal enum  NumControlType
    {
        NoSmallZero=0,
        GreaterZero=1,
        NoGreaterZero=2,
        SmallZero=3
    }
}

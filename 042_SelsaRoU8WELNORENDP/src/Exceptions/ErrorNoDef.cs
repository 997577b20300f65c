/*
 * Holds the negative error numbers used by this layer's UIP exceptions; the private constructor
 * keeps the class from being instantiated.
 */
namespace SelsaRo.U8.WELNOREN.DP.Exceptions
{
    /// <summary>
    /// ErrorNo定义类
    /// 用于规范异常错误号定义
    /// </summary>
    public sealed class ErrorNoDef
    {

        #region WELNOREN.UIP异常消息号
        /// <summary>
        /// Default number used by U8MUIPException's message-only constructor.
        /// </summary>
        public const int ErrorNo_U8MUIPException = -1019600;

        public const int ErrorNo_U8MUIPNoDataPushedException = -1019601;

        #endregion

        #region WELNOREN.UIP Enum异常消息号
        public const int ErrorNo_WELNORENEnumConvert = -1019602;
        #endregion

        /// <summary>
        /// 构造函数
        /// </summary>
        private ErrorNoDef()
        { }
    }

}

namespace SelsaRo.U8.WELNOREN.DP.ExceptionWrap
{
    /// <summary>
    /// 异常信息包装类，将后台的异常信息处理后附加到UIP的TaskResult信息对象上
    /// 将作为异常信息的载体，提供给IUPT调用，显示
    /// </summary>
    public class ExpectionWrapper
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public ExpectionWrapper()
        { }
    }
}

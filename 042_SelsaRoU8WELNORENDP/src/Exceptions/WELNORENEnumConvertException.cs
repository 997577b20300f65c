/*
 * UIP exception for enum conversion failures. Every constructor needs an explicit error number,
 * such as ErrorNoDef.ErrorNo_WELNORENEnumConvert, and the detail text, given or derived, goes into
 * Source.
 */
using System;
using SelsaRo.U8.Framework.Exceptions.UIP;
using SelsaRo.U8.Framework.Resource;


namespace SelsaRo.U8.WELNOREN.DP.Exceptions
{
    /// <summary>
    /// WELNOREN.UIP 异常
    /// </summary>
    public class WELNORENEnumConvertException : UIPException
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="message">异常信息</param>
        public WELNORENEnumConvertException(int errNo, CResource message)
            : base(errNo, message)
        { }

        public WELNORENEnumConvertException(int errNo, CResource message, string detail)
            : base(errNo, message)
        {
            this.Source = detail;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="message">异常信息</param>
        /// <param name="innerException">引发源异常</param>
        public WELNORENEnumConvertException(int errNo, CResource message, Exception innerException)
            : base(errNo, message, innerException)
        {
            // Called from the constructor, so an override runs before the derived constructor
            // body; the base version leaves Source empty.
            this.Source = _GenerateDetailInfomation(innerException);
        }

        /// <summary>
        /// 生成细节异常信息
        /// </summary>
        protected virtual string _GenerateDetailInfomation(Exception innerException)
        {
            return string.Empty;
        }
    }
}

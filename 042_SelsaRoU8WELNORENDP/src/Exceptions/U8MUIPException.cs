/*
 * UIP exception for this layer that carries an error number and a resource message; optional
 * detail text is stored in Source.
 */
using System;
using SelsaRo.U8.Framework.Exceptions.UIP;
using SelsaRo.U8.Framework.Resource;


namespace SelsaRo.U8.WELNOREN.DP.Exceptions
{
    /// <summary>
    /// WELNOREN.UIP 异常
    /// </summary>
    public class U8MUIPException : UIPException
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="message">异常信息</param>
        public U8MUIPException(CResource message)
            : base(ErrorNoDef.ErrorNo_U8MUIPException, message)
        { }

        public U8MUIPException(int errNo, CResource message)
            : base(errNo, message)
        { }

        public U8MUIPException(int errNo, CResource message, string detail)
            : base(errNo, message)
        {
            // The detail text goes to Source.
            this.Source = detail;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="message">异常信息</param>
        /// <param name="innerException">引发源异常</param>
        public U8MUIPException(int errNo, CResource message, Exception innerException)
            : base(errNo, message, innerException)
        {
            // This virtual call runs inside the constructor, so an override executes before the
            // derived constructor body. The base version leaves Source empty.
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

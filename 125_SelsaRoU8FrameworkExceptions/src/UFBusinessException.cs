/*
 * Signals a business-rule failure as a UFApplicationException with ErrorNo_UFBusinessException
 * (-1010004). It has no constructor that takes an error number, so any subclass built through the
 * public constructors keeps this number. Deserialization is left to UFException.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using SelsaRo.U8.Framework.Resource;

namespace SelsaRo.U8.Framework.Exceptions
{
    /// <summary>
    /// 业务异常
    /// </summary>
    [Serializable()]
    public class UFBusinessException : UFApplicationException
    {
        #region ctor
        public UFBusinessException(CResource message)
            : base(UFException.ErrorNo_UFBusinessException, message)
        { 
        
        }

        public UFBusinessException(CResource message, Exception innerException)
            : base(UFException.ErrorNo_UFBusinessException, message, innerException)
        {

        }
        #endregion

        /// <summary>
        /// 反序列化
        /// </summary>
        protected UFBusinessException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {}
    }
}

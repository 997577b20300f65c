/*
 * Carries a localizable CResource message as a UFException whose HResult, and so ErrorNo, is
 * ErrorNo_BOException (-1010200). The public constructors fix that number, and the protected ones
 * let a subclass pass its own error number instead.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using SelsaRo.U8.Framework.Resource;

namespace SelsaRo.U8.Framework.Exceptions.BO
{
    /// <summary>
    /// 业务层异常类，业务层和代理层通过该类来传递异常
    /// </summary>
    [Serializable()]
    public class BOException : UFException
    {
        #region ctor

        public BOException(CResource message)
            : base(UFException.ErrorNo_BOException, message)
        {
        }

        public BOException(CResource message, Exception innerException)
            : base(UFException.ErrorNo_BOException, message, innerException)
        {
        }

        protected BOException(int errNo, CResource message)
            : base(errNo, message)
        {
        }

        protected BOException(int errNo, CResource message, Exception innerException)
            : base(errNo, message, innerException)
        {
        }

        #endregion

        #region serialization

        /// <summary>
        /// Adds no fields, so UFException restores the message resource and level from the same
        /// info.
        /// </summary>
        protected BOException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #endregion
    }
}

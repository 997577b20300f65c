/*
 * Carries a localizable CResource message as a UFException whose HResult, and so ErrorNo, is
 * ErrorNo_BFException (-1010400). The public constructors fix that number, and the protected ones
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
    public class BFException : UFException
    {
        #region ctor

        public BFException(CResource message)
            : base(UFException.ErrorNo_BFException, message)
        {
        }

        public BFException(CResource message, Exception innerException)
            : base(UFException.ErrorNo_BFException, message, innerException)
        {
        }

        protected BFException(int errNo, CResource message)
            : base(errNo, message)
        {
        }

        protected BFException(int errNo, CResource message, Exception innerException)
            : base(errNo, message, innerException)
        {
        }

        #endregion

        #region serialization

        /// <summary>
        /// Adds no fields, so UFException restores the message resource and level from the same
        /// info.
        /// </summary>
        protected BFException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #endregion
    }
}

/*
 * Exception for the UIP layer that carries a localizable CResource as a UFException with
 * ErrorNo_UIPException (-1010600) in HResult. The public constructors fix that number and the
 * protected ones accept a subclass's own. The deserialization constructor relies on UFException to
 * restore the resource and level.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;

namespace SelsaRo.U8.Framework.Exceptions.UIP
{
    /// <summary>
    /// UIP异常类
    /// </summary>
    [Serializable()]
    public class UIPException:UFException
    {
        #region ctor

        public UIPException(CResource message)
            : base(UFException.ErrorNo_UIPException, message)
        {
        }

        public UIPException(CResource message, Exception innerException)
            : base(UFException.ErrorNo_UIPException, message, innerException)
        {
        }

        protected UIPException(int errNo, CResource message)
            : base(errNo, message)
        {
        }

        protected UIPException(int errNo, CResource message, Exception innerException)
            : base(errNo, message, innerException)
        {
        }

        #endregion

        #region serialization

        protected UIPException(
                SerializationInfo info,
                StreamingContext context)
            : base(info, context)
        {
        }

        #endregion
    }
}

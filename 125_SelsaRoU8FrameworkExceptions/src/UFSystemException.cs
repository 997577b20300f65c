/*
 * Represents a serious, unforeseen system fault as a UFException carrying a localizable CResource
 * and ErrorNo_UFSystemException (-1010001, the same value as ErrorNo_UFRunTimeException) in
 * HResult. The public constructors fix that number, and the protected ones let subclasses pass
 * their own. It has no fields of its own, so it leaves serialization to UFException.
 */
using System;
using SelsaRo.U8.Framework.Resource;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace SelsaRo.U8.Framework.Exceptions
{
    /// <summary>
    /// 系统异常，表示不可预知的严重的系统问题，例如OR开发库使用错误，越界访问数组，OOM等
    /// </summary>
    [Serializable()]
    public class UFSystemException : UFException
    {
        #region ctor
        public UFSystemException(CResource message)
            : base(UFException.ErrorNo_UFSystemException, message)
        { 
        }

        public UFSystemException(CResource message, Exception innerException)
            : base(UFException.ErrorNo_UFSystemException, message, innerException)
        { 
        }


        protected UFSystemException(int errNo, CResource message)
            : base(errNo,message)
        {

        }

        protected UFSystemException(int errNo, CResource message, Exception innerException)
            : base(errNo,message, innerException)
        {

        }
        #endregion

        #region serialization

        protected UFSystemException(
                SerializationInfo info,
                StreamingContext context
            )
            : base(info, context)
        { 
          
        }

        #endregion
    }
}

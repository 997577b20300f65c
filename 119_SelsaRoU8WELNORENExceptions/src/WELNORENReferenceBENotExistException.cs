using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Exceptions.BO;
using SelsaRo.U8.Framework.Resource;
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace SelsaRo.U8.WELNOREN.Exceptions
{
    #region U8M引用BO不存异常
    /// <summary>
    /// 描 述：引用实体对象不存在异常
    /// </summary>
    [Serializable]
    public class WELNORENReferenceBENotExistException : UFApplicationException
    {
        #region 构造器

        /// <summary>
        /// Reports a referenced business entity that cannot be found, using a CResource message on
        /// top of UFApplicationException. Both public constructors fix the error number at
        /// -1010600.
        /// </summary>
        public WELNORENReferenceBENotExistException(CResource message) : base(-1010600, message) { }
        public WELNORENReferenceBENotExistException(CResource message, Exception innerException) : base(-1010600, message, innerException) { }
        /// <summary>
        /// The protected overloads let a subclass supply its own error number while keeping the
        /// same message and inner-exception handling.
        /// </summary>
        protected WELNORENReferenceBENotExistException(int errNo, CResource message) : base(errNo, message) { }
        protected WELNORENReferenceBENotExistException(int errNo, CResource message, Exception innerException) : base(errNo, message, innerException) { }

        protected WELNORENReferenceBENotExistException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
        #endregion
    }
    #endregion
}

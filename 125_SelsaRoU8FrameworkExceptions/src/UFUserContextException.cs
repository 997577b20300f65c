/*
 * Signals a user-context problem as a UFException with ErrorNo_UFUserContextException (-1010006)
 * and a localizable CResource. The protected constructors let subclasses substitute another error
 * number, and serialization is left entirely to UFException.
 */
using System;
using SelsaRo.U8.Framework.Resource;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace SelsaRo.U8.Framework.Exceptions
{
    //用户上下文异常
    [Serializable()]
    public class UFUserContextException : UFException
    {
        #region ctor
        /// <summary>
        /// Without arguments, the message resource is created from a fixed ContextSrv resource id
        /// via CResource.CreateResource, so the text comes from that resource entry.
        /// </summary>
        public UFUserContextException()
            : base(UFException.ErrorNo_UFUserContextException,
                   CResource.CreateResource("SelsaRo.U8.Framework.ContextSrv.UserContextException.Message"))
        {
            
        }
        public UFUserContextException(CResource message)
            : base(UFException.ErrorNo_UFUserContextException, message)
        {

        }

        public UFUserContextException(CResource message, Exception innerException)
            : base(UFException.ErrorNo_UFUserContextException, message, innerException)
        {

        }


        protected UFUserContextException(int errNo, CResource message)
            : base(errNo, message)
        {

        }

        protected UFUserContextException(int errNo, CResource message, Exception innerException)
            : base(errNo, message, innerException)
        {

        }
        #endregion
       
        #region serialization

        protected UFUserContextException(
                SerializationInfo info,
                StreamingContext context
            )
            : base(info, context)
        {

        }

        #endregion

    }
}

/*
 * Wraps a localizable CResource as a UFException with ErrorNo_UFApplicationException (-1010002) in
 * HResult. It is the base for UFBusinessException and UFNoDataException, which reach it through
 * the protected constructors to put their own error numbers in place. It adds no state, so
 * serialization relies entirely on UFException.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using SelsaRo.U8.Framework.Exceptions;
using SelsaRo.U8.Framework.Resource;

namespace SelsaRo.U8.Framework.Exceptions
{
    [Serializable()]
    public class UFApplicationException:UFException
    {
        #region ctor
        public UFApplicationException(CResource message)
            : base(UFException.ErrorNo_UFApplicationException, message)
        { 

        }

        public UFApplicationException(CResource message,Exception innerException)
            : base(UFException.ErrorNo_UFApplicationException, message, innerException)
        { 

        }


        protected UFApplicationException(int errNo,CResource message)
            : base(errNo,message)
        {

        }

        protected UFApplicationException( int errNo, CResource message, Exception innerException)
            : base(errNo, message, innerException)
        {

        }
        #endregion

        #region serialization

        protected UFApplicationException(
                SerializationInfo info,
                StreamingContext context
            )
            : base(info, context)
        { 
          
        }

        #endregion
    }
}

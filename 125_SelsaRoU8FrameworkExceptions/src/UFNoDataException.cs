/*
 * Reports missing data as a UFApplicationException with ErrorNo_UFNoDataException (-1010003).
 * Every constructor builds a new CResource from the fixed UFNoDataException_ResourceId, with the
 * caller's dataName as a nested argument when one is given. The message text therefore always
 * comes from that one resource, and only the named data varies.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;
using SelsaRo.U8.Framework.Resource;

namespace SelsaRo.U8.Framework.Exceptions
{
    /// <summary>
    /// 无数据异常类
    /// </summary>
    [Serializable()]
    public class UFNoDataException : UFApplicationException
    {
        #region ctor
        public const string UFNoDataException_ResourceId = "SelsaRo.U8.Framework.Exceptions.UFNoDataException";
        
        /// <summary>
        /// Without a data name the resource carries no argument.
        /// </summary>
        public UFNoDataException()
            : base(UFException.ErrorNo_UFNoDataException, new CResource(UFNoDataException_ResourceId))
        {}

        public UFNoDataException(CResource dataName)
            : base(UFException.ErrorNo_UFNoDataException,new CResource(UFNoDataException_ResourceId,dataName))
        { 
        }

        public UFNoDataException(CResource dataName, Exception innerException)
            : base(UFException.ErrorNo_UFNoDataException, new CResource(UFNoDataException_ResourceId, dataName), innerException)
        { 
        }

        /// <summary>
        /// Even with a subclass-supplied error number, the dataName is still wrapped in the no-data
        /// resource.
        /// </summary>
        protected UFNoDataException(int errNo,CResource dataName)
            : base(errNo, new CResource(UFNoDataException_ResourceId, dataName))
        { 
        }

        protected UFNoDataException(int errNo,CResource dataName, Exception innerException)
            : base(errNo, new CResource(UFNoDataException_ResourceId, dataName), innerException)
        { 
        }
        #endregion

        #region serialization
        /// <summary>
        /// 反序列化
        /// </summary>
        protected UFNoDataException(
            SerializationInfo info,
            StreamingContext context)
            : base(info, context)
        {}


        #endregion
    }
}

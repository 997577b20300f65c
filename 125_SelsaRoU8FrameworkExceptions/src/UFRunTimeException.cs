/*
 * Represents an unexpected runtime failure and derives directly from Exception rather than
 * UFException, so it has no CResource, Level or ErrorNo. It keeps two strings: the description
 * that Message returns in place of the base message, and the inner exception's text, exposed as
 * RuntimeMessage. Both start empty and are set only by the constructors. GetObjectData and the
 * deserialization constructor carry them across serialization under their ConstDef keys.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace SelsaRo.U8.Framework.Exceptions
{
    /// <summary>
    /// 系统运行时异常，表示代码中出现了不可预知的错误
    /// </summary>
    [Serializable()]
    public class UFRunTimeException : Exception
    {
        private string __runtimeExceptionDesc = "";
        private string __innerExceptionDesc = "";

        #region ctor
        public UFRunTimeException()
        {
        }

        /// <summary>
        /// innerException must not be null, because its Message is read for both fields. The base
        /// message is empty, while Message returns the inner text.
        /// </summary>
        public UFRunTimeException(Exception innerException)
            : base("",innerException)
        {
            this.__runtimeExceptionDesc = innerException.Message;
            this.__innerExceptionDesc = innerException.Message;
        }

        public UFRunTimeException(string message, Exception innerException)
            : base(message, innerException)
        {
            this.__runtimeExceptionDesc = message;
            this.__innerExceptionDesc = innerException.Message;
        }

        /// <summary>
        /// Both descriptions stay at their empty defaults.
        /// </summary>
        protected UFRunTimeException(int errNo)
        {
        }

        /// <summary>
        /// Only the description is set, so RuntimeMessage stays empty even when innerException is
        /// given.
        /// </summary>
        protected UFRunTimeException(int errNo,string message, Exception innerException)
            : base(message, innerException)
        {
            this.__runtimeExceptionDesc = message;
        }
        #endregion

        #region  properties

        public override string Message
        {
            get
            {
                return this.__runtimeExceptionDesc;
            }
        }

        /// <summary>
        /// 异常错误信息
        /// </summary>
        public string RuntimeMessage
        {
            get
            {
                return this.__innerExceptionDesc;
            }
        }
        #endregion

        #region serialization 

        /// <summary>
        /// 序列化UFRunTimeException类，写入__runtimeExceptionDesc和__innerExceptionDesc字段
        /// </summary>
        [SecurityPermission(SecurityAction.Demand, SerializationFormatter = true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
            info.AddValue(ConstDef.Serialize_UFRunTimeException_Desc, this.__runtimeExceptionDesc);
            info.AddValue(ConstDef.Serialize_UFRunTimeException_InnerDesc, this.__innerExceptionDesc);
        }
        /// <summary>
        /// 反序列化UFRunTimeException类，读取__runtimeExceptionDesc和__innerExceptionDesc字段
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        protected UFRunTimeException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            this.__runtimeExceptionDesc = info.GetString(ConstDef.Serialize_UFRunTimeException_Desc);
            this.__innerExceptionDesc = info.GetString(ConstDef.Serialize_UFRunTimeException_InnerDesc);
        }
        #endregion
    }
}

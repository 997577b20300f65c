/*
 * An ApplicationException subclass that adds no data of its own: its constructors pass a message,
 * an optional inner exception, or serialization data straight to the base class.
 */
using System;

namespace UFIDA.U8.UAP.UI.Runtime.List.Exceptions
{
    /// <summary>
    /// 过滤器退出异常。
    /// </summary>
    [Serializable]
    class FilterExitException : ApplicationException
    {
        public FilterExitException(string Message) : base(Message) { }
        public FilterExitException(string Message, Exception InnerException) : base(Message, InnerException) { }
        protected FilterExitException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context) { }
    }
}

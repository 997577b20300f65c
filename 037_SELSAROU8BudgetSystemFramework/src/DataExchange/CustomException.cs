/*
 * An ApplicationException that keeps its own message text and an optional source exception in
 * private fields instead of passing them to the base class. Every constructor calls the
 * parameterless base constructor, so the base message and InnerException stay unset, and Message
 * is overridden to return the custom text instead.
 */
using System;
using System.Runtime.Serialization;
using SELSARO.U8.Budget.SystemFramework.Utility;


namespace SELSARO.U8.Budget.SystemFramework.DataExchange
{
    /// <summary>
    /// 自定义的异常类。
    /// </summary>
    [Serializable]
    public class CustomException : ApplicationException
    {

        private Exception sourceException = null;
        /// <summary>
        /// Default text for every constructor that takes no message, including the one that takes
        /// only a source exception.
        /// </summary>
        private string applicationMessage = "程序出现异常！";

        /// <summary>
        /// 构造函数
        /// </summary>
        public CustomException()
        {
            // Only the parameterless constructor puts a placeholder exception here; the
            // message-only constructor leaves SourceException null.
            this.sourceException = new ApplicationException();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="applicationMessage"></param>
        public CustomException(string applicationMessage)
        {
            this.applicationMessage = applicationMessage;
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="serializationInfo"></param>
        /// <param name="context"></param>
        protected CustomException(
         SerializationInfo serializationInfo,
         StreamingContext context) { }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="applicationMessage"></param>
        /// <param name="sourceException"></param>
        public CustomException(string applicationMessage, Exception sourceException)
        {
            this.applicationMessage = applicationMessage;
            this.sourceException = sourceException;
        }

        /// <summary>
        /// Keeps the default message text; the source exception's own message is not copied into
        /// Message.
        /// </summary>
        public CustomException(Exception sourceException)
        {
            this.sourceException = sourceException;
        }
 
        /// <summary>
        /// 应用程序自定义的异常信息
        /// </summary>
        public string ApplicationMessage
        {
            get
            {
                return this.applicationMessage;
            }
        }

        /// <summary>
        /// 异常信息
        /// </summary>
        public override string Message
        {
            get
            {
                // Returns the custom text, not base.Message, so handlers and logs that read
                // Message see the text given to this class.
                return this.applicationMessage;
            }
        }

        /// <summary>
        /// 源异常
        /// </summary>
        public Exception SourceException
        {
            get
            {
                return this.sourceException;
            }
        }

    }
}

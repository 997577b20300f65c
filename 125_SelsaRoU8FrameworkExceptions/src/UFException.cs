/*
 * Root of the CResource-based exceptions: it stores a localizable CResource, records an error
 * number in HResult (exposed as ErrorNo), and carries a settable Level. The base
 * ApplicationException message is the resource's SOAP text. The Message override formats the
 * stored resource through ResourceFormatter and falls back to the base text only when no resource
 * is set, which is the case for the string and number-only constructors. GetObjectData and the
 * deserialization constructor write and read the resource and level under ConstDef keys after the
 * standard exception fields, and ToSoap turns any exception into SOAP text.
 */
using System;
using SelsaRo.U8.Framework.Resource;
using System.Security.Permissions;
using System.Runtime.Serialization;
using System.IO;
using System.Runtime.Serialization.Formatters.Soap;

namespace SelsaRo.U8.Framework.Exceptions
{

    /// <summary>
    /// UAP内部异常都派生于UFException，UFException派生于C#标准的ApplicationException.
    /// </summary>
    [Serializable()]
    public class UFException : ApplicationException
    {
        /// <summary>
        /// Error numbers that the subclasses put into HResult; ErrorNo returns whichever one the
        /// constructor chose.
        /// </summary>
        public const int ErrorNo_UFException = -1010000;
        public const int ErrorNo_UFSystemException = -1010001;
        public const int ErrorNo_UFRunTimeException = -1010001;
        public const int ErrorNo_UFApplicationException = -1010002;
        public const int ErrorNo_UFNoDataException = -1010003;
        public const int ErrorNo_UFBusinessException = -1010004;
        public const int ErrorNo_UFSQLException = -1010005;
        public const int ErrorNo_UFUserContextException = -1010006;
        public const int ErrorNo_DACException = -1010100;
        public const int ErrorNo_BOException = -1010200;
        public const int ErrorNo_BFException = -1010400;
        public const int ErrorNo_UIPException = -1010600;


        private readonly CResource __messageResource;

        /// <summary>
        /// Defaults to 0 and changes only through Level. No constructor takes it, but it is
        /// serialized and restored.
        /// </summary>
        private int __level;

        #region ctor

        public UFException(CResource message)
            : base(message.ToSoap())//将资源转为Soap，而不是将资源标识转为处理后的字符串
        {
            this.HResult = ErrorNo_UFException;
            this.__messageResource = message;
        }

        public UFException(CResource message, Exception innerException)
            : base(message.ToSoap(), innerException)
        {
            this.HResult = ErrorNo_UFException;
            this.__messageResource = message;
        }

        /// <summary>
        /// Sets neither the message resource nor a base message, so Message falls back to the
        /// default text supplied by the base exception class.
        /// </summary>
        protected UFException(int errNo)
        {
            this.HResult = errNo;
        }

        protected UFException(int errNo, string message)
            : base(message)
        {
            this.HResult = errNo;
        }

        protected UFException(int errNo, string message, Exception innerException)
            : base(message, innerException)
        {
            this.HResult = errNo;
        }

        protected UFException(int errNo, CResource message)
            : base(message.ToSoap())
        {
            this.HResult = errNo;
            this.__messageResource = message;
        }

        protected UFException(int errNo, CResource message, Exception innerException)
            : base(message.ToSoap(), innerException)
        {
            this.HResult = errNo;
            this.__messageResource = message;
        }

        #endregion

        public CResource MessageResource
        {
            get { return __messageResource; }
        }

        /// <summary>
        /// 为不改动全系统源代码，增加的属性
        /// </summary>
        public int ErrorNo
        {
            get { return HResult; }
        }

        public int Level
        {
            get
            {
                return this.__level;
            }
            set
            {
                this.__level = value;
            }
        }

        public override string Message
        {
            get
            {
                string strMsg = "";
                if (this.__messageResource != null)
                {
                    strMsg = ResourceFormatter.Format(this.__messageResource);
                }
                else
                {
                    strMsg = base.Message;
                }
                return strMsg;
            }
        }

        /// <summary>
        /// Serializes the whole exception into a SOAP XML string, including inner exceptions and
        /// any subclass fields written by GetObjectData.
        /// </summary>
        public static string ToSoap(Exception ex)
        {
            SoapFormatter sf = new SoapFormatter();
            Stream st = new MemoryStream();
            sf.Serialize(st, ex);
            // Serialize leaves the position at the end of the stream, so without this rewind
            // ReadToEnd would return an empty string.
            st.Seek(0, SeekOrigin.Begin);
            return new StreamReader(st).ReadToEnd();
        }

        /// <summary>
        /// 序列化，写入messageResource及error级别
        /// </summary>
        [SecurityPermission(SecurityAction.Demand,SerializationFormatter=true)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData (info,context);
            info.AddValue(ConstDef.Serialize_UFException_MessageResource,this.__messageResource);
            info.AddValue(ConstDef.Serialize_UFException_ExceptionLevel, this.__level);
        }
        /// <summary>
        /// 反序列化，读取messageResource及error级别
        /// </summary>
        protected UFException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            this.__messageResource = (CResource)info.GetValue(ConstDef.Serialize_UFException_MessageResource, typeof(CResource));
            // GetInt32 throws a SerializationException if the level key is missing, so the data
            // must have been written by this GetObjectData.
            this.__level = info.GetInt32(ConstDef.Serialize_UFException_ExceptionLevel);
        }
    }
}

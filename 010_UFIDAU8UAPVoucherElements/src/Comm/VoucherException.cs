/*
 * Defines the voucher module's exception, which carries the class, method and row where an error
 * occurred, plus an error category. Constructors that don't take these values set them to empty
 * strings and UnKonwn. The overridden ToString joins them into one tab-separated line and also
 * sends that line to LogHelper's error log, so every call to ToString writes a log entry.
 */
using System;
using System.Text;
using System.Runtime.Serialization;

namespace UFIDA.U8.UAP.Voucher.Elements.Comm
{
    /// <summary>
    /// 单据自定义异常类
    /// </summary>
    [Serializable]
    public class VoucherException : System.ApplicationException
    {
        //记录发生异常的类名
        private string occurClass;
        //记录发生异常的方法名
        private string occurMethod;

        //记录发生异常的行数
        private string occurRowNo;

        //异常类型
        private ExceptionTypeEnum exceptionType;

        //通常无需重写的属性  用于parse易用性考虑  直接抛异常
        private bool IsThrowException;

        /// <summary>
        /// 发生异常的所在类
        /// </summary>
        public string OccurClass
        {
            get
            {
                return occurClass;
            }
        }

        /// <summary>
        /// 发生异常的所在方法
        /// </summary>
        public string OccurMethod
        {
            get
            {
                return occurMethod;
            }
        }

        public VoucherException(string Message) : base(Message)
        {
            occurClass = "";
            occurMethod = "";
            occurRowNo = "";
            exceptionType = ExceptionTypeEnum.UnKonwn;
            IsThrowException = true;
        }

        /// <summary>
        /// This is the only overload that lets the caller set IsThrowException; every other
        /// constructor sets it to true.
        /// </summary>
        public VoucherException(string ClassName, string MethodName, bool isThrowException, string Message)
            : base(Message)
        {
            occurClass = ClassName;
            occurMethod = MethodName;
            occurRowNo = "";
            this.exceptionType = ExceptionTypeEnum.UnKonwn;
            IsThrowException = isThrowException;
        }

        public VoucherException(string ClassName, string MethodName, string Message)
            : base(Message)
        {
            occurClass = ClassName;
            occurMethod = MethodName;
            occurRowNo = "";
            exceptionType = ExceptionTypeEnum.UnKonwn;
            IsThrowException = true;
        }

        /// <summary>
        /// The row number is held as a string and shown as given in ToString; other constructors
        /// leave it empty.
        /// </summary>
        public VoucherException(string ClassName, string MethodName, string RowNo, string Message)
            : base(Message)
        {
            occurClass = ClassName;
            occurMethod = MethodName;
            occurRowNo = RowNo;
            exceptionType = ExceptionTypeEnum.UnKonwn;
            IsThrowException = true;
        }

        /// <summary>
        /// This is the only overload that sets the error category; all others leave it as UnKonwn.
        /// </summary>
        public VoucherException(string ClassName, string MethodName, string RowNo, ExceptionTypeEnum exceptionType, string Message)
            : base(Message)
        {
            occurClass = ClassName;
            occurMethod = MethodName;
            occurRowNo = RowNo;
            this.exceptionType = exceptionType;
            IsThrowException = true;
        }

        public VoucherException(string Message, Exception InnerException)
            : base(Message, InnerException)
        {
            occurClass = "";
            occurMethod = "";
            occurRowNo = "";
            exceptionType = ExceptionTypeEnum.UnKonwn;
            IsThrowException = true;
        }

        /// <summary>
        /// Deserialization constructor: only the base exception state is read from info. The class,
        /// method, row and category are reset to their defaults rather than restored.
        /// </summary>
        protected VoucherException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            occurClass = "";
            occurMethod = "";
            occurRowNo = "";
            exceptionType = ExceptionTypeEnum.UnKonwn;
            IsThrowException = true;
        }

        /// <summary>
        /// 异常信息的格式化 
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            // Output looks like 错误发生位置：类：Voucher\t 方法:GetTable\t 错误行：\t错误类型:UnKonwn\t错误信息:text,
            // with empty fields left blank.
            StringBuilder sb = new StringBuilder();
            sb.Append("错误发生位置：");
            sb.Append("类：");
            sb.Append(occurClass);
            sb.Append("\t 方法:");
            sb.Append(occurMethod);
            sb.Append("\t 错误行：");
            sb.Append(occurRowNo);
            sb.Append("\t错误类型:");
            sb.Append(this.exceptionType.ToString());
            sb.Append("\t错误信息:");
            sb.Append(this.Message);
            // Logging happens inside ToString, so code that formats or prints the exception
            // several times writes one error entry each time.
            LogHelper.WriteError(sb.ToString());
            return sb.ToString();
        }
    }
}

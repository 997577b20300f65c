/*
 * Holds one attached message record as plain string properties: two pairs of user ID and password,
 * a URL, an email address with its title and body, a file name, the assembly, namespace, class,
 * constructor arguments and method name of something to call, and year, sub ID, data source, date,
 * server code, serial and direction values. Each property only stores and returns its backing
 * field; nothing here is parsed, checked or derived. Every backing field starts as an empty string
 * except the ID field, which starts as null. The class is marked Serializable, so all of these
 * fields travel with the object when it is serialized.
 */
using System;

namespace SELSARO.U8.Budget.SystemFramework.DataExchange
{
    /// <summary>
    /// 追加信息对象类
    /// </summary>
    [Serializable]
    public class AppendMessage
    {
        /// <summary>
        /// Unlike every other field here, this one has no initializer, so ID reads as null rather
        /// than "" until it is set; code that compares it to "" or calls methods on it must allow
        /// for that.
        /// </summary>
        private string mID;
        /// <summary>
        /// 追加信息ID
        /// </summary>
        public string ID
        {
            get { return mID; }
            set { mID = value; }
        }

        private string mIIS_UserID = "";
        /// <summary>
        /// iis服务器的用户ID
        /// </summary>
        public string IIS_UserID
        {
            get { return mIIS_UserID; }
            set { mIIS_UserID = value; }
        }

        private string mIIS_UserPWD = "";
        /// <summary>
        /// iis服务器的用户的口令
        /// </summary>
        public string IIS_UserPWD
        {
            get { return mIIS_UserPWD; }
            set { mIIS_UserPWD = value; }
        }

        private string mZT_UserID = "";
        /// <summary>
        /// 中转站的用户ID
        /// </summary>
        public string ZT_UserID
        {
            get { return mZT_UserID; }
            set { mZT_UserID = value; }
        }

        private string mZT_UserPWD = "";
        /// <summary>
        /// 中转站的用户的口令
        /// </summary>
        public string ZT_UserPWD
        {
            get { return mZT_UserPWD; }
            set { mZT_UserPWD = value; }
        }

        private string mURL = "";
        /// <summary>
        /// URL地址
        /// </summary>
        public string URL
        {
            get { return mURL; }
            set { mURL = value; }
        }

        private string mEmail = "";
        /// <summary>
        /// Email
        /// </summary>
        public string Email
        {
            get { return mEmail; }
            set { mEmail = value; }
        }

        private string mFileName = "";
        /// <summary>
        /// 传输文件名称
        /// </summary>
        public string FileName
        {
            get { return mFileName; }
            set { mFileName = value; }
        }

        private string mWebClient = "";
        /// <summary>
        /// 调用服务端接口
        /// </summary>
        public string WebClient
        {
            get { return mWebClient; }
            set { mWebClient = value; }
        }

        /// <summary>
        /// The call target is described only by text: assembly name, namespace, class name,
        /// constructor arguments and method name are five separate strings, and nothing in this
        /// class joins them or checks that they fit together.
        /// </summary>
        private string mAssmblyName = "";
        /// <summary>
        /// 调用接口程序集名
        /// </summary>
        public string AssmblyName
        {
            get { return mAssmblyName; }
            set { mAssmblyName = value; }
        }

        private string mCodeNamespace = "";
        /// <summary>
        /// 代码命名空间
        /// </summary>
        public string CodeNamespace
        {
            get { return mCodeNamespace; }
            set { mCodeNamespace = value; }
        }

        private string mCodeClassName = "";
        /// <summary>
        /// 类型名
        /// </summary>
        public string CodeClassName
        {
            get { return mCodeClassName; }
            set { mCodeClassName = value; }
        }

        /// <summary>
        /// All constructor arguments are kept in one string, so any splitting into separate values
        /// is left to whoever reads it.
        /// </summary>
        private string mConstructArgs = "";
        /// <summary>
        /// 构造函数参数
        /// </summary>
        public string ConstructArgs
        {
            get { return mConstructArgs; }
            set { mConstructArgs = value; }
        }

        private string mMethodName = "";
        /// <summary>
        /// 调用方法名
        /// </summary>
        public string MethodName
        {
            get { return mMethodName; }
            set { mMethodName = value; }
        }

        private string mSubID = "";
        /// <summary>
        /// 年结构ID
        /// </summary>
        public string SubID
        {
            get { return mSubID; }
            set { mSubID = value; }
        }

        private string mDataSource = "";
        /// <summary>
        /// 数据来源
        /// </summary>
        public string DataSource
        {
            get { return mDataSource; }
            set { mDataSource = value; }
        }

        /// <summary>
        /// The year is held as text, not a number, so no range or format is enforced.
        /// </summary>
        private string mYearID = "";
        /// <summary>
        /// 年度
        /// </summary>
        public string YearID
        {
            get { return mYearID; }
            set { mYearID = value; }
        }

        /// <summary>
        /// The date is free text with no enforced format, so any code that parses it must agree on
        /// one.
        /// </summary>
        private string mOpDate = "";
        /// <summary>
        /// 操作日期
        /// </summary>
        public string OpDate
        {
            get { return mOpDate; }
            set { mOpDate = value; }
        }

        private string mServerCode = "";
        /// <summary>
        /// 服务器代码
        /// </summary>
        public string ServerCode
        {
            get { return mServerCode; }
            set { mServerCode = value; }
        }

        private string mSerial = "";
        /// <summary>
        /// 服务器流水
        /// </summary>
        public string Serial
        {
            get { return mSerial; }
            set { mSerial = value; }
        }

        private string mEmailTitle = "";
        /// <summary>
        /// 邮件标题
        /// </summary>
        public string EmailTitle
        {
            get { return mEmailTitle; }
            set { mEmailTitle = value; }
        }

        private string mEmailContent = "";
        /// <summary>
        /// 邮件内容
        /// </summary>
        public string EmailContent
        {
            get { return mEmailContent; }
            set { mEmailContent = value; }
        }

        /// <summary>
        /// The setter accepts any string; the 1 and 2 meanings above are not checked, and a new
        /// object holds "", which is neither.
        /// </summary>
        private string mUpOrDown = "";
        /// <summary>
        /// 上下行表示，1上行，2下行
        /// </summary>
        public string UpOrDown
        {
            get { return mUpOrDown; }
            set { mUpOrDown = value; }
        }
    }
}

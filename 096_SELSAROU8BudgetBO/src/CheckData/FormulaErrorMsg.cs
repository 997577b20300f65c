/*
 * Holds one formula check result as four plain strings: the formula's code and name, an error
 * message and an error type, with no validation or behaviour.
 */
namespace SELSARO.U8.Budget.BO.CheckData
{
    public class FormulaErrorMsg 
    {
        /// <summary>
        /// 公式编码
        /// </summary>
        private string mFormulaCode;
        /// <summary>
        /// Formula name; like the code and the message, it stays null until a caller sets it.
        /// </summary>
        private string mFormulaName;
        /// <summary>
        /// 错误信息
        /// </summary>
        private string mErrorMsg;
        /// <summary>
        /// 错误类型
        /// </summary>
        private string mErrorType = "";

        public FormulaErrorMsg()
        {
        }

        /// <summary>
        /// 公式编码
        /// </summary>
        public string FormulaCode
        {
            get { return mFormulaCode; }
            set { mFormulaCode = value; }
        }

        /// <summary>
        /// 公式名称
        /// </summary>
        public string FormulaName
        {
            get { return mFormulaName; }
            set { mFormulaName = value; }
        }

        /// <summary>
        /// 错误信息
        /// </summary>
        public string ErrorMsg
        {
            get { return mErrorMsg; }
            set { mErrorMsg = value; }
        }

        /// <summary>
        /// 错误类型
        /// </summary>
        public string ErrorType
        {
            // Returns an empty string, not null, when never set, because mErrorType is initialised
            // to "".
            get { return mErrorType; }
            set { mErrorType = value; }
        }
    }
}

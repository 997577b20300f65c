/*
 * Holds the result of checking one form: its code, its name and a collection of formula error
 * messages, each kept in a plain read-write property.
 */
namespace SELSARO.U8.Budget.BO.CheckData
{
    public class CheckError
    {
        public CheckError()
        {
        }

        private string mFormCode;
        private string mFormName;
        /// <summary>
        /// The constructor leaves this null, so no collection exists until a caller assigns one.
        /// </summary>
        private FormulaErrorMsgCollection mErrorMsgCollection;

        public string FormCode
        {
            set
            {
                mFormCode = value;
            }
            get
            {
                return mFormCode;
            }
        }
        public string FormName
        {
            set
            {
                mFormName = value;
            }
            get
            {
                return mFormName;
            }
        }
        public FormulaErrorMsgCollection ErrorMsgCollection
        {
            set
            {
                mErrorMsgCollection = value;
            }
            get
            {
                return mErrorMsgCollection;
            }
        }
    }
}

namespace SelsaRo.U8.HR.Common
{
    /// <summary>
    /// The outcome of a business or data call: success, the message shown to the user, the code of the
    /// field or error concerned and any further text. Read as a bool it is its success.
    /// </summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class ResultInfo
    {
        private bool _isSuccess;
        private string _errorMessage = "";
        private string _errorCode = "";
        private string _extendMessage = "";

        public ResultInfo()
        {
        }

        public ResultInfo(bool isSuccess)
        {
            _isSuccess = isSuccess;
        }

        public bool ISSuccess
        {
            get { return _isSuccess; }
            set { _isSuccess = value; }
        }

        public string ErrorMessage
        {
            get { return _errorMessage; }
            set { _errorMessage = value; }
        }

        public string ErrorCode
        {
            get { return _errorCode; }
            set { _errorCode = value; }
        }

        public string ExtendMessage
        {
            get { return _extendMessage; }
            set { _extendMessage = value; }
        }

        public static implicit operator bool(ResultInfo info)
        {
            return info != null && info.ISSuccess;
        }
    }
}

namespace EVVOLIN.HR.PR.Model
{
    /// <summary>The outcome of a call: success, the message for the user and the text of an exception.</summary>
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.AutoDual)]
    public class Result
    {
        public bool Success;
        public string ErrMsg;
        public string ExceptionMsg;
    }
}

using System;

namespace SelsaRo.U8.Framework.LoginContext
{
    /// <summary>
    /// The context a client hands to the server with every call: the signed-in user's token, the
    /// sub-system (product) it works in and the task id of that sub-system's sign-in.
    /// </summary>
    [Serializable]
    public class CalledContext
    {
        public string token;
        public string subId;
        public string TaskID;
    }
}

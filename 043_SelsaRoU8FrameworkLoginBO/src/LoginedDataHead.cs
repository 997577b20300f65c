using System;

namespace SelsaRo.U8.Framework.Login.BO
{
    /// <summary>
    /// A client's sign-in (CommonParameters.Para3 of Authenticate): the password change it asks for, and what
    /// it gets back: whether the account is a company account, the session's settings as kept, the task id.
    /// </summary>
    [Serializable]
    public class LoginedDataHead
    {
        public bool ChangePwd;
        public string NewPassword;
        public bool IsCompanyVer;
        public string UserInfo;
        public string TaskID;
    }
}

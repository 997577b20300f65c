using System;
using SelsaRo.U8.Framework.LoginContext;

namespace SelsaRo.U8.IM.Framework.LoginService
{
    /// <summary>
    /// The signed-in user an IM server call runs for, from the context the client hands over:
    /// the EX login service (user data by token, permissions) that the shared archive objects
    /// take, plus the connection string in the ADO form the COM parts open.
    /// </summary>
    [Serializable]
    public class LoginService : SelsaRo.U8.EX.Common.LoginService
    {
        public LoginService(CalledContext context)
            : base(context)
        {
        }

        /// <summary>The account connection string as sign-in keeps it (with its OLE DB provider).</summary>
        public string ConnectionStringForCom
        {
            get { return UserInfo.ConnString; }
        }
    }
}

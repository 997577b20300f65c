using SelsaRo.U8.Framework.LoginContext;
using U8Login;

namespace SelsaRo.U8.EX.Common.StaticService
{
    public partial class VBLoginService
    {
        /// <summary>Builds the VB login of a caller from the token of its sign-in session.</summary>
        private static clsLogin ConstructVBLogin(CalledContext _calledContext)
        {
            clsLogin login = new clsLoginClass();
            if (!login.ConstructLogin(_calledContext.token))
            {
                throw new System.UnauthorizedAccessException(login.ShareString);
            }
            return login;
        }
    }
}

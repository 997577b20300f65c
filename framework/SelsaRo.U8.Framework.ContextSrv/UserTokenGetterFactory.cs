namespace SelsaRo.U8.Framework.ContextSrv
{
    public class UserTokenGetterFactory
    {
        /// <summary>The getter that reads the token of the client's sign-in.</summary>
        public static IUserTokenGetter CreateDefault()
        {
            return new SignInTokenGetter();
        }

        private class SignInTokenGetter : IUserTokenGetter
        {
            public string CurrentUserToken
            {
                get { return SignInSession.UserToken; }
            }
        }
    }
}

using SelsaRo.U8.Framework.Login.UI;

namespace DTF.Tests
{
    /// <summary>The sign-in the integration layer makes before it calls the entry (account 001 on this machine, 2024).</summary>
    internal static class SignIn
    {
        private static bool __done;

        public static void Demo()
        {
            if (__done) return;
            clsLogin login = new clsLogin();
            login.login("MO", "demo", "", "localhost", "2024-02-01", "001", "");
            Cryptography.LoginInfo = login.GetLoginInfo();
            Cryptography.m_userToken = login.userToken;
            __done = true;
        }
    }
}

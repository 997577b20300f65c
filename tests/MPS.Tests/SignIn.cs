using SelsaRo.U8.Framework.Login.UI;
using Xunit;

// The tests share the sign-in of the process: they run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MPS.Tests
{
    /// <summary>The client sign-in the screens, facades and plug-in run under (account 001 on this machine, 2024).</summary>
    internal static class SignIn
    {
        private static bool __done;

        public static void Demo()
        {
            if (__done) return;
            clsLogin login = new clsLogin();
            login.login("MP", "demo", "", "localhost", "2024-02-01", "001", "");
            Cryptography.LoginInfo = login.GetLoginInfo();
            Cryptography.m_userToken = login.userToken;
            __done = true;
        }
    }
}

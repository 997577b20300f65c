using SelsaRo.U8.Framework.Login.UI;

// a process holds one portal sign-in at a time: the tests sign in one after another
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace HR.Tests
{
    static class SignIn
    {
        /// <summary>Signs in for HR as App.config says, as a host does.</summary>
        public static clsLogin Portal()
        {
            var login = new clsLogin();
            Xunit.Assert.True(login.login("HB"), login.ErrDescript);
            return login;
        }

        /// <summary>The sign-in as the product's COM components take it.</summary>
        public static U8Login.clsLogin U8()
        {
            U8Login.clsLogin login = new U8Login.clsLoginClass();
            Xunit.Assert.True(login.ConstructLogin(Portal().userToken));
            return login;
        }
    }
}

using System;
using System.Reflection;
using SelsaRo.U8.Framework.LoginContext;

namespace SelsaRo.U8.Framework.ContextSrv
{
    /// <summary>
    /// Reads the client's sign-in: the sign-in component (assembly SelsaRo.U8.Framework.Login.UI)
    /// keeps the signed-in user in the static fields LoginInfo and m_userToken of its class
    /// Cryptography, as the sign-in BO reads them too.
    /// </summary>
    internal static class SignInSession
    {
        private static Type holder;

        private static object Field(string name)
        {
            if (holder == null)
            {
                holder = Assembly.Load("SelsaRo.U8.Framework.Login.UI").GetType("SelsaRo.U8.Framework.Login.UI.Cryptography", true);
            }
            return holder.GetField(name, BindingFlags.Public | BindingFlags.Static).GetValue(null);
        }

        public static UserData LoginInfo
        {
            get { return Field("LoginInfo") as UserData; }
        }

        public static string UserToken
        {
            get { return Field("m_userToken") as string; }
        }
    }
}

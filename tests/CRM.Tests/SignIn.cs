using System;
using System.IO;
using Microsoft.Win32;
using SelsaRo.U8.Framework.Login.BO;
using SelsaRo.U8.Framework.LoginContext;
using selsaro.VariousTech.securityAndCreditIdentity;

namespace CRM.Tests
{
    /// <summary>
    /// The session a screen works in: the build output registered as the install folder (the sign-in
    /// service reads bin/AppServer), and a product context whose user token the sign-in service signed.
    /// </summary>
    internal static class SignIn
    {
        public static readonly string Bin = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", "..", "bin"));

        public static ProductContext Context()
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Selsaro\WF\V8.700\Install\CurrentInstPath"))
            {
                key.SetValue("", Bin);
            }
            selsaroSecurityToken token = new selsaroSecurityToken("demo", Guid.NewGuid().ToString());
            token.hashValue = typeof(CreditIdentity).GUID.ToString();
            ProductContext context = new ProductContext();
            context.calledContext.token = TokenCreator.CreateSignedToken(token, typeof(CreditIdentity));
            context.calledContext.subId = "CS";
            return context;
        }
    }
}

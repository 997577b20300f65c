// Host stand-in for the portal's sign-in dialog: registers the program's folder as the install folder when none is
// registered (as the installer does), then signs the user in through the application server's sign-in service
// (CreditIdentity, in this process) and, when a sub-system is named, signs in to it; prints what comes back.
// Usage: SignInClient <data source@account> <user> <password> <date yyyy-MM-dd> [sub-system] [new password]
using System;
using Microsoft.Win32;
using SelsaRo.U8.Framework.Login.BO;
using SelsaRo.U8.Framework.LoginContext;
using selsaro.VariousTech.securityAndCreditIdentity;

namespace SignInClient
{
    static class Program
    {
        static int Main(string[] args)
        {
            if (args.Length < 4)
            {
                Console.Error.WriteLine("usage: SignInClient <data source@account> <user> <password> <yyyy-MM-dd> [sub-system] [new password]");
                return 2;
            }
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Selsaro\WF\V8.700\Install\CurrentInstPath"))
            {
                if (string.IsNullOrEmpty(key.GetValue("") as string))
                    key.SetValue("", AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            }
            CreditIdentity service = new CreditIdentity();
            UserData data = new UserData();
            data.uuid = Guid.NewGuid().ToString();
            CommonParameters paras = new CommonParameters();
            try
            {
                service.extractSymmetricKey(data, ref paras);
                service.GetSymmProvider(data, ref paras);
                SymmetricCryptography crypto = new SymmetricCryptography(SymmetricProvider.TripleDES);
                crypto.Key = Convert.FromBase64String(paras.Para1);
                crypto.IV = Convert.FromBase64String((string)paras.Para3);
                data.DataSource = args[0];
                data.UserId = crypto.EncryptString(args[1]);
                data.Password = crypto.EncryptString(args[2]);
                data.operDate = args[3];
                data.cSubID = args.Length > 4 ? args[4] : "AA";
                data.LanguageID = "zh-CN";
                LoginedDataHead head = new LoginedDataHead();
                head.ChangePwd = args.Length > 5;
                head.NewPassword = crypto.EncryptString(args.Length > 5 ? args[5] : "");
                paras.Para3 = head;
                service.Authenticate(data, ref paras);
                Console.WriteLine("signed in: token " + paras.Para1 + ", licence " + (paras.Para2 ? "granted" : "refused"));
                if (args.Length > 4)
                {
                    paras.Para1 = Environment.MachineName;
                    paras.Para3 = args[4];
                    service.SubAuthenticate(data, ref paras);
                    Console.WriteLine("signed in to " + args[4]);
                }
                return 0;
            }
            catch (CustomError e)
            {
                Console.Error.WriteLine("refused (" + e.ResourceID + "): " + e.Message);
                return 1;
            }
        }
    }
}

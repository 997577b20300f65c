// Stand-in for the scheduler that raises the CRM customer-value alert (it runs outside this program): signs in through
// the sign-in stand-in (settings in CustValueAlert.exe.config), registers the program's folder as the install folder
// when none is registered (as the installer does), creates the COM adapter of part 007 and asks it to calculate every
// customer value model's pyramid for the session of that sign-in's user token (or of the token given); prints the
// adapter's answer (True when the history was calculated and stored, False when it failed).
// Usage: CustValueAlert [user token]
using System;
using Microsoft.Win32;
using SelsaRo.U8.CRM.Adapter;
using SelsaRo.U8.Framework.Login.UI;

namespace CustValueAlert
{
    static class Program
    {
        static int Main(string[] args)
        {
            clsLogin login = new clsLogin();
            if (!login.login("CS"))
            {
                Console.Error.WriteLine("sign-in failed: " + login.ErrDescript);
                return 1;
            }
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Selsaro\WF\V8.700\Install\CurrentInstPath"))
            {
                if (string.IsNullOrEmpty(key.GetValue("") as string))
                    key.SetValue("", AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'));
            }
            ICustValueAlertAdapter adapter = new CustValueAlertAdapter();
            bool done = adapter.BeginPyramidCalcu(args.Length > 0 ? args[0] : login.userToken);
            Console.WriteLine("BeginPyramidCalcu: " + done);
            return done ? 0 : 1;
        }
    }
}

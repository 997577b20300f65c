// Stand-in for the UFMail8Config COM class CUFMailCfg: the mail server settings, read from the registry
// key HKEY_CURRENT_USER\Software\UFMail8Config (values Smtp, UserAddr, MailUser, MailPassword).
// Without an Smtp value the mail server counts as not set up.
using Microsoft.Win32;

namespace UFMail8Config.Net
{
    public partial class CUFMailCfgClass
    {
        public bool bSetup;
        public string sSmtp = "";
        public string sUserAddr = "";
        public string sMailUser = "";
        public string sMailPassword = "";

        public void ReadConfig()
        {
            RegistryKey key = Registry.CurrentUser.OpenSubKey(@"Software\UFMail8Config");
            if (key != null)
            {
                sSmtp = (string)key.GetValue("Smtp", "");
                sUserAddr = (string)key.GetValue("UserAddr", "");
                sMailUser = (string)key.GetValue("MailUser", "");
                sMailPassword = (string)key.GetValue("MailPassword", "");
                key.Close();
            }
            bSetup = sSmtp.Trim() != "";
        }
    }
}

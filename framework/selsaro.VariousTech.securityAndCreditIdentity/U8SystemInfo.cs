using System;
using Microsoft.Win32;

namespace selsaro.VariousTech.securityAndCreditIdentity
{
    /// <summary>Facts of this installation: where the program is installed and which workstation this is.</summary>
    public class U8SystemInfo
    {
        private const string InstallKey = @"SOFTWARE\Selsaro\WF\V8.700\Install\CurrentInstPath";

        /// <summary>The install folder: the default value of the install key, "" when the program is not registered.</summary>
        public string CurrentInsPath()
        {
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(InstallKey))
            {
                return key == null ? "" : Convert.ToString(key.GetValue(""));
            }
        }

        /// <summary>The workstation's identity: a GUID made from the machine name, the same on every call.</summary>
        public string WorkStationGUID()
        {
            using (System.Security.Cryptography.MD5 md5 = System.Security.Cryptography.MD5.Create())
            {
                return new Guid(md5.ComputeHash(System.Text.Encoding.UTF8.GetBytes(Environment.MachineName.ToUpperInvariant()))).ToString().ToUpperInvariant();
            }
        }

        /// <summary>The enterprise type id of an account (UA_Account.cEntType), trimmed.</summary>
        public static string ToEntTypeID(string entType)
        {
            return entType == null ? "" : entType.Trim();
        }
    }
}

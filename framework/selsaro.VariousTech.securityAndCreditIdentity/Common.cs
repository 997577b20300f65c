using System;
using System.Collections;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Cryptography;
using System.Text.RegularExpressions;
using SelsaRo.U8.Framework.LoginContext;

namespace selsaro.VariousTech.securityAndCreditIdentity
{
    /// <summary>
    /// The client of the licence server (the "right server") and the helpers sign-in uses. No licence server can
    /// be reached from here, so every licence call is refused: no serial number, no licence seat (a sub-system
    /// sign-in stays a trial, IsDemo), no licences counted; no call goes to any address.
    /// </summary>
    public class Common
    {
        /// <summary>Asks the licence server for the workstation's serial number: refused.</summary>
        public static bool CallRightSerialNum(string rightServer, string workStationSerial, ref UserData data)
        {
            return false;
        }

        /// <summary>Asks the licence server for a seat of the sub-system: refused, so the sign-in stays a trial with no task.</summary>
        public static void CallLogin(string rightServer, string workStationSerial, string operDate, string subId, ref SubSystemDataHead data)
        {
            data.IsDemo = true;
            data.TaskID = string.Empty;
        }

        /// <summary>Gives a seat back: none was taken.</summary>
        public static void CallLogout(string rightServer, string workStationSerial, string subId, string taskId)
        {
        }

        /// <summary>The licences of the sub-system the licence server holds: none.</summary>
        public static int GetSubKeys(string rightServer, string workStationSerial, string subId)
        {
            return 0;
        }

        /// <summary>Connects the workstation to the licence server: refused, no serial information.</summary>
        public static string CallConnect(string rightServer, string workStationSerial, string subId, string serial)
        {
            return string.Empty;
        }

        /// <summary>Connects again to the licence server after a licence seat was locked: refused.</summary>
        public static void ReCallConnect(string rightServer, string serverName, string subId, string serial)
        {
        }

        /// <summary>
        /// Checks the licence client file beside the system: the session (uuid) is kept only when
        /// the file is there and can be read; otherwise it is cleared.
        /// </summary>
        public static void GetSHA1FromFile(ref string uuid, string file)
        {
            try
            {
                using (FileStream stream = File.OpenRead(file))
                using (SHA1 sha1 = SHA1.Create())
                {
                    sha1.ComputeHash(stream);
                }
            }
            catch (Exception)
            {
                uuid = null;
            }
        }

        /// <summary>
        /// The session's other connection strings: "DAC", the SQL-framework database of the same server, made
        /// from the account connection by naming the SQLFramework catalog.
        /// </summary>
        public static void GetUserDataSecondConnstring(string connString, ref Hashtable secondConnString)
        {
            if (secondConnString == null)
            {
                secondConnString = new Hashtable();
            }
            secondConnString["DAC"] = Regex.Replace(connString, "initial catalog=[^;]*", "initial catalog=SQLFramework", RegexOptions.IgnoreCase);
        }

        /// <summary>A value as text (Base64 of its binary form), to keep it in the session's data.</summary>
        public static string Serialize(string name, object value)
        {
            using (MemoryStream stream = new MemoryStream())
            {
                new BinaryFormatter().Serialize(stream, value ?? new Hashtable());
                return Convert.ToBase64String(stream.ToArray());
            }
        }

        public static object Deserialize(string text, string name)
        {
            using (MemoryStream stream = new MemoryStream(Convert.FromBase64String(text)))
            {
                return new BinaryFormatter().Deserialize(stream);
            }
        }

        /// <summary>Reads a password kept in a setting in the encoded form SecurityPolicy.EnPassWord writes.</summary>
        public static string decode(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return string.Empty;
            }
            char[] plain = new char[value.Length + 1];
            CommDecode(value.ToCharArray(), plain);
            return new string(plain, 0, value.Length);
        }

        /// <summary>Decodes an encoded password into dest, ending with a 0 when dest has room.</summary>
        public static void CommDecode(char[] source, char[] dest)
        {
            int i = 0;
            for (; i < source.Length && i < dest.Length; i++)
            {
                dest[i] = (char)(source[i] - SecurityPolicy.Shift(i));
            }
            if (i < dest.Length)
            {
                dest[i] = (char)0;
            }
        }
    }
}

/*
 * Encrypts and decrypts with TripleDES, using a key and IV fetched from a key store by a uuid and
 * its MD5 hash. ValidateToken must succeed first: it turns the user token into a uuid, loads the
 * key and IV, and keeps a ready cipher in symm, which the one-argument encrypt and decrypt
 * overloads use. The three-argument EncryptString does its own lookup on each call and never
 * touches symm. Failures are reported through errMsg rather than by exceptions.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;
using System.Security.Permissions;
using System.Diagnostics;
using selsaro.VariousTech.securityAndCreditIdentity;
namespace SelsaRo.U8.Framework.CryptographyService.BF
{
    [GuidAttribute("f11ba142-3738-4632-9364-e873ba72daa9")]
    public class Cryptography
    {
        /// <summary>
        /// Stays null until ValidateToken succeeds.
        /// </summary>
        private SymmetricCryptography symm;
        public string errMsg
        {
            get { return m_errMsg; }
        }
        /// <summary>
        /// Set only on failure paths; a later successful call leaves an earlier message in place.
        /// </summary>
        private string m_errMsg=string.Empty;
        public Cryptography() { }

        public string EncryptString(string Value) {
            // Before a successful ValidateToken this returns null instead of throwing.
            if (symm == null) return null;
            return symm.EncryptString(Value);
        }
        public byte[] EncryptString(byte[] Value) {
            if (symm == null) return null;
            return symm.EncryptString(Value);
        }
        public Stream EncryptString(Stream Value) {
            if (symm == null) return null;
            return symm.EncryptString(Value);
        }
        public string EncryptString(string Value, string uuid, object temp) //给系统相关提供的接口
        {
            string key = string.Empty;
            string iv = string.Empty;
            hashCryptography hashProvider = new hashCryptography(HashProvider.MD5);
            // The key store gets both the uuid and its MD5 hash; any false result is reported as
            // expiry.
            bool isValid = CallKeyStorage().GetSymmProvider(uuid,hashProvider.HashString(uuid),ref key,ref iv);
            // Unlike the one-argument overloads, failure here yields an empty string, not null.
            if (!isValid) { m_errMsg = "usertoken is not valid, reason is:Expired"; return string.Empty; }
            // This local cipher hides the field, so the validated cipher stays unchanged.
            SymmetricCryptography symm = new SymmetricCryptography(SymmetricProvider.TripleDES);
            // Key and IV arrive as Base64 text; malformed text makes FromBase64String throw.
            symm.Key = Convert.FromBase64String(key);
            symm.IV = Convert.FromBase64String(iv);
            return symm.EncryptString(Value);
        }

        public string DecryptString(string Value) {
            if (symm == null) return null;
            return symm.DecryptString(Value);
        }
        public byte[] DecryptString(byte[] Value) {
            if (symm == null) return null;
            return symm.DecryptString(Value);
        }
        public Stream DecryptString(Stream Value) {
            if (symm == null) return null;
            return symm.DecryptString(Value);
        }
        public bool ValidateToken(string userToken)
        {
            TokenValidator validator = new TokenValidator();
            string uuid = validator.ValidateRegistration(userToken);
            // A null or empty uuid means the validator rejected the token, and its FailureReason
            // is copied into errMsg.
            if (uuid == null || uuid.Length == 0)
            {
                m_errMsg = "usertoken is not valid, reason is:" + validator.FailureReason;
                return false;
            }
            string key = string.Empty;
            string iv = string.Empty;
            hashCryptography hashProvider = new hashCryptography(HashProvider.MD5);
            bool isValid = CallKeyStorage().GetSymmProvider(uuid, hashProvider.HashString(uuid), ref key, ref iv);
            if (!isValid) { m_errMsg = "usertoken is not valid, reason is:Expired"; return false; }
            // The field is replaced only after the key lookup succeeds, so a failed validation
            // keeps any earlier cipher.
            symm = new SymmetricCryptography(SymmetricProvider.TripleDES);
            symm.Key = Convert.FromBase64String(key);
            symm.IV = Convert.FromBase64String(iv);
            return true;
        }

        private string encode(string Value)
        {
            SymmetricCryptography symm1 = new SymmetricCryptography(SymmetricProvider.TripleDES);
            symm1.Key = Convert.FromBase64String("<TRIPLEDES_KEY_BASE64>");
            symm1.IV = Convert.FromBase64String("<TRIPLEDES_IV_BASE64>");
            return symm1.EncryptString(Value);
        }
        private void WriteLog(string errMsg, EventLogEntryType errType) {
            // Registers the source under the named log on first use, which usually needs
            // administrative rights.
            if (!EventLog.SourceExists("selsaro_CryptographyService")) {
                EventLog.CreateEventSource("selsaro_CryptographyService", "selsaroLog");
            }
            EventLog log = new EventLog();
            log.Source = "selsaro_CryptographyService";
            log.WriteEntry(errMsg, errType);
        }

        private SelsaRo.U8.Framework.KeyManage.BF.KeyStorage CallKeyStorage()
        {
            if (CommonAPI.keyStorage == null)
            {
                CommonAPI.keyStorage = new KeyManage.BF.KeyStorage();
            }
            // The shared store is typed loosely, so this cast throws if it holds some other type.
            return (SelsaRo.U8.Framework.KeyManage.BF.KeyStorage)CommonAPI.keyStorage;
        }
    }
}

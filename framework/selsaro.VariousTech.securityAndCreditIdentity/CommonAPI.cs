using System;
using System.Security.Cryptography;
using System.Text;

namespace selsaro.VariousTech.securityAndCreditIdentity
{
    /// <summary>What the security library shares in a process: the session key store.</summary>
    public class CommonAPI
    {
        /// <summary>The process's key store (SelsaRo.U8.Framework.KeyManage.BF.KeyStorage), made by its first user.</summary>
        public static object keyStorage;

        /// <summary>
        /// Derives the key and IV that a session's data is kept under from the session's uuid:
        /// the uuid is hashed 100 times with SHA1 to a salt, and key and IV are drawn from the uuid
        /// and that salt, so the same uuid always gives the same key and IV.
        /// </summary>
        public static void GenerateKey(string uuid, ref byte[] key, ref byte[] iv, SymmetricProvider provider)
        {
            byte[] salt = Encoding.UTF8.GetBytes(uuid);
            using (SHA1 sha1 = SHA1.Create())
            {
                for (int i = 0; i < 100; i++)
                {
                    salt = sha1.ComputeHash(salt);
                }
            }
            PasswordDeriveBytes pdb = new PasswordDeriveBytes(uuid, salt, "SHA512", 1000);
            key = pdb.GetBytes(provider == SymmetricProvider.TripleDES ? 24 : 32);
            iv = pdb.GetBytes(provider == SymmetricProvider.TripleDES ? 8 : 16);
        }
    }
}

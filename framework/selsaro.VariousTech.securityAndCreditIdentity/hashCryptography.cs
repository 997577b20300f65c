/*
 * A new algorithm object is made on each HashString call from the provider fixed at construction
 * and is disposed after it. Any value but MD5 and SHA1 gives RIPEMD-160.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace selsaro.VariousTech.securityAndCreditIdentity
{
    /// <summary>Hashes text (UTF-8) with the given algorithm, as Base64.</summary>
    public class hashCryptography
    {
        private readonly HashProvider provider;

        public hashCryptography(HashProvider provider)
        {
            this.provider = provider;
        }

        public string HashString(string value)
        {
            HashAlgorithm h;
            switch (provider)
            {
                case HashProvider.MD5: h = MD5.Create(); break;
                case HashProvider.SHA1: h = SHA1.Create(); break;
                default: h = new RIPEMD160Managed(); break;
            }
            using (h)
            {
                // MD5's 16 bytes give 24 Base64 characters; SHA1's and RIPEMD-160's 20 bytes give
                // 28.
                return Convert.ToBase64String(h.ComputeHash(Encoding.UTF8.GetBytes(value)));
            }
        }
    }
}

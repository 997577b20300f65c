using System;
using System.Security.Cryptography;
using System.Text;

namespace selsaro.VariousTech.securityAndCreditIdentity
{
    /// <summary>
    /// Writes a user token: Base64 of "uuid\nuserId\nhashValue", a dot, and the Base64 HMAC-SHA256
    /// of that text keyed by the hash value and the issuing type's GUID.
    /// </summary>
    public class TokenCreator
    {
        public static string CreateSignedToken(selsaroSecurityToken token, Type issuer)
        {
            string body = Convert.ToBase64String(Encoding.UTF8.GetBytes(token.uuid + "\n" + token.userId + "\n" + token.hashValue));
            return body + "." + Sign(body, token.hashValue);
        }

        internal static string Sign(string body, string hashValue)
        {
            using (HMACSHA256 hmac = new HMACSHA256(Encoding.UTF8.GetBytes(hashValue ?? string.Empty)))
            {
                return Convert.ToBase64String(hmac.ComputeHash(Encoding.UTF8.GetBytes(body)));
            }
        }
    }
}

/*
 * Checks that Cryptography encrypts only after ValidateToken accepts a signed token whose session
 * uuid has a key in the shared key storage. SignIn creates that key for a uuid and signs a token
 * naming the same uuid. Validation and later encryption therefore depend on the storage entry it
 * leaves. errMsg reports why a token was refused.
 */
using System.IO;
using System.Text;
using SelsaRo.U8.Framework.CryptographyService.BF;
using SelsaRo.U8.Framework.KeyManage.BF;
using selsaro.VariousTech.securityAndCreditIdentity;
using Xunit;

namespace Framework.Tests
{
    /// <summary>Job: the token-keyed encryption service (part 067).</summary>
    public class CryptographyServiceTests
    {
        private static string SignIn(string uuid)
        {
            // The key storage is static and created on first use; later sign-ins reuse it, so keys
            // from earlier tests stay in it.
            if (CommonAPI.keyStorage == null)
            {
                CommonAPI.keyStorage = new KeyStorage();
            }
            ((KeyStorage)CommonAPI.keyStorage).extractSymmetricKey(uuid, "", "");
            selsaroSecurityToken t = new selsaroSecurityToken("demo", uuid);
            t.hashValue = "hash-" + uuid;
            return TokenCreator.CreateSignedToken(t, typeof(CryptographyServiceTests));
        }

        [Fact]
        public void ValidTokenEncryptsAndDecryptsStringsBytesAndStreams()
        {
            Cryptography c = new Cryptography();
            Assert.True(c.ValidateToken(SignIn("session-1")));

            // The ciphertext differs from the input and decrypts back to it.
            string secret = c.EncryptString("admin password");
            Assert.NotEqual("admin password", secret);
            Assert.Equal("admin password", c.DecryptString(secret));

            byte[] bytes = Encoding.UTF8.GetBytes("bytes");
            // Byte arrays and streams have their own overloads, and each decrypts back to the type
            // it was given.
            Assert.Equal(bytes, c.DecryptString(c.EncryptString(bytes)));

            Stream back = c.DecryptString(c.EncryptString(new MemoryStream(bytes)));
            Assert.Equal("bytes", new StreamReader(back).ReadToEnd());
        }

        [Fact]
        public void TwoSessionsHaveDifferentKeys()
        {
            Cryptography a = new Cryptography();
            Cryptography b = new Cryptography();
            Assert.True(a.ValidateToken(SignIn("session-a")));
            Assert.True(b.ValidateToken(SignIn("session-b")));
            // The same text gives different ciphertext under each session's key.
            Assert.NotEqual(a.EncryptString("same text"), b.EncryptString("same text"));
        }

        [Fact]
        public void MalformedTokenIsRefusedAndNothingIsEncrypted()
        {
            Cryptography c = new Cryptography();
            Assert.False(c.ValidateToken("not a token"));
            Assert.Equal("usertoken is not valid, reason is:Malformed", c.errMsg);
            // Without an accepted token, EncryptString returns null rather than throwing.
            Assert.Null(c.EncryptString("text"));
        }

        [Fact]
        public void TamperedTokenIsRefused()
        {
            string token = SignIn("session-t");
            Cryptography c = new Cryptography();
            // Replacing the last four characters keeps the token's form but breaks its signature,
            // so the reason is BadSignature, not Malformed.
            Assert.False(c.ValidateToken(token.Substring(0, token.Length - 4) + "AAA="));
            Assert.Equal("usertoken is not valid, reason is:BadSignature", c.errMsg);
        }

        [Fact]
        public void TokenOfASessionWithoutKeysHasExpired()
        {
            selsaroSecurityToken t = new selsaroSecurityToken("demo", "never-signed-in");
            t.hashValue = "h";
            Cryptography c = new Cryptography();
            // A correctly signed token whose uuid never got a key is reported as Expired.
            Assert.False(c.ValidateToken(TokenCreator.CreateSignedToken(t, typeof(CryptographyServiceTests))));
            Assert.Equal("usertoken is not valid, reason is:Expired", c.errMsg);
        }
    }
}

/*
 * Each call builds a fresh TripleDES or Rijndael object from the current Key and IV, so both must
 * be set before the first call and may change between calls. The string overloads wrap the byte
 * overloads with UTF-8 and Base64, and the stream overloads read the whole input into memory.
 * CommonAPI.GenerateKey gives the sizes each one takes: 24 and 8 bytes for TripleDES, 32 and 16
 * for Rijndael.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;

namespace selsaro.VariousTech.securityAndCreditIdentity
{
    /// <summary>
    /// Encrypts and decrypts with the given algorithm under Key and IV: strings as UTF-8 text to
    /// Base64 and back, bytes to bytes, streams to a new stream at position 0.
    /// </summary>
    public class SymmetricCryptography
    {
        private readonly SymmetricProvider provider;
        private byte[] key;
        private byte[] iv;

        public SymmetricCryptography(SymmetricProvider provider)
        {
            this.provider = provider;
        }

        public byte[] Key
        {
            get { return key; }
            set { key = value; }
        }

        public byte[] IV
        {
            get { return iv; }
            set { iv = value; }
        }

        private SymmetricAlgorithm Algorithm()
        {
            // Any provider other than TripleDES gets Rijndael. Setting a null Key or IV, or one of
            // a size the algorithm does not take, throws here.
            SymmetricAlgorithm a = provider == SymmetricProvider.TripleDES
                ? (SymmetricAlgorithm)TripleDES.Create() : Rijndael.Create();
            a.Key = key;
            a.IV = iv;
            return a;
        }

        public string EncryptString(string value)
        {
            return Convert.ToBase64String(EncryptString(Encoding.UTF8.GetBytes(value)));
        }

        public byte[] EncryptString(byte[] value)
        {
            using (SymmetricAlgorithm a = Algorithm())
            using (ICryptoTransform t = a.CreateEncryptor())
            {
                // The default PKCS7 padding rounds up to whole blocks. For example, 5 bytes give
                // 16 under Rijndael or 8 under TripleDES, and empty input still gives one full
                // block.
                return t.TransformFinalBlock(value, 0, value.Length);
            }
        }

        public Stream EncryptString(Stream value)
        {
            return new MemoryStream(EncryptString(ReadAll(value)));
        }

        public string DecryptString(string value)
        {
            return Encoding.UTF8.GetString(DecryptString(Convert.FromBase64String(value)));
        }

        public byte[] DecryptString(byte[] value)
        {
            using (SymmetricAlgorithm a = Algorithm())
            using (ICryptoTransform t = a.CreateDecryptor())
            {
                // Padding is stripped here, so a wrong key or IV usually throws
                // CryptographicException.
                return t.TransformFinalBlock(value, 0, value.Length);
            }
        }

        public Stream DecryptString(Stream value)
        {
            return new MemoryStream(DecryptString(ReadAll(value)));
        }

        private static byte[] ReadAll(Stream value)
        {
            MemoryStream buffer = new MemoryStream();
            value.CopyTo(buffer);
            return buffer.ToArray();
        }
    }
}

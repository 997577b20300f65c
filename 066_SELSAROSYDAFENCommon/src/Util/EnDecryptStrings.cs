/*
 * Encrypts and decrypts strings with TripleDES, producing and consuming Base64 text. The
 * constructor derives the key from a fixed password, so text encrypted by one instance decrypts
 * with any other instance built the same way.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace SELSARO.SYDAFEN.Common.Util
{
    #region 实现字符串加解密算法类
    ///<summary>
    /// 实现字符串加解密算法类
    ///</summary>
    public class EnDecryptStrings  
    {
        //tripleDES  des
        TripleDESCryptoServiceProvider des;

        private string password = string.Empty;

        /// <summary>
        /// 初始化函数
        /// </summary>
        public EnDecryptStrings()
        {
            password = "YOUR-ENCRYPTION-PASSWORD";
            //des
            des = new TripleDESCryptoServiceProvider();
            // MD5 yields 16 bytes, which TripleDES accepts as a two-part key; the same password
            // always yields the same key.
            MD5CryptoServiceProvider MD5 = new MD5CryptoServiceProvider();
            byte[] pass = MD5.ComputeHash(UTF8Encoding.ASCII.GetBytes(password));
            MD5 = null;
            des.Key = pass;
            // ECB mode uses no IV, so decryption needs nothing but the key and the Base64 text.
            des.Mode = CipherMode.ECB;
        }
        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="original">用于加密的串</param>
        /// <returns>加密后的字符串</returns>
        public string EncryptString(string original)
        {
            string enstrings = string.Empty;
            try
            {
                // The UTF-8 bytes are padded to whole 8-byte blocks with the default PKCS7
                // padding; for example 5 bytes become one 8-byte block, whose Base64 form is 12
                // characters.
                byte[] buff = Encoding.UTF8.GetBytes(original);
                enstrings = Convert.ToBase64String(des.CreateEncryptor().TransformFinalBlock(buff, 0, buff.Length));
            }
            catch (Exception e)
            {
                throw e;
            }
            return enstrings;
        }
        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="encrypted">密文</param>
        /// <returns>明文</returns>
        public string DecryptString(string encrypted)
        {
            string destrings = string.Empty;
            try
            {
                // Invalid Base64 raises FormatException here, and a wrong key or truncated data
                // usually raises CryptographicException from the padding check; both reach the
                // caller.
                byte[] buff = Convert.FromBase64String(encrypted); 
                destrings = Encoding.UTF8.GetString(des.CreateDecryptor().TransformFinalBlock(buff,0,buff.Length));
            }
            catch (Exception e)
            {
                throw e;
            }
            return destrings;
        }
    }
    #endregion
}

/*
 * Wraps one TripleDES provider whose key is the MD5 hash of a fixed passphrase, set up once in the
 * constructor. Encrypt and Decrypt each process a whole byte array in ECB mode with the provider's
 * default PKCS7 padding. Because every instance derives the same key, bytes produced by Encrypt on
 * one instance can be decrypted by any other. Any failure is rethrown as CustomException, with the
 * original exception inside.
 */
using System;
using System.Data;
using System.Security.Cryptography;
using System.Text;
using System.Security;
using System.Security.Principal;
using System.Xml.Serialization;

namespace SELSARO.U8.Budget.SystemFramework.DataExchange
{
    public class EnDecrypt //加减密模块
    {
        #region --Des算法加密解密
		
		private TripleDESCryptoServiceProvider des;//定义des
		// 密钥
		
		String password = string.Empty;
		public  EnDecrypt()
		{
			password = "ENCRYPTION_KEY_PLACEHOLDER" ; //密码key
		
			des = new TripleDESCryptoServiceProvider();
			
			MD5CryptoServiceProvider md5= new MD5CryptoServiceProvider();
			
			// MD5 yields 16 bytes, which TripleDES accepts as a 128-bit key, so the same
			// passphrase always gives the same key.
			byte[] buff24=md5.ComputeHash(System.Text.Encoding.ASCII.GetBytes(password));
			md5=null;
			des.Key = buff24;

			//Mode 页面模式值包括：
//			CipherMode.CBC 密码块链模式。在该模式中，如果１～３个字节模式块仍然存在（即１～３字节构成的最后一个空的块），它将沿着７为边界添加以零为值的填充符。在该模式中，在需要加密之前，每一个简答文本块都将与先前加密的密码块进行异或操作。初始化向量在第一个未加密数据块的加密过程中取代先前的加密数据。
//			CipherMode.ECB 电子码本模式。在该模式中，如果１～３个字节模式块仍然存在（即１～３字节构成的最后一个空的块），它将沿着７为边界添加以零为值的填充符。ECB 模式不能隐藏包含在简答文本中的模式，因此该模式对于加密大消息来说并不安全。
//			CipherMode.CFB 密码反馈模式。在该模式中，需要加密的简答文本不是以块为单位的，但是它们以片断为单位。每一片断的大小以位为单位进行描述，并且从１到块大小的任意位数。在该模式中，加密的方式与 CBC 的方式相同，另外，以前的加密密码将被充满８个字节的初始化向量对称地移位。在加密每一片断（而不是整个块）的情况下，在加密前每一片断的简单文本将与最后一个密码的密码片段相异或。
//			CipherMode.OFB 输出反馈模式。该模式和 CFB 关系密切。它们之间使用的系统是相同的，唯一的区别是，在该模式中，每个密码片段的值将与 DesEncrypt 反馈（而不是简读文本反馈）的内容异或。与 CFB 一样，充满８个字节的初始化向量在 DesEncrypt 反馈的过程中被移位。
//			CipherMode.CTS 密码挪用窃取。该模式是以密码文本为基础实现的，并假设以密码文本为基础的简单文本是由零或者更多的１６位数据块组成的。倒数第二个密码块（如果有的话）将与最后一个简答文本块进行异或操作，这样可以保证最后的加密块将用于初始化向量异或。
			des.Mode = System.Security.Cryptography.CipherMode.ECB;  
							  
		}
        /// <summary>
        /// 加密
        /// </summary>
        /// <param name="original"></param>
        /// <returns></returns>
        public byte[] Encrypt(byte[] original)
        {	
            byte[] EncryptText = null;//加密样本为空
            try
            {
                byte[] toEncryptArray = original;
                // A fresh encryptor finishes the whole array in one TransformFinalBlock and always
                // adds padding, so the output is the input length rounded up to the next multiple
                // of 8: 10 bytes give 16, and 16 give 24. A null input throws inside the try and
                // becomes CustomException.
                EncryptText = des.CreateEncryptor().TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
            }
            catch (Exception e)
            {
                throw new CustomException("数据加密失败！", e);
            }
            return EncryptText;
        }
        /// <summary>
        /// 解密
        /// </summary>
        /// <param name="encrypted"></param>
        /// <returns></returns>
        public byte[] Decrypt(byte[] encrypted)
        {
            byte[] DecryptText = null;//加密样本为空
            try
            {
				byte[] toDecryptArray = encrypted;
				

                // The input must be a whole number of 8-byte blocks produced with this key. A
                // wrong length, key or padding makes the provider throw, and that error is wrapped
                // here.
                DecryptText = des.CreateDecryptor().TransformFinalBlock(toDecryptArray,0,toDecryptArray.Length);
            }
            catch (Exception e)
            {
                throw new CustomException("数据解密失败！", e);
            }
            return DecryptText;
        }

        #endregion
    }
}

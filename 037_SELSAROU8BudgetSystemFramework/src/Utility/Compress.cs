/*
 * Wraps BudgetZip's clsZipClass, whose CompBuffer2 and UnCompBuffer2 work on strings. The byte
 * methods convert their input to Base64, call the string routine, and decode the returned string
 * from Base64, so the library must return Base64 text. The string methods pass text straight
 * through, and failures inside the try become AppException with key System.Err.Compress or
 * System.Err.UnCompress.
 */
using System;
using BudgetZip;

namespace SELSARO.U8.Budget.SystemFramework.Utility
{
    /// <summary>
    /// 压缩数据的类。
    /// </summary>
    public class Compress
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public Compress() { }


        /// <summary>
        /// 解压缩
        /// </summary>
        /// <param name="Content">被解压缩的内容</param>
        /// <returns>解压缩后的内容</returns>
        public static byte[] UnCompByte(byte[] Content)
        {
            String output;
            try
            {

                // A null Content throws on Content.Length inside the try, so it also appears as
                // AppException System.Err.UnCompress.
                output = new clsZipClass().UnCompBuffer2(Convert.ToBase64String(Content, 0, Content.Length)).ToString();
            }
            catch
            {
                throw (new AppException("System.Err.UnCompress", new string[0]));
            }
            // Decoding happens outside the try, so a result that is not Base64 throws
            // FormatException instead of AppException.
            return Convert.FromBase64String(output);
        }

        /// <summary>
        /// 压缩
        /// </summary>
        /// <param name="Content">被压缩的内容</param>
        /// <returns>压缩后的内容</returns>
        public static byte[] CompByte(byte[] Content)
        {
            String output;
            try
            {
                clsZipClass zip = new clsZipClass();
                output = zip.CompBuffer2(Convert.ToBase64String(Content, 0, Content.Length));
            }
            catch
            {
                throw (new AppException("System.Err.Compress", new string[0]));
            }
            // As in UnCompByte, a result that is not Base64 fails here with FormatException rather
            // than AppException.
            return Convert.FromBase64String(output);
        }

        /// <summary>
        /// 压缩
        /// </summary>
        /// <param name="content">被压缩的内容</param>
        /// <returns>压缩后的内容</returns>
        public static String CompString(String content)
        {

            try
            {
                clsZipClass zip = new clsZipClass();
                return zip.CompBuffer2(content);
            }
            catch
            {
                throw (new AppException("System.Err.Compress", new string[0]));
            }
        }
        /// <summary>
        ///  解压缩
        /// </summary>
        /// <param name="content">被压缩的内容</param>
        /// <returns>压缩后的内容</returns>
        public static String UnCompString(String content)
        {
            try
            {
                return new clsZipClass().UnCompBuffer2(content).ToString();
            }
            catch
            {
                throw (new AppException("System.Err.UnCompress", new string[0]));
            }
        }

    }
}

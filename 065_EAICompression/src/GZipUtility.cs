/*
 * Converts between text, GZip-compressed bytes and Base64 strings for COM callers. On the compress
 * path, input text becomes UTF-8 bytes, is written through a GZipStream into a MemoryStream, and
 * the result is returned as Base64 or as a byte array. The decompress path reverses this: Base64
 * or raw bytes go through a decompressing GZipStream, ReadDeCompressData copies the output into a
 * MemoryStream, and those bytes are decoded as UTF-8. Plain Base64 encoding and decoding of UTF-8
 * text use the same encoding.
 */
using System;
using System.Linq;
using System.Text;
using System.IO.Compression;
using System.IO;
using System.Runtime.InteropServices;

namespace EAICompression
{
    /// <summary>
    /// The fixed Guid and AutoDispatch class interface let COM clients create this class and call
    /// it through late-bound dispatch.
    /// </summary>
    [Guid("0C21C9D2-2616-4c87-A810-7FEAD297583D")]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class GZipUtility
    {
        /// <summary>
        /// GZip压缩/获得压缩后字符串
        /// </summary>
        /// <param name="inputBytes">要压缩的byte数组</param>
        /// <returns></returns>
        public string CompressToBase64String2(byte[] inputBytes)
        {
            // The output format is the same as CompressToBase64String's.
            // DeCompressFromBase64String can reverse it when the input bytes are UTF-8 text.
            MemoryStream outMem = new MemoryStream();
            // leaveOpen true keeps outMem usable after the GZip stream is closed.
            GZipStream zipStream = new GZipStream(outMem, CompressionMode.Compress, true);
            zipStream.Write(inputBytes, 0, inputBytes.Length);
            // Closing flushes the last compressed block and writes the gzip trailer. Reading
            // outMem before this step would give truncated data.
            zipStream.Close();

            outMem.Position = 0;
            // GetBuffer returns the whole backing array, which can be larger than the data. Only
            // Length bytes are encoded: with 37 bytes written and a capacity of 256, 37 bytes are
            // encoded.
            string retStr = System.Convert.ToBase64String(outMem.GetBuffer(), 0, (int)outMem.Length);

            return retStr;
        }

        /// <summary>
        /// 字符串压缩为Byte数组
        /// </summary>
        /// <param name="inputStr"></param>
        /// <returns></returns>
        private byte[] Compress(string inputStr)
        {
            byte[] inputBytes = System.Text.Encoding.UTF8.GetBytes(inputStr);
            MemoryStream outMem = new MemoryStream();
            GZipStream zipStream = new GZipStream(outMem, CompressionMode.Compress, true); // leaveOpen=true才能从MemoryStream生成byte[]
            zipStream.Write(inputBytes, 0, inputBytes.Length);
            zipStream.Close();

            // zipStream.Close()必须在之前。
            outMem.Position = 0;
            // ToArray copies exactly Length bytes, so no trimming is needed here.
            byte[] retBytes = outMem.ToArray();
            outMem.Close();

            return retBytes;
        }

        /// <summary>
        /// 解压
        /// </summary>
        /// <param name="zipData"></param>
        /// <returns></returns>
        private string DeCompress(byte[] zipData)
        {
            MemoryStream ms = new MemoryStream(zipData);
            ms.Position = 0;
            // No leaveOpen is passed, so closing zipStream also closes ms.
            GZipStream zipStream = new GZipStream(ms, CompressionMode.Decompress);
            MemoryStream outMem = new MemoryStream();

            ReadDeCompressData(zipStream, outMem);

            zipStream.Close();
            string retStr = System.Text.Encoding.UTF8.GetString(outMem.GetBuffer(),0,(int)outMem.Length);
            outMem.Close();
            return retStr;
        }

        /// <summary>
        /// 通过base64编码解压为字符串
        /// </summary>
        /// <param name="base64ZipData"></param>
        /// <returns></returns>
        public string DeCompressFromBase64String(string base64ZipData)
        {
            // Malformed Base64 throws FormatException here. Data that is not valid gzip fails
            // later, while ReadDeCompressData reads it.
            byte[] zipData = System.Convert.FromBase64String(base64ZipData);
            MemoryStream ms = new MemoryStream(zipData);
            ms.Position = 0;
            GZipStream zipStream = new GZipStream(ms, CompressionMode.Decompress);
            MemoryStream outMem = new MemoryStream();

            ReadDeCompressData(zipStream, outMem);

            zipStream.Close();
            string retStr = System.Text.Encoding.UTF8.GetString(outMem.GetBuffer(), 0, (int)outMem.Length);
            outMem.Close();
            return retStr;
        }

        private void ReadDeCompressData(GZipStream zipStream, MemoryStream outMem)
        {
            int rLen=0;
            // Read can return fewer than 100 bytes, so each pass writes exactly rLen bytes. For
            // example, 250 decompressed bytes could arrive as reads of 100, 100 and 50, then 0
            // ends the loop.
            byte[] rData = new byte[100];

            while (true)
            {
                rLen = zipStream.Read(rData, 0, 100);
                if (rLen == 0)
                {
                    break;
                }
                // Seeking to the end before each write makes every chunk append after the previous
                // one.
                outMem.Seek(0, SeekOrigin.End);
                outMem.Write(rData, 0, rLen);
            }
            // The callers decode via GetBuffer and Length, so their result does not depend on this
            // position.
            outMem.Position = 0;                   // reset readPosition
        }

        /// <summary>
        /// base64编码
        /// </summary>
        /// <param name="inputStr"></param>
        /// <returns></returns>
        public string ToBase64String(string inputStr)
        {
            byte[] bytes = System.Text.Encoding.UTF8.GetBytes(inputStr);
            return System.Convert.ToBase64String(bytes);
        }

        /// <summary>
        /// base64解码
        /// </summary>
        /// <param name="base64Str"></param>
        /// <returns></returns>
        public string FromBase64String(string base64Str)
        {
            byte[] bytes = System.Convert.FromBase64String(base64Str);
            // Byte sequences that are not valid UTF-8 decode to replacement characters rather than
            // throwing.
            return System.Text.Encoding.UTF8.GetString(bytes);
        }
        
        /// <summary>
        /// GZip压缩/获得压缩后字符串
        /// </summary>
        /// <param name="inputStr">要压缩的字符串</param>
        /// <returns></returns>
        public string CompressToBase64String(string inputStr)
        {
            // After UTF-8 encoding, the steps are the same as in CompressToBase64String2.
            byte[] inputBytes = System.Text.Encoding.UTF8.GetBytes(inputStr);
            MemoryStream outMem = new MemoryStream();
            GZipStream zipStream = new GZipStream(outMem, CompressionMode.Compress, true);
            zipStream.Write(inputBytes, 0, inputBytes.Length);
            zipStream.Close();

            outMem.Position = 0;
            string retStr = System.Convert.ToBase64String(outMem.GetBuffer(), 0, (int)outMem.Length);

            return retStr;
        }
    }
}

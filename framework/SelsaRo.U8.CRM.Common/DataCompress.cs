/*
 * Turns objects into bytes and back for transport. SerializeSOAP and DeSerializeSOAP use
 * SoapFormatter, while CompressBytes and DecompressBytes use raw deflate, and each pair undoes the
 * other. A value that was serialized and then compressed is restored by calling DecompressBytes
 * first, then DeSerializeSOAP.
 */
using System.IO;
using System.IO.Compression;
using System.Runtime.Serialization.Formatters.Soap;

namespace SelsaRo.U8.CRM.Common
{
    /// <summary>Packs data that crosses the wire: SOAP serialization and deflate compression.</summary>
    public class DataCompress
    {
        private DataCompress()
        {
        }

        public static byte[] CompressBytes(byte[] data)
        {
            using (MemoryStream output = new MemoryStream())
            {
                // Disposing the DeflateStream writes its final block and closes output. ToArray
                // still works on a closed MemoryStream, but calling it inside this block would
                // miss the tail.
                using (DeflateStream zip = new DeflateStream(output, CompressionMode.Compress))
                {
                    zip.Write(data, 0, data.Length);
                }
                return output.ToArray();
            }
        }

        public static byte[] DecompressBytes(byte[] data)
        {
            // Expects raw deflate with no zlib or gzip header, which is what CompressBytes writes.
            using (DeflateStream zip = new DeflateStream(new MemoryStream(data), CompressionMode.Decompress))
            using (MemoryStream output = new MemoryStream())
            {
                zip.CopyTo(output);
                return output.ToArray();
            }
        }

        /// <summary>The value in SOAP form; null gives no bytes.</summary>
        public static byte[] SerializeSOAP(object value)
        {
            // Null maps to an empty array, and DeSerializeSOAP maps empty input back to null, so
            // null survives the round trip.
            if (value == null)
            {
                return new byte[0];
            }
            using (MemoryStream output = new MemoryStream())
            {
                new SoapFormatter().Serialize(output, value);
                return output.ToArray();
            }
        }

        public static object DeSerializeSOAP(byte[] data)
        {
            if (data == null || data.Length == 0)
            {
                return null;
            }
            return new SoapFormatter().Deserialize(new MemoryStream(data));
        }
    }
}

// Stand-in for the BudgetZip COM compressor (outside code): text is deflated and carried as Base64.
namespace BudgetZip
{
    using System;
    using System.IO;
    using System.IO.Compression;
    using System.Text;

    public partial class clsZipClass
    {
        public string CompBuffer2(string buffer)
        {
            MemoryStream output = new MemoryStream();
            using (DeflateStream zip = new DeflateStream(output, CompressionMode.Compress))
            {
                byte[] data = Encoding.UTF8.GetBytes(buffer);
                zip.Write(data, 0, data.Length);
            }
            return Convert.ToBase64String(output.ToArray());
        }

        /// <summary>Inflates what CompBuffer2 made; text that is not such a buffer gives "".</summary>
        public object UnCompBuffer2(string buffer)
        {
            try
            {
                return Inflate(buffer);
            }
            catch (FormatException)
            {
                return "";
            }
            catch (InvalidDataException)
            {
                return "";
            }
        }

        private static string Inflate(string buffer)
        {
            using (DeflateStream zip = new DeflateStream(new MemoryStream(Convert.FromBase64String(buffer)), CompressionMode.Decompress))
            using (StreamReader reader = new StreamReader(zip, Encoding.UTF8))
            {
                return reader.ReadToEnd();
            }
        }
    }
}

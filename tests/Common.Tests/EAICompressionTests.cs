/*
 * Checks GZipUtility's round trips: text compressed to Base64 and back, bytes packed as a stream
 * that GZipStream reads back exactly, and plain Base64 of non-ASCII text.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using EAICompression;
using Xunit;

namespace Common.Tests
{
    public class EAICompressionTests
    {
        [Fact]
        public void CompressedTextComesBackWhole()
        {
            var zip = new GZipUtility();
            string text = "<ufinterface roottag=\"voucher\">凭证 " + new string('x', 5000) + "</ufinterface>";
            string packed = zip.CompressToBase64String(text);
            // The 5000 repeated characters make the packed form shorter than the input.
            Assert.True(packed.Length < text.Length);
            Assert.Equal(text, zip.DeCompressFromBase64String(packed));
        }

        [Fact]
        public void CompressedBytesAreValidGZipOfExactLength()
        {
            byte[] data = Encoding.UTF8.GetBytes("abc abc abc abc");
            string packed = new GZipUtility().CompressToBase64String2(data);
            using (var gz = new GZipStream(new MemoryStream(Convert.FromBase64String(packed)), CompressionMode.Decompress))
            using (var outMem = new MemoryStream())
            {
                gz.CopyTo(outMem);
                // The decompressed bytes equal the input exactly, with nothing extra at the end.
                Assert.Equal(data, outMem.ToArray());
            }
        }

        [Fact]
        public void Base64RoundTripKeepsUnicode()
        {
            var zip = new GZipUtility();
            Assert.Equal("预算 ok", zip.FromBase64String(zip.ToBase64String("预算 ok")));
        }
    }
}

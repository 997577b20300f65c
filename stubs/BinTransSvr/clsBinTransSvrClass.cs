// Stand-in for the BinTransSvr COM class: deflate compression of UTF-8 text, and files moved as Base64 text.
using System;
using System.IO;
using System.IO.Compression;
using System.Text;

namespace BinTransSvr
{
	public partial class clsBinTransSvrClass : clsBinTransSvr
	{
		/// <summary>The text compressed; length comes back as the number of compressed bytes.</summary>
		public object CompressString(string source, ref int length)
		{
			byte[] plain = Encoding.UTF8.GetBytes(source ?? "");
			using (MemoryStream output = new MemoryStream())
			{
				using (DeflateStream deflate = new DeflateStream(output, CompressionMode.Compress, true))
					deflate.Write(plain, 0, plain.Length);
				byte[] compressed = output.ToArray();
				length = compressed.Length;
				return compressed;
			}
		}

		/// <summary>The text of Base64 compressed data; more than bufferSize characters is an error.</summary>
		public string UncompressString(string base64Data, int bufferSize)
		{
			byte[] compressed = Convert.FromBase64String(base64Data);
			using (DeflateStream inflate = new DeflateStream(new MemoryStream(compressed), CompressionMode.Decompress))
			using (StreamReader reader = new StreamReader(inflate, Encoding.UTF8))
			{
				string text = reader.ReadToEnd();
				if (text.Length > bufferSize)
					throw new InternalBufferOverflowException("uncompressed data exceed " + bufferSize + " characters");
				return text;
			}
		}

		/// <summary>Writes the Base64 data to the file.</summary>
		public void DownloadBinaryFile(string path, string base64Data)
		{
			string folder = Path.GetDirectoryName(path);
			if (folder.Length > 0)
				Directory.CreateDirectory(folder);
			File.WriteAllBytes(path, Convert.FromBase64String(base64Data));
		}

		/// <summary>The file's bytes as Base64.</summary>
		public string UploadBinaryFile(string path)
		{
			return Convert.ToBase64String(File.ReadAllBytes(path));
		}
	}
}

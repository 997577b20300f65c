// Stand-in for the BinTransSvr COM interface clsBinTransSvr: the members the callers use.
namespace BinTransSvr
{
	public partial interface clsBinTransSvr
	{
		object CompressString(string source, ref int length);
		string UncompressString(string base64Data, int bufferSize);
		void DownloadBinaryFile(string path, string base64Data);
		string UploadBinaryFile(string path);
	}
}

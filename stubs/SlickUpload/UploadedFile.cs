// Stand-in for SlickUpload's uploaded file: the name it had on the client, its type and size, and where it is kept.
namespace AssistedSolutions.SlickUpload
{
	public partial class UploadedFile
	{
		public string ClientName { get; internal set; }
		public string ContentType { get; internal set; }
		public long ContentLength { get; internal set; }
		public string ServerPath { get; internal set; }
	}
}

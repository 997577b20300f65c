/*
 * Pings the host set through FSHostname (port 0 means ping) for machines in the Client category.
 */
namespace UFida.U8.PUB.DetectorTool
{
	/// <summary>
	/// 文件服务的检测：文件服务器能否到达（ping）。
	/// </summary>
	public class FileServerCheck : ServerCheck
	{
		[CheckProperty]
		public string FSHostname
		{
			get { return hostName; }
			set { hostName = value; }
		}

		public FileServerCheck(string title) : base(title, 0, Category.Client)
		{
		}
	}
}

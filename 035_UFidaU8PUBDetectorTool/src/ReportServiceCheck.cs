/*
 * Connects to the caller-given port on the host set through AppSrvHostName, for machines in the
 * Client category.
 */
namespace UFida.U8.PUB.DetectorTool
{
	/// <summary>
	/// 报表服务的检测：应用服务器上报表服务的端口能否连接。
	/// </summary>
	public class ReportServiceCheck : ServerCheck
	{
		[CheckProperty]
		public string AppSrvHostName
		{
			get { return hostName; }
			set { hostName = value; }
		}

		public ReportServiceCheck(string title, int port) : base(title, port, Category.Client)
		{
		}
	}
}

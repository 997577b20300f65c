namespace UFida.U8.PUB.DetectorTool
{
	/// <summary>
	/// IIS 的检测：本机的 Web 端口 80 能否连接。
	/// </summary>
	public class IISPortCheck : ServerCheck
	{
		[CheckProperty]
		public string HostName
		{
			get { return hostName; }
			set { hostName = value; }
		}

		public IISPortCheck(string title) : base(title, 80, Category.AppSrv)
		{
		}
	}
}

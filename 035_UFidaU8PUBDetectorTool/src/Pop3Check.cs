namespace UFida.U8.PUB.DetectorTool
{
	/// <summary>
	/// 邮件 POP3 服务的检测：POP3 服务器的 110 端口能否连接。
	/// </summary>
	public class Pop3Check : ServerCheck
	{
		[CheckProperty]
		public string Pop3Hostname
		{
			get { return hostName; }
			set { hostName = value; }
		}

		public Pop3Check(string title) : base(title, 110, Category.AppSrv)
		{
		}
	}
}

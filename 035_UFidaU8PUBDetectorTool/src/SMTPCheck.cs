namespace UFida.U8.PUB.DetectorTool
{
	/// <summary>
	/// 邮件 SMTP 服务的检测：SMTP 服务器的 25 端口能否连接。
	/// </summary>
	public class SMTPCheck : ServerCheck
	{
		[CheckProperty]
		public string SMTPHostname
		{
			get { return hostName; }
			set { hostName = value; }
		}

		public SMTPCheck(string title) : base(title, 25, Category.AppSrv)
		{
		}
	}
}

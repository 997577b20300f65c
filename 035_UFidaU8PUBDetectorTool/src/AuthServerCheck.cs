/*
 * Pings the host set through AuthHostname, since port 0 makes ServerCheck ping instead of
 * connecting; it applies to application server installs.
 */
namespace UFida.U8.PUB.DetectorTool
{
	/// <summary>
	/// 加密服务的检测：加密服务器能否到达（ping）。
	/// </summary>
	public class AuthServerCheck : ServerCheck
	{
		[CheckProperty]
		public string AuthHostname
		{
			get { return hostName; }
			set { hostName = value; }
		}

		public AuthServerCheck(string title) : base(title, 0, Category.AppSrv)
		{
		}
	}
}

/*
 * Base class of the host checks. A subclass exposes hostName through its own CheckProperty
 * property and chooses the port and category in its constructor. Check either pings (port 0) or
 * opens a TCP connection, each within 5 seconds. On failure it logs the error and picks a to-do
 * hint according to the port.
 */
using System;
using System.Net.NetworkInformation;
using System.Net.Sockets;

namespace UFida.U8.PUB.DetectorTool
{
	/// <summary>
	/// 服务器服务的检测：子类以带 CheckProperty 的属性取得服务器名。
	/// </summary>
	public abstract class ServerCheck : AbstractCheck
	{
		protected string hostName = string.Empty;
		private int port;

		protected ServerCheck(string title, int port, Category category)
		{
			this.title = title;
			this.port = port;
			checkCategory = category;
		}

		/// <summary>
		/// 连接服务器 hostName 的 port 端口（port 为 0 时只 ping 该服务器），按结果设置是否符合、结果与处理事项。
		/// </summary>
		public override void Check()
		{
			// The failure values are set first, so both the early return and the catch keep them.
			isConform = false;
			todoString = string.Empty;
			resultString = ResourceAccess.GetString("连接失败");
			if (string.IsNullOrEmpty(hostName))
			{
				todoString = ResourceAccess.GetString("没有指定服务器");
				return;
			}
			try
			{
				if (port == 0)
				{
					PingReply reply = new Ping().Send(hostName, 5000);
					if (reply.Status != IPStatus.Success)
						throw new PingException(reply.Status.ToString());
				}
				else
				{
					using (TcpClient client = new TcpClient())
					{
						IAsyncResult ar = client.BeginConnect(hostName, port, null, null);
						// WaitOne limits the connect to 5000 ms; EndConnect then throws if the
						// connection was refused.
						if (!ar.AsyncWaitHandle.WaitOne(5000))
							throw new TimeoutException(hostName + ":" + port);
						client.EndConnect(ar);
					}
				}
				isInstalled = true;
				isConform = true;
				resultString = ResourceAccess.GetString("连接成功");
			}
			catch (Exception e)
			{
				log.Error(title + " " + hostName + ": " + e.Message);
				todoString = port == 0 ? ResourceAccess.GetString("服务器不可到达")
					: string.Format(ResourceAccess.GetString("服务未启动，或防火墙端口未打开（默认 {0}）"), port);
			}
		}
	}
}

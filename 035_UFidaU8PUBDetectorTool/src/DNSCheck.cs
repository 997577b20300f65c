/*
 * Resolves the local, application server and database server names with Dns.GetHostAddresses and
 * skips any name that is empty. It builds one result line of name=address pairs. Any failure marks
 * the check as not conforming and adds a hosts-file hint to the to-do text.
 */
using System;
using System.Net;

namespace UFida.U8.PUB.DetectorTool
{
	/// <summary>
	/// DNS 解析的检测：本机、应用服务器与数据库服务器的名称能否解析为地址。
	/// </summary>
	public class DNSCheck : AbstractCheck
	{
		private string hostName = string.Empty;
		private string appSrvHostName = string.Empty;
		private string dataBaseSrvHostName = string.Empty;

		[CheckProperty]
		public string HostName
		{
			get { return hostName; }
			set { hostName = value; }
		}

		[CheckProperty]
		public string AppSrvHostName
		{
			get { return appSrvHostName; }
			set { appSrvHostName = value; }
		}

		[CheckProperty]
		public string DataBaseSrvHostName
		{
			get { return dataBaseSrvHostName; }
			set { dataBaseSrvHostName = value; }
		}

		public DNSCheck(string title)
		{
			this.title = title;
			isInstalled = true;
			checkCategory = Category.Common;
		}

		/// <summary>
		/// 没有填写的名称不检测；每个名称的第一个地址写入结果。
		/// </summary>
		public override void Check()
		{
			isConform = true;
			resultString = string.Empty;
			todoString = string.Empty;
			// With names a, empty and b, where b cannot be resolved, the result reads "a=<first
			// address> b=?". Each pair ends with a space, which the final Trim removes.
			foreach (string name in new string[] { hostName, appSrvHostName, dataBaseSrvHostName })
			{
				if (name == string.Empty)
					continue;
				try
				{
					IPAddress[] addresses = Dns.GetHostAddresses(name);
					resultString += name + "=" + addresses[0] + " ";
				}
				catch (Exception e)
				{
					log.Error("dns " + name + ": " + e.Message);
					isConform = false;
					resultString += name + "=? ";
					todoString += string.Format(ResourceAccess.GetString("无法解析{0}，请在hosts文件中加入它的地址"), name) + " ";
				}
			}
			resultString = resultString.Trim();
			todoString = todoString.Trim();
		}
	}
}

// Stand-in for the portal sign-in service (member the environment checker calls): GetDataSource(appServer, loginInfo)
// signs in to the application server as the user of loginInfo (<logininfo userid=.. password=.. languageid=.. />) and
// lists the server's data sources. No portal runs here: the stand-in reaches the server's remoting port 11520 (a
// SocketException when nothing listens there) and, as no portal answers on it, lists no data source.
using System;
using System.Net.Sockets;
using System.Xml;

namespace SelsaRo.U8.Framework.Login.UI
{
	public partial class clsLogin
	{
		private const int AppServerPort = 11520;

		public string GetDataSource(string appServer, string loginInfo)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(loginInfo);
			if (doc.DocumentElement.GetAttribute("userid") == "")
				throw new ArgumentException("logininfo names no user");
			using (TcpClient client = new TcpClient())
			{
				client.Connect(appServer, AppServerPort);
			}
			errDescript = "";
			return "";
		}
	}
}

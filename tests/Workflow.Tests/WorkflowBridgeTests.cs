/*
 * Runs end-to-end checks of the workflow web service. A class fixture starts a web host process on
 * a free loopback port, serving the web root, and each test posts a request document as a SOAP
 * Execute call and reads the reply's text. Request builds the request XML from a transport type
 * and a work name, and Error checks an error reply's type and code before returning its describe
 * element. With no database server on the machine, tests that reach the database compare against
 * the message a direct connection produces, and two tests call the adapter in process.
 */
using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Xml;
using SelsaRo.U8.Framework.LoginContext;
using UFIDA.U8.Audit.BusinessService;
using U8Workflow.NORTATIA.Adapter;
using Xunit;

// The web service host and the business API configuration are process-wide: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Workflow.Tests
{
	/// <summary>The U8Interface web service (063) served from its web root by the README's start command.</summary>
	public class U8InterfaceHost : IDisposable
	{
		public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", ".."));
		public static readonly string WebRoot = Path.Combine(Root, "063_U8WorkflowNORTATIA", "web");
		public readonly int Port;
		private readonly Process host;

		public U8InterfaceHost()
		{
			// Binding to port 0 lets the system choose a free port, which is read and then
			// released for the host to take.
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			Port = ((IPEndPoint)free.LocalEndpoint).Port;
			free.Stop();
			ProcessStartInfo start = new ProcessStartInfo("mono", "bin/XspHost.exe --root " + WebRoot + " --port " + Port + " --nonstop");
			start.WorkingDirectory = Root;
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			host = Process.Start(start);
			// Reading the first output line waits for the host to start before any request is
			// sent; the rest is drained in the background so a full pipe cannot stall the host.
			host.StandardOutput.ReadLine();
			new System.Threading.Thread(() => host.StandardOutput.ReadToEnd()) { IsBackground = true }.Start();
		}

		/// <summary>Sends the request by SOAP and gives back Execute's answer, or the SOAP fault.</summary>
		public string Execute(string request)
		{
			// The request is escaped as text inside the xml element, so the service receives it as
			// a string rather than as nested markup.
			string body = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body>"
				+ "<Execute xmlns=\"http://tempuri.org/\"><xml>" + SecurityElement.Escape(request) + "</xml></Execute></soap:Body></soap:Envelope>";
			using (WebClient client = new WebClient())
			{
				client.Headers["Content-Type"] = "text/xml; charset=utf-8";
				client.Headers["SOAPAction"] = "\"http://tempuri.org/Execute\"";
				string reply;
				try
				{
					reply = Encoding.UTF8.GetString(client.UploadData("http://127.0.0.1:" + Port + "/U8Interface.asmx", Encoding.UTF8.GetBytes(body)));
				}
				catch (WebException e)
				{
					// A SOAP fault comes back with an error status, which WebClient raises as
					// WebException; the fault body is read from the response so the caller still
					// gets its text.
					reply = new StreamReader(e.Response.GetResponseStream()).ReadToEnd();
				}
				XmlDocument doc = new XmlDocument();
				doc.LoadXml(reply);
				// The envelope's InnerText yields the returned string without navigating SOAP
				// namespaces.
				return doc.DocumentElement.InnerText;
			}
		}

		public void Dispose()
		{
			host.Kill();
			host.WaitForExit();
		}
	}

	public class WorkflowBridgeTests : IClassFixture<U8InterfaceHost>
	{
		private readonly U8InterfaceHost host;

		public WorkflowBridgeTests(U8InterfaceHost host)
		{
			this.host = host;
		}

		private static string Request(string type, string work)
		{
			return "<request type=\"" + type + "\" ServerIP=\"127.0.0.1\" DataSouce=\"127.0.0.1\" AccountNo=\"001\" Year=\"2024\">"
				+ "<net class=\"WorkFlowAdapter\" method=\"ExecuteReq\"/><busixml><invoke type=\"" + work + "\"><params><object>"
				+ "<prop name=\"userid\">0101</prop><prop name=\"docid\">1000001</prop><prop name=\"doctype\">26</prop>"
				+ "<prop name=\"approvalactname\">同意</prop><prop name=\"date\">2024-05-06 09:00:00</prop></object></params></invoke></busixml></request>";
		}

		private static XmlElement Error(string reply)
		{
			XmlDocument doc = new XmlDocument();
			doc.LoadXml(reply);
			Assert.Equal("error", doc.DocumentElement.GetAttribute("type"));
			Assert.Equal("002", doc.SelectSingleNode("/return/object[@name='error']/prop[@name='code']").InnerText);
			return (XmlElement)doc.SelectSingleNode("/return/object[@name='error']/prop[@name='describe']");
		}

		private static string NoSqlServer()
		{
			// Captures the exact connection error text; if a server does answer, the test fails
			// outright, because the expected replies would differ.
			try
			{
				new SqlConnection("Data Source=127.0.0.1;Connect Timeout=1").Open();
			}
			catch (SqlException e)
			{
				return e.Message;
			}
			throw new InvalidOperationException("a SQL Server answers on this machine");
		}

		[Fact]
		public void WorklistRequestRunsThroughTheAdapterToTheDatabase()
		{
			// The worklist request is expected to get through the SOAP layer and the adapter and
			// fail only at the database, so its error text matches the direct attempt's.
			Assert.Equal(NoSqlServer(), Error(host.Execute(Request("net", "waitwork.worklist"))).InnerText);
		}

		[Fact]
		public void UnknownWorkIsRefusedByTheAdapterAndLogged()
		{
			// An unsupported work name is refused, and the host's log file is expected to hold the
			// request and the reply together in one entry.
			string request = Request("net", "waitwork.transfer");
			string reply = host.Execute(request);

			Assert.Equal("不支持该功能！", Error(reply).InnerText);
			string log = File.ReadAllText(Path.Combine(U8InterfaceHost.WebRoot, "bin", "Log.txt"));
			Assert.Contains("当前输入的xml为：" + request + "返回的xml为：" + reply, log);
		}

		[Fact]
		public void HttpRequestsAreNotImplemented()
		{
			Assert.Contains("System.Exception: The method or operation is not implemented.", host.Execute(Request("http", "waitwork.worklist")));
		}

		// the adapter signs in with the request's date and year: a to-do request dated in another year opens the year it names
		[Fact]
		public void RequestOpensTheAccountDatabaseOfItsYear()
		{
			// The catalog is expected to combine the account with the year argument, not with the
			// date's year.
			CalledContext context = new Adapter().SignIn("001", "2024", "2026-05-06 09:00:00");
			Assert.Contains("Initial Catalog=UFDATA_001_2024;", Utility.BuildContext(context).AccConnectionString);
		}

		private class Adapter : WorkFlowAdapter
		{
			public CalledContext SignIn(string account, string year, string date)
			{
				return BuildCalledContext(account, year, "127.0.0.1", "127.0.0.1", date, "0101", "waitwork.worklist");
			}
		}

		[Fact]
		public void SubmitLooksUpTheOperatorInTheAccountDatabase()
		{
			// Submitting is expected to query the account database for the operator and fail there
			// with SqlException.
			Assert.Throws<SqlException>(() => new WorkFlowAdapter().ExecuteReq("waitwork.submitwork", "26", "0000000001", "1000001", "001", "2024", "0101",
				"127.0.0.1", "127.0.0.1", 1, "ok", "", "2024-05-06 09:00:00", "", ""));
		}
	}
}

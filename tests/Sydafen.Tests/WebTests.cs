using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Compilation;
using System.Web.Hosting;
using System.Web.SessionState;
using System.Web.UI;
using SELSARO.SYDAFEN.Common;
using SELSARO.SYDAFEN.Web.aspx.EliminationRelate;
using SELSARO.SYDAFEN.Web.common;
using SELSARO.SYDAFEN.Web.modules.control;
using Xunit;

namespace Sydafen.Tests
{
	/// <summary>The web application's root (078_SELSAROSYDAFENWeb/web), served by the README's start command.</summary>
	public sealed class WebHost : IDisposable
	{
		public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "..", "..", "..", ".."));
		public static readonly string WebRoot = Path.Combine(Root, "078_SELSAROSYDAFENWeb", "web");
		public readonly string Url;
		private readonly Process host;

		public WebHost()
		{
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			Url = "http://127.0.0.1:" + ((IPEndPoint)free.LocalEndpoint).Port + "/";
			free.Stop();
			ProcessStartInfo start = new ProcessStartInfo("mono", "bin/XspHost.exe --root " + WebRoot + " --port " + new Uri(Url).Port + " --nonstop");
			start.WorkingDirectory = Root;
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			host = Process.Start(start);
			host.StandardOutput.ReadLine();
			new System.Threading.Thread(() => host.StandardOutput.ReadToEnd()) { IsBackground = true }.Start();
		}

		public void Dispose()
		{
			host.Kill();
			host.WaitForExit();
		}

		/// <summary>Runs <paramref name="run"/> on a T made in the web application's domain, the test dll in its bin meanwhile.</summary>
		public static TResult InWebDomain<T, TResult>(Func<T, TResult> run) where T : MarshalByRefObject
		{
			string bin = Path.Combine(WebRoot, "bin", Path.GetFileName(typeof(T).Assembly.Location));
			File.Copy(typeof(T).Assembly.Location, bin, true);
			try
			{
				return run((T)ApplicationHost.CreateApplicationHost(typeof(T), "/", WebRoot));
			}
			finally
			{
				File.Delete(bin);
			}
		}

		/// <summary>In the web application's domain: a request for the page, its session holding the account connection as main.aspx fills it.</summary>
		public static void NewSession(string page)
		{
			HttpContext.Current = new HttpContext(new SimpleWorkerRequest(page, "", new StringWriter()));
			SessionStateUtility.AddHttpSessionStateToContext(HttpContext.Current, new HttpSessionStateContainer("test", new SessionStateItemCollection(),
				null, 20, false, HttpCookieMode.UseCookies, SessionStateMode.InProc, false));
			HttpContext.Current.Session[PageBase.SESSION_ACCCONNSTR] = SYDAFENConfiguration.ConnectionString;
		}
	}

	public class LoginFormTests : IClassFixture<WebHost>
	{
		private readonly WebHost host;

		public LoginFormTests(WebHost host)
		{
			this.host = host;
		}

		// The login form keeps the connection strings it builds in the session; the frame's function tree opens the
		// system database with them, where Mono's SqlClient refuses the form's "Connection Reset" keyword.
		[Fact]
		public void LoginFormConnectsTheFunctionTreeToTheDatabase()
		{
			using (WebClient browser = new CookieClient())
			{
				string form = browser.DownloadString(host.Url + "SYDAFEN/common/Login.aspx");
				browser.Headers["Content-Type"] = "application/x-www-form-urlencoded";
				browser.UploadString(host.Url + "SYDAFEN/common/Login.aspx", "__VIEWSTATE=" + Hidden(form, "__VIEWSTATE") + "&__EVENTVALIDATION="
					+ Hidden(form, "__EVENTVALIDATION") + "&txtDBServer=127.0.0.1&txtPWD=&TxtAcc=UFDATA_001_2024&txtUserName=demo&BtnOK=OK");
				WebException e = Assert.Throws<WebException>(() => browser.DownloadString(host.Url + "SYDAFEN/FuncTree.aspx"));
				Assert.Contains("The keyword &#39;connection reset&#39; is not supported on this platform.", new StreamReader(e.Response.GetResponseStream()).ReadToEnd());
			}
		}

		private static string Hidden(string page, string name)
		{
			return WebUtility.UrlEncode(Regex.Match(page, "id=\"" + name + "\" value=\"([^\"]*)\"").Groups[1].Value);
		}

		private class CookieClient : WebClient
		{
			private readonly CookieContainer cookies = new CookieContainer();

			protected override WebRequest GetWebRequest(Uri address)
			{
				HttpWebRequest request = (HttpWebRequest)base.GetWebRequest(address);
				request.CookieContainer = cookies;
				return request;
			}
		}
	}

	public class RelationModuleTests
	{
		// The create page loads the relation module from its markup and saves the relation from the module's boxes:
		// the name goes to the repeat-name check, which resolves the firm's database over the account connection.
		[Fact]
		public void CreatePageReadsTheRelationModuleUpToTheDatabase()
		{
			Assert.Equal("CommonException 2052", WebHost.InWebDomain((CreatePage page) => page.Save("Sales and purchases")));
		}
	}

	/// <summary>The create page of an elimination relation in the web application's domain, its session as main.aspx fills it.</summary>
	public class CreatePage : MarshalByRefObject
	{
		public string Save(string name)
		{
			WebHost.NewSession("SYDAFEN/aspx/EliminationRelate/CreateEliminationRelate.aspx");
			CreateEliminationRelate page = (CreateEliminationRelate)BuildManager.CreateInstanceFromVirtualPath("~/SYDAFEN/aspx/EliminationRelate/CreateEliminationRelate.aspx", typeof(Page));
			EliminationRelateModule module = (EliminationRelateModule)page.LoadControl("~/SYDAFEN/modules/control/EliminationRelateModule.ascx");
			module.txtNameC.Text = name;
			typeof(CreateEliminationRelate).GetField("EliminationRelateModule", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(page, module);
			try
			{
				typeof(CreateEliminationRelate).GetMethod("BtnSave_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, new object[] { null, EventArgs.Empty });
				return "saved";
			}
			catch (TargetInvocationException e)
			{
				SELSARO.SYDAFEN.SystemFramework.UserException.CommonException known = e.InnerException as SELSARO.SYDAFEN.SystemFramework.UserException.CommonException;
				return known != null ? "CommonException " + known.ErrorNumber : e.InnerException.ToString();
			}
		}
	}
}

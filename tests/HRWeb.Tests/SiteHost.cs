using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;

namespace HRWeb.Tests
{
	/// <summary>
	/// The self-service site as its start command runs it (bin/XspHost.exe on the site's web root), and a browser
	/// session on it that keeps its cookie.
	/// </summary>
	public sealed class SiteHost : IDisposable
	{
		public readonly int Port;
		private readonly Process host;
		private readonly string work = Path.Combine(Path.GetTempPath(), "hrweb-" + Guid.NewGuid().ToString("N"));

		public static string Root
		{
			get
			{
				string dir = AppDomain.CurrentDomain.BaseDirectory;
				while (!File.Exists(Path.Combine(dir, "Enterprise.sln")))
					dir = Path.GetDirectoryName(dir.TrimEnd('/'));
				return dir;
			}
		}

		public SiteHost()
		{
			TcpListener free = new TcpListener(IPAddress.Loopback, 0);
			free.Start();
			Port = ((IPEndPoint)free.LocalEndpoint).Port;
			free.Stop();
			// the site's Global writes its log to the working folder
			Directory.CreateDirectory(work);
			ProcessStartInfo start = new ProcessStartInfo("mono", Path.Combine(Root, "bin/XspHost.exe") + " --root "
				+ Path.Combine(Root, "095_UFIDAU8HRESSWeb/web") + " --port " + Port + " --nonstop");
			start.WorkingDirectory = work;
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			// as the README starts it: with MONO_IOMAP the site's log path (c:\...) cannot be written and it does not start
			start.EnvironmentVariables.Remove("MONO_IOMAP");
			host = Process.Start(start);
			host.StandardOutput.ReadLine();
			new System.Threading.Thread(() => host.StandardOutput.ReadToEnd()) { IsBackground = true }.Start();
		}

		public Browser NewBrowser()
		{
			return new Browser("http://127.0.0.1:" + Port + "/");
		}

		public void Dispose()
		{
			host.Kill();
			host.WaitForExit();
			Directory.Delete(work, true);
		}
	}

	public sealed class Browser
	{
		private readonly string root;
		private readonly CookieContainer cookies = new CookieContainer();

		public Browser(string root)
		{
			this.root = root;
		}

		/// <summary>The page's text (an error page's too), with tags and scripts left out.</summary>
		public string Get(string path)
		{
			return Text(Send(path, null));
		}

		public string Post(string path, string form)
		{
			return Send(path, form);
		}

		private string Send(string path, string form)
		{
			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(root + path);
			request.CookieContainer = cookies;
			request.Timeout = 300000;
			if (form != null)
			{
				byte[] body = Encoding.UTF8.GetBytes(form);
				request.Method = "POST";
				request.ContentType = "application/x-www-form-urlencoded";
				request.GetRequestStream().Write(body, 0, body.Length);
			}
			WebResponse response;
			try
			{
				response = request.GetResponse();
			}
			catch (WebException e) when (e.Response != null)
			{
				response = e.Response;
			}
			using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
				return reader.ReadToEnd();
		}

		private static string Text(string html)
		{
			html = System.Text.RegularExpressions.Regex.Replace(html, "<(script|style)[^>]*>.*?</\\1>", " ", System.Text.RegularExpressions.RegexOptions.Singleline);
			return WebUtility.HtmlDecode(System.Text.RegularExpressions.Regex.Replace(html, "<[^>]+>", " "));
		}
	}
}

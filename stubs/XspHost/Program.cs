// Stand-in for the xsp4 web server: same options (--root DIR --port N [--nonstop]); serves the ASP.NET
// application in DIR on http://127.0.0.1:N/ through the framework's own hosting API.
using System;
using System.IO;
using System.Web.Hosting;

namespace XspHost
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			string root = ".";
			int port = 8080;
			bool nonstop = false;
			for (int i = 0; i < args.Length; i++)
			{
				if (args[i] == "--root" && i + 1 < args.Length) root = args[++i];
				else if (args[i] == "--port" && i + 1 < args.Length) port = int.Parse(args[++i]);
				else if (args[i] == "--nonstop") nonstop = true;
			}
			root = Path.GetFullPath(root);
			// The hosting API loads the host class inside the application's domain, from its bin folder.
			string bin = Path.Combine(root, "bin");
			Directory.CreateDirectory(bin);
			string self = typeof(Program).Assembly.Location;
			File.Copy(self, Path.Combine(bin, Path.GetFileName(self)), true);

			Server server = StartServer(root, port);
			Console.WriteLine("Listening on address: 127.0.0.1, port " + port + ", root directory: " + root);
			if (!nonstop)
				Console.WriteLine("Hit Return to stop the server.");
			// ASP.NET unloads the application's domain when web.config or bin changes; the server then
			// starts again in a new one.
			while (nonstop || !Console.KeyAvailable)
			{
				System.Threading.Thread.Sleep(1000);
				try
				{
					server.Ping();
				}
				catch (Exception)
				{
					server = StartServer(root, port);
				}
			}
			return 0;
		}

		private static Server StartServer(string root, int port)
		{
			Server server = (Server)ApplicationHost.CreateApplicationHost(typeof(Server), "/", root);
			server.Start(port, root);
			return server;
		}
	}
}

// Stand-in for the xsp4 web server: listens in the application's domain and hands each request to ASP.NET.
using System;
using System.Net;
using System.Threading;
using System.Web;

namespace XspHost
{
	/// <summary>
	/// Start opens an HttpListener for any host name on the port, and a background thread queues
	/// each request to ASP.NET on the thread pool.
	/// </summary>
	public class Server : MarshalByRefObject
	{
		private HttpListener listener;
		private string root;

		public override object InitializeLifetimeService()
		{
			return null;
		}

		public void Start(int port, string physicalRoot)
		{
			root = physicalRoot;
			listener = new HttpListener();
			listener.Prefixes.Add("http://*:" + port + "/");
			listener.Start();
			AppDomain.CurrentDomain.DomainUnload += delegate { listener.Close(); };
			Thread thread = new Thread(Listen);
			thread.IsBackground = true;
			thread.Start();
		}

		public void Ping()
		{
		}

		private void Listen()
		{
			while (listener.IsListening)
			{
				HttpListenerContext context;
				try
				{
					context = listener.GetContext();
				}
				catch (Exception)
				{
					return;
				}
				ThreadPool.QueueUserWorkItem(Process, context);
			}
		}

		private void Process(object state)
		{
			HttpListenerContext context = (HttpListenerContext)state;
			try
			{
				HttpRuntime.ProcessRequest(new WorkerRequest(context, root));
			}
			catch (Exception e)
			{
				Console.Error.WriteLine(e);
				try { context.Response.StatusCode = 500; context.Response.Close(); } catch { }
			}
		}
	}
}

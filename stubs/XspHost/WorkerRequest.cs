// Stand-in for the xsp4 web server: one request as ASP.NET sees it, read from and written to an HttpListenerContext.
using System;
using System.IO;
using System.Net;
using System.Web;
using System.Web.Hosting;

namespace XspHost
{
	/// <summary>
	/// Adapts one HttpListenerContext to ASP.NET. Verb, headers and addresses come from the
	/// listener request, and the body is read from its stream on demand, with nothing preloaded.
	/// Status, headers and output go to the listener response, which EndOfRequest closes. SplitPath
	/// takes the shortest leading path, cut at a slash, that maps to an existing file under root.
	/// </summary>
	public class WorkerRequest : SimpleWorkerRequest
	{
		private readonly HttpListenerContext context;
		private readonly HttpListenerRequest request;
		private readonly HttpListenerResponse response;
		private readonly string root;

		public WorkerRequest(HttpListenerContext context, string root)
			: base("/", root, context.Request.Url.AbsolutePath.TrimStart('/'), context.Request.Url.Query.TrimStart('?'), null)
		{
			this.context = context;
			this.request = context.Request;
			this.response = context.Response;
			this.root = root;
		}

		public override string GetHttpVerbName() { return request.HttpMethod; }
		public override string GetHttpVersion() { return "HTTP/" + request.ProtocolVersion; }
		public override string GetRawUrl() { return request.RawUrl; }
		public override string GetUriPath() { return request.Url.AbsolutePath; }
		// "/a/b.asmx/Method": the file is "/a/b.asmx", the rest is path info
		public override string GetFilePath() { return SplitPath()[0]; }
		public override string GetPathInfo() { return SplitPath()[1]; }

		private string[] SplitPath()
		{
			string path = request.Url.AbsolutePath;
			for (int slash = path.IndexOf('/', 1); slash > 0; slash = path.IndexOf('/', slash + 1))
			{
				if (File.Exists(MapPath(path.Substring(0, slash))))
					return new string[] { path.Substring(0, slash), path.Substring(slash) };
			}
			return new string[] { path, "" };
		}
		public override string GetFilePathTranslated() { return MapPath(GetFilePath()); }
		public override string GetQueryString() { return request.Url.Query.TrimStart('?'); }
		public override string GetRemoteAddress() { return request.RemoteEndPoint.Address.ToString(); }
		public override int GetRemotePort() { return request.RemoteEndPoint.Port; }
		public override string GetLocalAddress() { return request.LocalEndPoint.Address.ToString(); }
		public override int GetLocalPort() { return request.LocalEndPoint.Port; }
		public override string GetServerName() { return request.Url.Host; }

		public override string GetKnownRequestHeader(int index)
		{
			return request.Headers[GetKnownRequestHeaderName(index)];
		}

		public override string GetUnknownRequestHeader(string name)
		{
			return request.Headers[name];
		}

		public override string[][] GetUnknownRequestHeaders()
		{
			string[][] headers = new string[request.Headers.Count][];
			for (int i = 0; i < request.Headers.Count; i++)
				headers[i] = new string[] { request.Headers.GetKey(i), request.Headers.Get(i) };
			return headers;
		}

		public override int ReadEntityBody(byte[] buffer, int size)
		{
			return request.InputStream.Read(buffer, 0, size);
		}

		public override byte[] GetPreloadedEntityBody() { return null; }
		public override bool IsEntireEntityBodyIsPreloaded() { return false; }

		public override void SendStatus(int statusCode, string statusDescription)
		{
			response.StatusCode = statusCode;
			response.StatusDescription = statusDescription;
		}

		public override void SendKnownResponseHeader(int index, string value)
		{
			SendUnknownResponseHeader(GetKnownResponseHeaderName(index), value);
		}

		public override void SendUnknownResponseHeader(string name, string value)
		{
			// Content-Length and Transfer-Encoding from ASP.NET are dropped, so the listener
			// response sets the body's length or chunking itself.
			if (string.Equals(name, "Content-Length", StringComparison.OrdinalIgnoreCase) || string.Equals(name, "Transfer-Encoding", StringComparison.OrdinalIgnoreCase))
				return;
			if (string.Equals(name, "Content-Type", StringComparison.OrdinalIgnoreCase))
				response.ContentType = value;
			else
				response.AddHeader(name, value);
		}

		public override void SendResponseFromMemory(byte[] data, int length)
		{
			if (length > 0)
				response.OutputStream.Write(data, 0, length);
		}

		public override void SendResponseFromFile(string filename, long offset, long length)
		{
			using (FileStream file = File.OpenRead(filename))
				SendResponseFromFile(file.SafeFileHandle.DangerousGetHandle(), offset, length == -1 ? file.Length - offset : length, file);
		}

		public override void SendResponseFromFile(IntPtr handle, long offset, long length)
		{
			throw new NotSupportedException();
		}

		private void SendResponseFromFile(IntPtr unused, long offset, long length, FileStream file)
		{
			file.Seek(offset, SeekOrigin.Begin);
			byte[] buffer = new byte[65536];
			while (length > 0)
			{
				int read = file.Read(buffer, 0, (int)Math.Min(buffer.Length, length));
				if (read <= 0) break;
				response.OutputStream.Write(buffer, 0, read);
				length -= read;
			}
		}

		public override void FlushResponse(bool finalFlush)
		{
			response.OutputStream.Flush();
		}

		public override void EndOfRequest()
		{
			response.Close();
		}

		public override string MapPath(string virtualPath)
		{
			string relative = virtualPath.TrimStart('/').Replace('/', Path.DirectorySeparatorChar);
			return Path.Combine(root, relative);
		}
	}
}

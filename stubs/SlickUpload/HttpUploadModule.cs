// Stand-in for SlickUpload's HTTP module. GetUploadedFiles gives the files the current post carries (file fields with
// a file chosen), each written to a folder of its own under the system's temporary folder, named by the uploadId of
// the query string (a new one without it); the module removes that folder when the request ends. Null when the
// request posts no file.
using System;
using System.IO;
using System.Web;

namespace AssistedSolutions.SlickUpload
{
	public partial class HttpUploadModule : IHttpModule
	{
		private const string ItemKey = "SlickUpload.Files";

		public void Init(HttpApplication application)
		{
			application.EndRequest += delegate(object sender, EventArgs e)
			{
				string folder = ((HttpApplication)sender).Context.Items[ItemKey + ".Folder"] as string;
				if (folder != null && Directory.Exists(folder))
					Directory.Delete(folder, true);
			};
		}

		public void Dispose()
		{
		}

		public static UploadedFileCollection GetUploadedFiles()
		{
			HttpContext context = HttpContext.Current;
			UploadedFileCollection files = context.Items[ItemKey] as UploadedFileCollection;
			if (files != null)
				return files;
			HttpFileCollection posted = context.Request.Files;
			if (posted.Count == 0)
				return null;
			string uploadId = context.Request.QueryString["uploadId"];
			Guid id;
			if (!Guid.TryParse(uploadId, out id))
				id = Guid.NewGuid();
			string folder = Path.Combine(Path.GetTempPath(), "SlickUpload", id.ToString());
			files = new UploadedFileCollection();
			for (int i = 0; i < posted.Count; i++)
			{
				HttpPostedFile file = posted[i];
				if (string.IsNullOrEmpty(file.FileName))
					continue;
				Directory.CreateDirectory(folder);
				UploadedFile uploaded = new UploadedFile();
				uploaded.ClientName = Path.GetFileName(file.FileName.Replace('\\', '/'));
				uploaded.ContentType = file.ContentType;
				uploaded.ContentLength = file.ContentLength;
				uploaded.ServerPath = Path.Combine(folder, i + "_" + uploaded.ClientName);
				file.SaveAs(uploaded.ServerPath);
				files.Add(uploaded);
			}
			context.Items[ItemKey] = files;
			context.Items[ItemKey + ".Folder"] = folder;
			return files;
		}
	}
}

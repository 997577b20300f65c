/*
 * Path helpers that resolve file names against the application folder, or against the folder of
 * the assembly holding BizAdapterService when the file is not found there. The start folder is the
 * web application's root when an HTTP context exists, and otherwise the Windows Forms startup
 * path. Resolution works by temporarily changing the process's current directory under pathLock.
 */
using System;
using System.Web;
using System.Windows.Forms;
using System.IO;

namespace SelsaRo.U8.Business.Interface
{
	public class IOHelper
	{
		/// <summary>
		/// ReflectHelper takes this lock too, so callers that hold it do not interleave changes to
		/// the process-wide current directory.
		/// </summary>
		internal static readonly object pathLock = new object();

		public static string GetAppStartPath()
		{
			if (HttpContext.Current==null)
			{
				return Application.StartupPath;
			}
			else
			{
				return HttpContext.Current.Server.MapPath(HttpContext.Current.Request.ApplicationPath);
			}
		}

		public static string GetAssemlbyBasePath(System.Reflection.Assembly asm)
		{
			// CodeBase is a file URI, and LocalPath turns it into a file-system path before the
			// directory is taken.
			Uri uri = new Uri(asm.CodeBase);
			FileInfo file = new FileInfo(uri.LocalPath);
			return file.DirectoryName;
		}

		/// <summary>
		/// 获取绝对路径
		/// </summary>
		/// <param name="path">相对路径</param>
		/// <returns>绝对路径</returns>
		public static string GetAbsolutionPath(string path)
		{
			lock (pathLock)
			{
			//得到原始目录
			string orig =System.IO.Directory.GetCurrentDirectory();

			//设定为应用程序目录
			System.IO.Directory.SetCurrentDirectory(GetAppStartPath());
					
			// FileInfo resolves a relative path against the current directory. An absolute path
			// ignores it, so both attempts give the same result.
			FileInfo file = new FileInfo(path) ;

			//如果文件不存存，则尝试设定目录为当前程序集目录
			if (!file.Exists)
			{		
				System.IO.Directory.SetCurrentDirectory(GetAssemlbyBasePath(typeof(BizAdapterService).Assembly));
				file = new FileInfo(path);
			}

			//得到默认路径
			string temp = file.FullName;

			//恢复设定
			System.IO.Directory.SetCurrentDirectory(orig);	
			return temp;
			}
		}

		public static bool ComparePath(string path1, string path2)
		{

			// Null or blank paths never compare equal. Otherwise both are resolved the same way
			// and compared as case-sensitive strings.
			if (path1==null || path2==null || path1.Trim()=="" || path2.Trim()=="")
			{return false;}
			path1 = GetAbsolutionPath(path1);
			path2 = GetAbsolutionPath(path2);
			return path1==path2;
		}
	}
}

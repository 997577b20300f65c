/*
 * Looks up localized strings by key for the current UI culture from the assembly's embedded
 * resources, and returns the key itself when no entry exists.
 */
using System.Threading;
using System.Reflection;
using System.Resources;

namespace UFida.U8.PUB.DetectorTool
{
	/// <summary>
	///  标准提示信息的资源管理类
	/// </summary>
	internal class ResourceAccess
	{

		private static ResourceManager rm = 
			new ResourceManager("UFida.U8.PUB.DetectorTool.Res.Resource", 
			Assembly.GetExecutingAssembly());


		public static string GetString(string id)
		{
			string s;
			s = rm.GetString(id, Thread.CurrentThread.CurrentUICulture);
			if(s == null)
				s = id;
			return s;
		}

	}
}

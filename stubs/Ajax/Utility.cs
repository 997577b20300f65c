// Stand-in for Ajax.NET's Utility: RegisterTypeForAjax writes into the page the script of the type's client proxy,
// served by PageHandlerFactory at ajax/<type>,<assembly>.ashx under the application.
using System;
using System.Web;
using System.Web.UI;

namespace Ajax
{
	public static partial class Utility
	{
		/// <summary>The application-relative path of a type's proxy script and calls.</summary>
		public static string HandlerPath(Type type)
		{
			return "ajax/" + type.FullName + "," + type.Assembly.GetName().Name + ".ashx";
		}

		public static void RegisterTypeForAjax(Type type)
		{
			Page page = HttpContext.Current.Handler as Page;
			if (page == null)
				return;
			string root = HttpContext.Current.Request.ApplicationPath.TrimEnd('/');
			string src = root + "/" + HandlerPath(type);
			page.ClientScript.RegisterClientScriptInclude(typeof(Utility), src, src);
		}
	}
}

using System.Web;

namespace UFIDA.U8.HR.WEB.Common
{
	/// <summary>Client script for the page being answered.</summary>
	public static class Utility
	{
		public static void ExecScript(string script)
		{
			HttpContext.Current.Response.Write("<script>" + script + "</script>");
		}
	}
}

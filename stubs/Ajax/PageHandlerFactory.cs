// Stand-in for Ajax.NET's handler factory (web.config: path "ajax/*.ashx"): the type is named by the file name,
// "<full type name>,<assembly>"; a call gets the session its method's [AjaxMethod] asks for.
using System;
using System.IO;
using System.Reflection;
using System.Web;

namespace Ajax
{
	public partial class PageHandlerFactory : IHttpHandlerFactory
	{
		public IHttpHandler GetHandler(HttpContext context, string requestType, string url, string pathTranslated)
		{
			string name = Path.GetFileNameWithoutExtension(context.Request.Path);
			Type type = Type.GetType(name, false);
			if (type == null)
				throw new HttpException(404, "no such type: " + name);
			MethodInfo method = AjaxHandler.FindMethod(type, context.Request.Form["_method"]);
			HttpSessionStateRequirement need = method == null ? HttpSessionStateRequirement.None
				: ((AjaxMethodAttribute)method.GetCustomAttributes(typeof(AjaxMethodAttribute), true)[0]).RequireSessionState;
			if (need == HttpSessionStateRequirement.ReadWrite)
				return new AjaxSessionHandler(type);
			if (need == HttpSessionStateRequirement.Read)
				return new AjaxReadOnlySessionHandler(type);
			return new AjaxHandler(type);
		}

		public void ReleaseHandler(IHttpHandler handler)
		{
		}
	}
}

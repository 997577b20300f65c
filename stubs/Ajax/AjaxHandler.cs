// Stand-in for Ajax.NET's request handler of one registered type. GET answers the client proxy: a script object named
// after the type, one function per [AjaxMethod] taking the method's arguments and returning {value, error} from a
// synchronous POST. POST calls the method named by the "_method" field on a new instance of the type, its arguments
// from the fields named after its parameters, and answers {value, error} as JSON; an exception gives its message.
using System;
using System.Reflection;
using System.Text;
using System.Web;
using System.Web.Script.Serialization;

namespace Ajax
{
	public partial class AjaxHandler : IHttpHandler
	{
		private readonly Type type;

		public AjaxHandler(Type type)
		{
			this.type = type;
		}

		public bool IsReusable
		{
			get { return false; }
		}

		public static MethodInfo FindMethod(Type type, string name)
		{
			MethodInfo method = name == null ? null : type.GetMethod(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static);
			return method != null && method.IsDefined(typeof(AjaxMethodAttribute), true) ? method : null;
		}

		public void ProcessRequest(HttpContext context)
		{
			if (context.Request.HttpMethod == "POST")
				Invoke(context);
			else
				WriteProxy(context);
		}

		private void WriteProxy(HttpContext context)
		{
			string url = context.Request.Path;
			StringBuilder js = new StringBuilder();
			js.Append("function _ajaxCall(url,method,names,args){var x=new XMLHttpRequest();var b='_method='+encodeURIComponent(method);")
				.Append("for(var i=0;i<names.length;i++){b+='&'+names[i]+'='+encodeURIComponent(args[i]==null?'':args[i]);}")
				.Append("x.open('POST',url,false);x.setRequestHeader('Content-Type','application/x-www-form-urlencoded');x.send(b);")
				.Append("return eval('('+x.responseText+')');}\n");
			js.AppendFormat("var {0}={{", type.Name);
			bool first = true;
			foreach (MethodInfo method in type.GetMethods(BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static))
			{
				if (!method.IsDefined(typeof(AjaxMethodAttribute), true))
					continue;
				StringBuilder names = new StringBuilder();
				StringBuilder args = new StringBuilder();
				foreach (ParameterInfo p in method.GetParameters())
				{
					names.Append(names.Length == 0 ? "" : ",").Append("'" + p.Name + "'");
					args.Append(args.Length == 0 ? "" : ",").Append(p.Name);
				}
				js.AppendFormat("{0}{1}:function({2}){{return _ajaxCall('{3}','{1}',[{4}],[{2}]);}}", first ? "" : ",", method.Name, args, url, names);
				first = false;
			}
			js.Append("};\n");
			context.Response.ContentType = "text/javascript";
			context.Response.Write(js.ToString());
		}

		private void Invoke(HttpContext context)
		{
			JavaScriptSerializer json = new JavaScriptSerializer();
			object value = null;
			string error = null;
			try
			{
				MethodInfo method = FindMethod(type, context.Request.Form["_method"]);
				if (method == null)
					throw new MissingMethodException(type.FullName, context.Request.Form["_method"]);
				ParameterInfo[] parameters = method.GetParameters();
				object[] args = new object[parameters.Length];
				for (int i = 0; i < parameters.Length; i++)
					args[i] = Convert.ChangeType(context.Request.Form[parameters[i].Name], parameters[i].ParameterType);
				object target = method.IsStatic ? null : Activator.CreateInstance(type);
				value = method.Invoke(target, args);
			}
			catch (TargetInvocationException e)
			{
				error = e.InnerException.Message;
			}
			catch (Exception e)
			{
				error = e.Message;
			}
			context.Response.ContentType = "application/json";
			context.Response.Write("{\"value\":" + json.Serialize(value) + ",\"error\":" + json.Serialize(error) + "}");
		}
	}
}

using System;
using System.CodeDom.Compiler;
using System.Data;
using System.Reflection;
using Microsoft.CSharp;
using SelsaRo.U8.Report.BaseDefinition;

namespace SelsaRo.U8.Report.Exhibition
{
	/// <summary>
	/// A report's script: the members of a class, compiled in memory. An element's PreOutEvent
	/// names a method of it, void Name(Drawing drawing, DataRow row), called before the element is
	/// output; it may change the drawing's text (drawing.setText) or look.
	/// </summary>
	public class ReportScript
	{
		public const string ClassName = "ReportScript";
		private static readonly string[] usings = { "System", "System.Data", "System.Drawing", "SelsaRo.U8.Report.BaseDefinition" };

		private readonly object instance;

		private ReportScript(object instance)
		{
			this.instance = instance;
		}

		/// <summary>
		/// The full source the script is compiled as: the usings, then the script inside the class.
		/// A compile error's line is counted in the script itself.
		/// </summary>
		public static string Source(string script)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			foreach (string u in usings)
				sb.Append("using ").Append(u).Append("; ");
			sb.Append("public class ").Append(ClassName).Append(" {\n");
			sb.Append(script ?? "");
			sb.Append("\n}\n");
			return sb.ToString();
		}

		public static CompilerResults Compile(string script)
		{
			CompilerParameters cp = new CompilerParameters();
			cp.GenerateInMemory = true;
			cp.ReferencedAssemblies.Add("System.dll");
			cp.ReferencedAssemblies.Add("System.Data.dll");
			cp.ReferencedAssemblies.Add("System.Drawing.dll");
			cp.ReferencedAssemblies.Add("System.Xml.dll");
			cp.ReferencedAssemblies.Add(typeof(Drawing).Assembly.Location);
			using (CSharpCodeProvider provider = new CSharpCodeProvider())
				return provider.CompileAssemblyFromSource(cp, Source(script));
		}

		/// <summary>
		/// The compiled script of a report; null when it has none. A script that does not compile
		/// throws with its first error.
		/// </summary>
		public static ReportScript Load(string script)
		{
			if (script == null || script.Trim() == "")
				return null;
			CompilerResults cr = Compile(script);
			if (cr.Errors.HasErrors)
				throw new Exception(cr.Errors[0].ErrorText + " (" + (cr.Errors[0].Line - 1) + ")");
			return new ReportScript(Activator.CreateInstance(cr.CompiledAssembly.GetType(ClassName)));
		}

		public void PreOut(string method, Drawing drawing, DataRow row)
		{
			if (method == null || method.Trim() == "")
				return;
			MethodInfo mi = instance.GetType().GetMethod(method.Trim(), BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
			if (mi == null)
				throw new MissingMethodException(ClassName, method);
			try
			{
				mi.Invoke(mi.IsStatic ? null : instance, new object[] { drawing, row });
			}
			catch (TargetInvocationException e)
			{
				throw e.InnerException;
			}
		}
	}
}

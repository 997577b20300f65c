using System.CodeDom.Compiler;
using System.Data;
using System.Reflection;
using Microsoft.CSharp;
using SelsaRo.U8.CustomVoucher.RuleInterface.Exception;

namespace SelsaRo.U8.CustomVoucher.RuleInterface
{
	/// <summary>
	/// A custom voucher's rules: the script of its display template, the members of a class. A
	/// control's (or grid column's) CustomValidate names a method of it,
	/// bool Name(object value, DataRow row), that says whether the value entered is valid.
	/// </summary>
	public class RuleScript
	{
		public const string ClassName = "VoucherRule";
		private readonly object instance;

		private RuleScript(object instance)
		{
			this.instance = instance;
		}

		public static string Source(string script)
		{
			return "using System; using System.Data; public class " + ClassName + " {\n" + (script ?? "") + "\n}\n";
		}

		public static CompilerResults Compile(string script)
		{
			CompilerParameters cp = new CompilerParameters();
			cp.GenerateInMemory = true;
			cp.ReferencedAssemblies.Add("System.dll");
			cp.ReferencedAssemblies.Add("System.Data.dll");
			cp.ReferencedAssemblies.Add("System.Xml.dll");
			using (CSharpCodeProvider provider = new CSharpCodeProvider())
				return provider.CompileAssemblyFromSource(cp, Source(script));
		}

		/// <summary>
		/// The compiled rules; null for an empty script. A script that does not compile throws
		/// RuleException with its first error.
		/// </summary>
		public static RuleScript Load(string script)
		{
			if (script == null || script.Trim() == "")
				return null;
			CompilerResults cr = Compile(script);
			if (cr.Errors.HasErrors)
				throw new RuleException(cr.Errors[0].ErrorText);
			return new RuleScript(System.Activator.CreateInstance(cr.CompiledAssembly.GetType(ClassName)));
		}

		/// <summary>
		/// Runs the rule a control names; throws RuleException when it refuses the value or does
		/// not exist.
		/// </summary>
		public void Validate(string rule, string caption, object value, DataRow row)
		{
			if (rule == null || rule.Trim() == "")
				return;
			MethodInfo mi = instance.GetType().GetMethod(rule.Trim(), BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
			if (mi == null)
				throw new RuleException(rule);
			bool ok;
			try
			{
				ok = (bool)mi.Invoke(mi.IsStatic ? null : instance, new object[] { value, row });
			}
			catch (TargetInvocationException e)
			{
				throw new RuleException(e.InnerException.Message);
			}
			if (!ok)
				throw new RuleException(caption);
		}
	}
}

using System;
using System.Diagnostics;
using System.Text;

namespace SELSARO.SYDAFEN.SystemFramework
{
	/// <summary>The application's log: errors and traces go to the trace listeners (web.config's system.diagnostics).</summary>
	public sealed class ApplicationLog
	{
		private ApplicationLog()
		{
		}

		public static void WriteError(string message)
		{
			Trace.WriteLine(DateTime.Now.ToString("s") + " ERROR " + message);
		}

		public static void WriteTrace(string message)
		{
			Trace.WriteLine(DateTime.Now.ToString("s") + " TRACE " + message);
		}

		/// <summary>The heading, then every exception of the chain with its type, message and stack.</summary>
		public static string FormatException(Exception ex, string catchInfo)
		{
			StringBuilder text = new StringBuilder();
			if (catchInfo != null && catchInfo.Length > 0)
				text.Append(catchInfo).Append(Environment.NewLine);
			for (Exception current = ex; current != null; current = current.InnerException)
			{
				text.Append(current.GetType().FullName).Append(": ").Append(current.Message).Append(Environment.NewLine);
				text.Append(current.StackTrace).Append(Environment.NewLine);
			}
			return text.ToString();
		}
	}
}

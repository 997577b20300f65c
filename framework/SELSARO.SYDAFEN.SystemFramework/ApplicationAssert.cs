using System.Diagnostics;
using SELSARO.SYDAFEN.SystemFramework.UserException;

namespace SELSARO.SYDAFEN.SystemFramework
{
	/// <summary>
	/// Checks a condition that the code relies on; a false condition becomes a CommonException whose
	/// cause is the given text, noted in the trace with the caller's line.
	/// </summary>
	public sealed class ApplicationAssert
	{
		private ApplicationAssert()
		{
		}

		public static void CheckCondition(bool condition, string errorText, int lineNumber)
		{
			if (condition)
				return;
			ApplicationLog.WriteError("Assert: " + errorText + " (line " + lineNumber + ")");
			throw new CommonException(errorText);
		}

		/// <summary>The line of the caller, where the debug symbols give it; else 0.</summary>
		public static int LineNumber
		{
			get
			{
				StackFrame frame = new StackFrame(1, true);
				return frame.GetFileLineNumber();
			}
		}
	}
}

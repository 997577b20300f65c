/*
 * Builds a plain-text report of an exception for logging. It starts with a header giving the
 * machine name, the executing assembly and the Windows user. Then it lists the type, message,
 * source and stack trace, first for the exception and then for each inner exception, outermost
 * first.
 */
using System;
using System.Text ;
using System.Reflection ;
using System.Security.Principal ;

namespace UFIDA.U8.IF.QuartzScheduler
{
	/// <summary>
	/// ExceptionHelper 的摘要说明。
	/// </summary>
	public sealed class ExceptionHelper
	{
		/// <summary>
		/// 格式化异常字符串
		/// </summary>
		/// <param name="exception"></param>
		/// <returns></returns>
		public static string FormatExceptionString(Exception exception)
		{
			if(exception == null)
				return string.Empty;
			
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("计算机:" + System.Environment.MachineName);
			sb.AppendLine("部件:" + Assembly.GetExecutingAssembly().FullName);
			sb.AppendLine("用户标识:" + WindowsIdentity.GetCurrent().Name);
			FormatInnerException(exception,sb);

			return sb.ToString();
		}

		private static void FormatInnerException(Exception exception,StringBuilder sb)
		{
			if(exception == null)
			{
				return;
			}

			sb.AppendLine("异常类型:" + exception.GetType().ToString());
			sb.AppendLine("信息:" + exception.Message);
			sb.AppendLine("源:" + exception.Source);
			sb.AppendLine("调用栈:" + exception.StackTrace);

			// Recursion follows the InnerException chain to its end and appends one block per
			// level.
			if(exception.InnerException != null)
			{
				FormatInnerException(exception.InnerException,sb);
			}
		}
	}
}

// The budget system's own exception, missing from part 037 (SELSARO.U8.Budget.SystemFramework);
// compiled into that part's assembly.
using System;
using SELSARO.U8.Budget.SystemFramework.Resources;

namespace SELSARO.U8.Budget.SystemFramework
{
	/// <summary>
	/// 预算系统异常：资源代码及参数，或直接的出错信息及错误号
	/// </summary>
	[Serializable]
	public class AppException : ApplicationException
	{
		private string mErrorNumber = "";

		/// <summary>
		/// 由资源代码取出错信息；不是资源代码的文字原样作为信息
		/// </summary>
		public AppException(string resCode, params string[] parameters)
			: base(GetText(resCode, parameters))
		{
		}

		public AppException(string errMsg, int errorNumber)
			: base(errMsg)
		{
			mErrorNumber = errorNumber.ToString();
		}

		public AppException(string errMsg, AppErrorSeverity severity)
			: base(errMsg)
		{
			mErrorNumber = ((int)severity).ToString();
		}

		public AppException(string errMsg, Exception innerException)
			: base(errMsg, innerException)
		{
		}

		/// <summary>
		/// 出错原因
		/// </summary>
		public string ErrorCause
		{
			get { return Message; }
		}

		/// <summary>
		/// 错误号
		/// </summary>
		public string ErrorNumber
		{
			get { return mErrorNumber; }
		}

		private static string GetText(string resCode, string[] parameters)
		{
			try
			{
				return BudgetResMgr.GetResString(resCode, parameters);
			}
			catch (AppException)
			{
				return resCode;
			}
		}
	}

	/// <summary>
	/// 出错的严重程度(作为错误号)
	/// </summary>
	public enum AppErrorSeverity
	{
		Warning = 1,
		Error = 2
	}
}

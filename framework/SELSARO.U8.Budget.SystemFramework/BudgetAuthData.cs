// The data-permission contracts of the budget system (part 037, SELSARO.U8.Budget.SystemFramework),
// missing from the part; written from their callers and compiled into that assembly.
using System;
using System.Collections;
using System.Collections.Generic;

namespace SELSARO.U8.Budget.SystemFramework
{
	/// <summary>
	/// 一行权限数据：列名到值
	/// </summary>
	[Serializable]
	public class IBudgetAuthDataRow : SortedList
	{
	}

	/// <summary>
	/// 权限数据表
	/// </summary>
	public interface IBudgetAuthDataTable
	{
		List<IBudgetAuthDataRow> Rows { get; }

		IBudgetAuthDataTable Select(string expression);

		IBudgetAuthDataTable Distinct(params string[] columns);
	}

	/// <summary>
	/// 登录用户的权限数据
	/// </summary>
	public interface IAuthData
	{
		int AuthCount { get; }

		string[] GetDataAuthStr();

		IAuthData Copy();
	}

	public partial class LoginData
	{
		private IAuthData mLoginAuthData;

		/// <summary>
		/// 登录用户的数据权限
		/// </summary>
		public IAuthData LoginAuthData
		{
			get { return mLoginAuthData; }
			set { mLoginAuthData = value; }
		}
	}
}

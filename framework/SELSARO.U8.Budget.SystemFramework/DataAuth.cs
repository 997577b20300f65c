// The data-permission hooks of the budget system (part 037, SELSARO.U8.Budget.SystemFramework) that
// the rules (098) implement and raise, missing from the part; written from their callers and
// compiled into that assembly.
using System;
using System.Collections;

namespace SELSARO.U8.Budget.SystemFramework
{
	/// <summary>
	/// 权限控制方式
	/// </summary>
	public enum AuthType
	{
		None,
		Full,
		Close,
		Qeury,
		Write,
		Cell,
		Group,
		Assign,
		BudgetForm,
		FilterAuthType,
		WriteBackDataAuth
	}

	/// <summary>
	/// 权限控制信息：类型名到控制值
	/// </summary>
	public interface IAuthControlApp : IDictionary
	{
		T getAuthControlInfo<T>(string TypeName);
	}

	/// <summary>
	/// 数据权限事件参数
	/// </summary>
	public interface IBudgetDataAuthEventArgs
	{
	}

	/// <summary>
	/// 数据权限回调
	/// </summary>
	public delegate void BudgetDataAuthCallBackEventHandle(object Sender, IBudgetDataAuthEventArgs args);

	/// <summary>
	/// 用户权限数据变化(注销)时通知缓存
	/// </summary>
	public delegate void AuthDataChangeHandle(string UserID, string AcountConStr);

	/// <summary>
	/// 权限关系变化时通知缓存
	/// </summary>
	public delegate void UpdataAuthRelationHandle();

	/// <summary>
	/// 算出的功能权限
	/// </summary>
	public interface IModuleAuth
	{
		bool getModuleAuth(string authName);

		string GetAuthString();
	}

	/// <summary>
	/// 一种数据的权限规则
	/// </summary>
	public interface IDataAuthRule : IDisposable
	{
		string FormCode { get; set; }

		IAuthControlApp AuthControlApp { get; set; }

		void setExtralInfo(object key, object obj);

		IModuleAuth getModuleAuth(LoginData Logindata, TransactionWrapper Transactionwrapper);
	}

	/// <summary>
	/// 带登录与事务的业务对象
	/// </summary>
	public interface ITransaction
	{
		TransactionWrapper Transaction { get; }

		LoginData GetLoginData();
	}

	public partial class LoginData
	{
		/// <summary>
		/// 注销时通知(用户、账套连接串)
		/// </summary>
		public event AuthDataChangeHandle LogOffEvent;

		private void OnLogOff()
		{
			if (LogOffEvent != null)
				LogOffEvent(UserID, AccountDatabaseConnectionString);
		}
	}
}

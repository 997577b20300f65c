// The base class of the budget facades (part 097, SELSARO.U8.Budget.Facade), missing from the part;
// written from the facades that derive from it and compiled into that assembly. A facade works for the
// signed-in user (LoginData) or, in the older facades, on an account connection string alone; a task
// that needs the sign-in's task lock is applied for and freed through the login.
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.Facade
{
	public abstract class FacadeBase : TransactionBase, System.IDisposable
	{
		private readonly string mAccountSqlConnectionString;

		/// <summary>
		/// 从界面选择打开(查询时按界面的权限显示)
		/// </summary>
		public bool isAuthShow;

		protected FacadeBase(LoginData objLogin)
			: base(objLogin, null)
		{
		}

		protected FacadeBase(string accountSqlConnectionString)
			: base(null, new TransactionWrapper(accountSqlConnectionString, null))
		{
			mAccountSqlConnectionString = accountSqlConnectionString;
		}

		/// <summary>
		/// 账套数据库连接串
		/// </summary>
		public string AccountSqlConnectionString
		{
			get
			{
				if (mAccountSqlConnectionString == null && GetLoginData() != null)
					return GetLoginData().AccountDatabaseConnectionString;
				return mAccountSqlConnectionString;
			}
		}

		/// <summary>
		/// 申请任务(功能互斥锁)；申请不到时抛出登录返回的原因
		/// </summary>
		protected void ApplyTask(string taskID)
		{
			if (GetLoginData() == null)
				throw new AppException("System.NoLogin");
			if (!GetLoginData().ApplyTask(taskID))
				throw new AppException(GetLoginData().TaskErrDescript, 9999);
		}

		/// <summary>
		/// 外观不持有连接：using 结束时无事可做
		/// </summary>
		public void Dispose()
		{
		}

		/// <summary>
		/// 释放申请到的任务
		/// </summary>
		protected void FreeTask(string taskID)
		{
			if (GetLoginData() != null)
				GetLoginData().FreeTask(taskID);
		}
	}
}

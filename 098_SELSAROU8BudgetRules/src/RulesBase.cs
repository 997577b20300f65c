/*
 * Base for the rules classes. RulesBase passes login data and a transaction wrapper to
 * TransactionBase, or, when there is no login, builds a wrapper from an account connection string.
 * The file also defines an empty AlertBase.
 */
using System;

using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Rules
{
	public class AlertBase
	{
		public AlertBase()
		{
		}
	}

	public partial class RulesBase : TransactionBase,IDisposable
	{
		private AuthType authtype;
		/// <summary>
		/// 权限控制类型
		/// </summary>
		public AuthType AuthControlType
		{
			get
			{
				return authtype;
			}
			set
			{
				authtype = value;
			}

		}

		/// <summary>
		/// 处理数据流程
		/// </summary>
		internal bool IsFlowEnabled = true;
		/// <summary>
		/// 初始化RuleBase
		/// </summary>
		/// <param name="objLogin">登录信息</param>
		/// <param name="transaction">事务包装</param>
		public RulesBase(LoginData objLogin,TransactionWrapper transaction)
			: base(objLogin,transaction)
		{
		}

		/// <summary>
		/// 只凭账套连接串建立的规则(没有登录上下文)
		/// </summary>
		/// <param name="accountSqlConnectionString">账套数据库连接串</param>
		public RulesBase(string accountSqlConnectionString)
			: base(null, new TransactionWrapper(accountSqlConnectionString, null))
		{
			// Set only by this constructor; the login-based constructor leaves it null.
			mAccountSqlConnectionString = accountSqlConnectionString;
		}

		private string mAccountSqlConnectionString;

		/// <summary>
		/// 账套数据库连接串
		/// </summary>
		public string AccountSqlConnectionString
		{
			get
			{
				// Falls back to the login's account connection string when none was stored.
				if (mAccountSqlConnectionString == null && GetLoginData() != null)
					return GetLoginData().AccountDatabaseConnectionString;
				return mAccountSqlConnectionString;
			}
		}

		protected override void SetLoginData(ref LoginData pLogin)
		{
			//权限管理
			if(pLogin.UserID!=null)
				pLogin.LoginAuthData = (IAuthData)BudgetAuthDataManager.getAuthData(pLogin);
			
		}

  		#region IDisposable Members

		/// <summary>
		/// Dispose does nothing.
		/// </summary>
		public void Dispose()
		{
			
		}

		#endregion
	}
}

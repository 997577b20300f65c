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

	public class RulesBase : TransactionBase,IDisposable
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
		/// Authorisation data is attached only when a user ID is present; a login without one keeps
		/// whatever LoginAuthData it already had.
		/// </summary>
		protected override void SetLoginData(ref LoginData pLogin)
		{
			//权限管理
			if(pLogin.UserID!=null)
				pLogin.LoginAuthData = (IAuthData)BudgetAuthDataManager.getAuthData(pLogin);
			
		}

  		#region IDisposable Members

		/// <summary>
		/// Holds no resources of its own, so disposing releases nothing here.
		/// </summary>
		public void Dispose()
		{
			
		}

		#endregion
	}
}

/*
 * Serves workflow authorization records by passing delete, batch update, single fetch, existence
 * check and full listing to a WF_AuthAccess object. That object is created lazily from the base
 * class's login data and transaction, then shared by all calls on the instance.
 */
using System;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.Resources;

namespace SELSARO.U8.Budget.Rules
{
	/// <summary>
	/// WF_AuthRules
	/// </summary>
	public class WF_AuthRules : RulesBase
	{
		public WF_AuthRules(LoginData objLogin, TransactionWrapper objTrans) : base(objLogin,objTrans)
		{
			
		}

		#region 私有方法区域
		/// <summary>
		/// Stays null until GetAccess first runs; after that every method uses this same instance.
		/// </summary>
		private WF_AuthAccess mAccess; 
		private WF_AuthAccess GetAccess()
		{
			// Built once, using the transaction present at the first call.
			if (mAccess == null)
			{
				mAccess = new WF_AuthAccess(GetLoginData(),Transaction);
			}

			return mAccess;
		}
		#endregion


		#region 公共接口定义区域

		/// <summary>
		/// 根据对象的主键删除此元素。
		/// </summary>
		/// <param name="authid">指定的主键值</param>
		public void Delete(string authid)
		{
			GetAccess().Delete(authid);
		}

		/// <summary>
		/// 持久化数据，将对象集合保存到数据库中，支持批量操作。
		/// </summary>
		/// <param name="objs">业务实体对象</param>
		public void Update(WF_AuthCollection objs)
		{
			GetAccess().Update(objs);
		}

		/// <summary>
		/// 根据对象的主键返回此业务实体对象
		/// </summary>
		/// <param name="authid">指定的主键值</param>
		/// <returns>返回对象</returns>
		public WF_Auth GetWF_Auth(string authid)
		{
			return GetAccess().GetWF_Auth(authid);
		}
		/// <summary>
		/// 根据主键判断对象是否存在
		/// </summary>
		/// <param name="authid">主键值</param>
		/// <returns>存在返回True，否则返回False</returns>
		public bool Contains(string authid)
		{   
			return GetAccess().Contains(authid);
		}
		#endregion

		#region   其它公共接口定义区域

		/// <summary>
		/// 返回此实体类对象的集合
		/// </summary>
		/// <returns>集合对象</returns>
		public WF_AuthCollection GetWF_Auths()
		{
			return GetAccess().GetWF_Auths();	
		}
        
		#endregion
	}
}

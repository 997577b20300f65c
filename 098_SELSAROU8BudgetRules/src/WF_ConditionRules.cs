/*
 * Serves workflow condition records through a lazily created WF_ConditionAccess, which is then
 * shared by every call on the instance. A condition names an assembly, a class, a method and its
 * parameters. WorkFlowRules.SubmitCheck loads and runs these, although it reads them through
 * WF_ConditionAccess directly rather than through this class.
 */
using System;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.Resources;

namespace SELSARO.U8.Budget.Rules
{
	/// <summary>
	/// WF_ConditionRules
	/// </summary>
	public class WF_ConditionRules : RulesBase
	{
		public WF_ConditionRules(LoginData objLogin, TransactionWrapper objTrans) : base(objLogin,objTrans)
		{
			
		}

		#region 私有方法区域
		/// <summary>
		/// Null until first requested; reused after that.
		/// </summary>
		private WF_ConditionAccess mAccess; 
		private WF_ConditionAccess GetAccess()
		{
			// Created on first use with the current login data and transaction.
			if (mAccess == null)
			{
				mAccess = new WF_ConditionAccess(GetLoginData(),Transaction);
			}

			return mAccess;
		}
		#endregion


		#region 公共接口定义区域

		/// <summary>
		/// 根据对象的主键删除此元素。
		/// </summary>
		/// <param name="conditionid">指定的主键值</param>
		public void Delete(string conditionid)
		{
			GetAccess().Delete(conditionid);
		}

		/// <summary>
		/// 持久化数据，将对象集合保存到数据库中，支持批量操作。
		/// </summary>
		/// <param name="objs">业务实体对象</param>
		public void Update(WF_ConditionCollection objs)
		{
			GetAccess().Update(objs);
		}

		/// <summary>
		/// 根据对象的主键返回此业务实体对象
		/// </summary>
		/// <param name="conditionid">指定的主键值</param>
		/// <returns>返回对象</returns>
		public WF_Condition GetWF_Condition(string conditionid)
		{
			return GetAccess().GetWF_Condition(conditionid);
		}
		/// <summary>
		/// 根据主键判断对象是否存在
		/// </summary>
		/// <param name="conditionid">主键值</param>
		/// <returns>存在返回True，否则返回False</returns>
		public bool Contains(string conditionid)
		{   
			return GetAccess().Contains(conditionid);
		}
		#endregion

		#region   其它公共接口定义区域

		/// <summary>
		/// 返回此实体类对象的集合
		/// </summary>
		/// <returns>集合对象</returns>
		public WF_ConditionCollection GetWF_Conditions()
		{
			return GetAccess().GetWF_Conditions();	
		}
        
		#endregion
	}
}

/*
 * Serves the business layer's reads and writes of workflow activity records by passing each call
 * to a WF_ActivityAccess object. That access object is created on first use from the login data
 * and transaction held by RulesBase, then reused, so every call on one instance shares it and that
 * transaction. GetWF_ActivityCondition works differently: it builds a separate
 * WF_ActivityConditionAccess on each call to list the conditions attached to one activity.
 * WorkFlowRules.SubmitCheck reads that list to decide which checks to run before a submit.
 */
using System;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.Resources;

namespace SELSARO.U8.Budget.Rules
{
  /// <summary>
  /// WF_ActivityRules
  /// </summary>
  public class WF_ActivityRules : RulesBase
  {
    public WF_ActivityRules(LoginData objLogin, TransactionWrapper objTrans) : base(objLogin,objTrans)
    {
      
    }

    #region 私有方法区域
    /// <summary>
    /// Cached access object: null until the first GetAccess call, then reused for the life of this
    /// instance.
    /// </summary>
    private WF_ActivityAccess mAccess; 
    private WF_ActivityAccess GetAccess()
    {
      // Lazy creation means the access object captures whatever Transaction holds at the first
      // call; later changes to it are not picked up by this cached object.
      if (mAccess == null)
      {
        mAccess = new WF_ActivityAccess(GetLoginData(),Transaction);
      }

      return mAccess;
    }
    #endregion


    #region 公共接口定义区域

    /// <summary>
    /// 根据对象的主键删除此元素。
    /// </summary>
    /// <param name="ActPKID">指定的主键值</param>
    public void Delete(string ActPKID)
    {
      GetAccess().Delete(ActPKID);
    }

    /// <summary>
    /// 持久化数据，将对象集合保存到数据库中，支持批量操作。
    /// </summary>
    /// <param name="objs">业务实体对象</param>
    public void Update(WF_ActivityCollection objs)
    {
      GetAccess().Update(objs);
    }

    /// <summary>
    /// 根据对象的主键返回此业务实体对象
    /// </summary>
    /// <param name="ActPKID">指定的主键值</param>
    /// <returns>返回对象</returns>
    public WF_Activity GetWF_Activity(string ActPKID)
    {
      return GetAccess().GetWF_Activity(ActPKID);
    }
    /// <summary>
    /// 根据主键判断对象是否存在
    /// </summary>
    /// <param name="ActPKID">主键值</param>
    /// <returns>存在返回True，否则返回False</returns>
    public bool Contains(string ActPKID)
    {   
      return GetAccess().Contains(ActPKID);
    }
    #endregion

    #region   其它公共接口定义区域

    /// <summary>
    /// 返回此实体类对象的集合
    /// </summary>
    /// <returns>集合对象</returns>
    public WF_ActivityCollection GetWF_Activitys()
    {
      return GetAccess().GetWF_Activitys();	
    }

    /// <summary>
    /// 返回此实体类对象的集合
    /// </summary>
    /// <param name="taskID">工作流任务ID</param>
    /// <returns>集合对象</returns>
    public WF_ActivityCollection GetWF_Activitys(string taskID)
    {
      return GetAccess().GetWF_Activitys(taskID);	
    }

	/// <summary>
	/// 根据WF_Activity的实例ID返回此业务实体对象的具体元素作为该sql语句的查询参数的测试条件。
	/// </summary>
	/// <param name="ActPKID">WF_Activity的实例ID</param>
	/// <returns>返回对象</returns>
	public WF_ActivityConditionCollection GetWF_ActivityCondition(string ActPKID)
	{
		// Not cached in mAccess: a new condition access object is built on every call, with the
		// same login data and transaction.
		WF_ActivityConditionAccess access = new WF_ActivityConditionAccess(this.GetLoginData(),Transaction);
		return access.GetWF_ActivityConditions(ActPKID);
	}
        
    #endregion
  }
}

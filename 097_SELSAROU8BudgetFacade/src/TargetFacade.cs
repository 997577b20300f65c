/*
 * Thin facade over TargetRules and TargetAccess for budget target groups and targets. Each call
 * creates a new rules or access object from the login data. Writes run between ApplyTask and
 * FreeTask for task "BM020102". Reads skip the task.
 */
using System;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Rules;
using SELSARO.U8.Budget.SystemFramework;


namespace SELSARO.U8.Budget.Facade
{
	/// <summary>
	/// 预算指标Facade
	/// </summary>

	public class TargetFacade : FacadeBase
	{
		public TargetFacade(LoginData objLogin) : base(objLogin)
		{
		}

		public TargetGroupCollection GetTargetGroups()
		{
			return new TargetRules(GetLoginData(), null).GetTargetGroups();
		}

		public TargetGroup GetTargetGroup(string strID)
		{
			return new TargetRules(GetLoginData(), null).GetTargetGroup(strID);
		}

		public void Delete(string strID)
		{
			
			
			try
			{
				// FreeTask in the finally block runs even if ApplyTask or the delete throws, so
				// the task is always released.
				ApplyTask("BM020102");
				new SELSARO.U8.Budget.Access.TargetAccess(GetLoginData(), null).Delete(strID);
			}
			catch(Exception e)
			{
				throw e;
			}
			finally
			{
				FreeTask("BM020102");
			}
		}
		
		public void Update(TargetGroup obj)
		{
			try
			{
				ApplyTask("BM020102");
				new SELSARO.U8.Budget.Access.TargetAccess(GetLoginData(), null).Update(obj);
			}
			catch (Exception e)
			{
				throw e;
			}
			finally
			{
				FreeTask("BM020102");
			}
		}

		public void UpdateAlias(String strXml)
		{
			try
			{
				ApplyTask("BM020102");
				TargetCollection targets = new TargetCollection();
				// The alias XML is parsed inside the task window, so a parse failure still frees
				// the task.
				targets.LoadXml(strXml);
				new SELSARO.U8.Budget.Access.TargetAccess(GetLoginData(), null).UpdateAlias(targets);
			}
			catch (Exception e)
			{
				throw e;
			}
			finally
			{
				FreeTask("BM020102");
			}
		}

		public TargetCollection GetTarget()
		{
			return new SELSARO.U8.Budget.Access.TargetAccess(GetLoginData(), null).GetTargets();
		}

		public BudgetTarget GetTarget(string strTargetCode)
		{
			return new SELSARO.U8.Budget.Access.TargetAccess(GetLoginData(), null).GetTarget(strTargetCode);

		}

		/// <summary>
		/// 获取预算指标分组的XML
		/// </summary>
		/// <returns></returns>
		public string GetTargetGroupByXml()
		{
			TargetGroupCollection groupcol = GetTargetGroups();
			// Serializes the groups returned by GetTargetGroups.
			return groupcol.GetXml();
		}

	}
}

// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class TargetAccess : AccessBase
	{
		public TargetAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}

		public TargetAccess(string connectionString)
			: base(connectionString)
		{
		}
	
		public SELSARO.U8.Budget.BO.BudgetTarget GetTarget(string TargetCode)
		{
			return ToEntity<SELSARO.U8.Budget.BO.BudgetTarget>(Find("cTargetCode", TargetCode));
		}

		public SELSARO.U8.Budget.BO.TargetGroup GetTargetGroup(string TargetGroup)
		{
			return ToEntity<SELSARO.U8.Budget.BO.TargetGroup>(Find("cTargetGroup", TargetGroup));
		}

		public bool Contains(SELSARO.U8.Budget.BO.TargetCollection Targets, out  SELSARO.U8.Budget.BO.TargetCollection existTargets)
		{
			existTargets = default(SELSARO.U8.Budget.BO.TargetCollection);
			Save(Targets);
			return true;
		}

		public SELSARO.U8.Budget.BO.TargetCollection GetAnalysisTargets()
		{
			return ToEntity<SELSARO.U8.Budget.BO.TargetCollection>(Find());
		}

		public SELSARO.U8.Budget.BO.TargetGroupCollection GetTargetGroups()
		{
			return ToCollection<SELSARO.U8.Budget.BO.TargetGroupCollection>(Find());
		}

		public void ConvertGroupTargetsToCustom()
		{
			ConvertSourceToCustom();
		}

		public void Update(SELSARO.U8.Budget.BO.TargetGroup targetGroup)
		{
			Save(targetGroup);
		}
	}
}

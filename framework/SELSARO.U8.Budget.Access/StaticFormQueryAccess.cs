// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class StaticFormQueryAccess : AccessBase
	{
		public StaticFormQueryAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public SELSARO.U8.Budget.BO.MakingData.BudgetData GetBudgetData(string formCode, string organCode, string versionCode)
		{
			return ToEntity<SELSARO.U8.Budget.BO.MakingData.BudgetData>(Find("cFormCode", formCode, "cOrganCode", organCode, "cVersionCode", versionCode));
		}

		public SELSARO.U8.Budget.BO.MakingData.BudgetData GetExecBudgetData(string formCode, string organCode, string VersionCode)
		{
			return ToEntity<SELSARO.U8.Budget.BO.MakingData.BudgetData>(Find("cFormCode", formCode, "cOrganCode", organCode, "cVersionCode", VersionCode));
		}

		public SELSARO.U8.Budget.BO.MakingData.BudgetDataCell GetAnalyStructure(string formCode)
		{
			return ToDataSet<SELSARO.U8.Budget.BO.MakingData.BudgetDataCell>(Find("cFormCode", formCode));
		}

		public SELSARO.U8.Budget.BO.MakingData.BudgetDataCell GetExecStructure(string formCode, string organCode)
		{
			return ToDataSet<SELSARO.U8.Budget.BO.MakingData.BudgetDataCell>(Find("cFormCode", formCode, "cOrganCode", organCode));
		}

		public SELSARO.U8.Budget.BO.MakingData.BudgetDataCell GetStructure(string formCode, string organCode)
		{
			return ToDataSet<SELSARO.U8.Budget.BO.MakingData.BudgetDataCell>(Find("cFormCode", formCode, "cOrganCode", organCode));
		}

		public SELSARO.U8.Budget.BO.MakingData.BudgetDataText GetBudgetTextData(string formCode, string organCode, string VersionCode)
		{
			return ToEntity<SELSARO.U8.Budget.BO.MakingData.BudgetDataText>(Find("cFormCode", formCode, "cOrganCode", organCode, "cVersionCode", VersionCode));
		}
	}
}

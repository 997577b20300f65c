// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class MakingAccess : AccessBase
	{
		public MakingAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}

		public MakingAccess(string connectionString)
			: base(connectionString)
		{
		}
	
		public string ShareString { get; set; }

		public bool IsSaveAndDelOldData { get; set; }

		public string ReplaceSqlWildcard(string cCaliberCode3)
		{
			return Str(First(Find("cCaliberCode3", cCaliberCode3)));
		}

		public SELSARO.U8.Budget.BO.MakingData.StateData TableStateList(string dVer, int p1, string Form, string sOrganCodes)
		{
			return ToEntity<SELSARO.U8.Budget.BO.MakingData.StateData>(Find("cVer", dVer, "iP1", p1, "cForm", Form, "cOrganCodes", sOrganCodes));
		}

		public bool BudgetAuditingImport(System.Data.DataSet ds, System.Data.SqlClient.SqlCommand cmd)
		{
			Use(cmd);
			Save(ds);
			return true;
		}

		public bool BudgetDataImport(System.Data.DataSet ds, System.Data.SqlClient.SqlCommand cmd)
		{
			Use(cmd);
			Save(ds);
			return true;
		}

		public bool DelVersionData(string code)
		{
			Remove("cCode", code);
			return true;
		}

		public bool ExecBudgetDataImport(System.Data.DataSet ds, System.Data.SqlClient.SqlCommand cmd)
		{
			Use(cmd);
			Save(ds);
			return true;
		}

		public bool FormIsExistOrgan(string versionCode, string formCode, string organCode, int p3)
		{
			return Count("cVersionCode", versionCode, "cFormCode", formCode, "cOrganCode", organCode, "iP3", p3) > 0;
		}

		public bool FormIsNotSubmit(string code, string p1)
		{
			return Count("cCode", code, "cP1", p1) > 0;
		}

		public bool FormIsNotSubmit(string formCode)
		{
			return Count("cFormCode", formCode) > 0;
		}

		public bool FormulaState(string strItemList)
		{
			return Count("cItemList", strItemList) > 0;
		}

		public bool ItemIsDown(string citem)
		{
			return Count("cCitem", citem) > 0;
		}

		public bool SaveBudgetData(SELSARO.U8.Budget.BO.MakingData.BudgetData bgData, SELSARO.U8.Budget.BO.MakingData.BudgetDataText bgDataText, string versionCode, string formCode, string organCode, int formType, string organizer)
		{
			Save(bgData, "cVersionCode", versionCode, "cFormCode", formCode, "cOrganCode", organCode, "iFormType", formType, "cOrganizer", organizer);
			Save(bgDataText, "cVersionCode", versionCode, "cFormCode", formCode, "cOrganCode", organCode, "iFormType", formType, "cOrganizer", organizer);
			return true;
		}

		public bool SaveBudgetData(SELSARO.U8.Budget.BO.MakingData.BudgetData bgData0)
		{
			Save(bgData0);
			return true;
		}

		public bool SaveBudgetData(SELSARO.U8.Budget.Common.Data.BudgetData bDataDs)
		{
			Save(bDataDs);
			return true;
		}

		public bool SaveExecBudgetData(SELSARO.U8.Budget.BO.MakingData.BudgetData dsBGData, SELSARO.U8.Budget.BO.MakingData.BudgetDataText dsBGDataText)
		{
			Save(dsBGData);
			Save(dsBGDataText);
			return true;
		}

		public bool SaveExecBudgetData(SELSARO.U8.Budget.BO.MakingData.BudgetData factData)
		{
			Save(factData);
			return true;
		}

		public SELSARO.U8.Budget.BO.MakingData.BudgetDataCell BudgetQuery(string versionCode, string formCode, string organCode)
		{
			return ToDataSet<SELSARO.U8.Budget.BO.MakingData.BudgetDataCell>(Find("cVersionCode", versionCode, "cFormCode", formCode, "cOrganCode", organCode));
		}

		public SELSARO.U8.Budget.BO.MakingData.BudgetDataCell ExecBudgetQuery(string formCode, string organCode, int periodCode)
		{
			return ToDataSet<SELSARO.U8.Budget.BO.MakingData.BudgetDataCell>(Find("cFormCode", formCode, "cOrganCode", organCode, "iPeriodCode", periodCode));
		}

		public SELSARO.U8.Budget.BO.MakingData.BudgetDataCell GroupBudgetQuery(string versionCode, string formCode, string organCode)
		{
			return ToDataSet<SELSARO.U8.Budget.BO.MakingData.BudgetDataCell>(Find("cVersionCode", versionCode, "cFormCode", formCode, "cOrganCode", organCode));
		}

		public SELSARO.U8.Budget.BO.MakingData.StateData FormState(string versionCode, string formAfter, string p2)
		{
			return ToEntity<SELSARO.U8.Budget.BO.MakingData.StateData>(Find("cVersionCode", versionCode, "cFormAfter", formAfter, "cP2", p2));
		}

		public SELSARO.U8.Budget.BO.MakingData.StateData TableStateListAll(string versionCode)
		{
			return ToEntity<SELSARO.U8.Budget.BO.MakingData.StateData>(Find("cVersionCode", versionCode));
		}

		public SELSARO.U8.Budget.BO.VersionData GetVersionStateList(int iFormType)
		{
			return ToDataSet<SELSARO.U8.Budget.BO.VersionData>(Find("iFormType", iFormType));
		}

		public SELSARO.U8.Budget.Common.Data.BudgetData GetBudgetDataByItemList(string curitemcodelist, string cVersionCode, string strfilter1)
		{
			return ToEntity<SELSARO.U8.Budget.Common.Data.BudgetData>(Find("cCuritemcodelist", curitemcodelist, "cVersionCode", cVersionCode, "cStrfilter1", strfilter1));
		}

		public string AlreadyDownItemDept(string citem)
		{
			return Str(First(Find("cCitem", citem)));
		}

		public System.Data.DataSet BudgetAuditingDown(string versionCode, string OrganCode)
		{
			DataSet result = new DataSet();
			result.Tables.Add(Find("cVersionCode", versionCode, "cOrganCode", OrganCode));
			return result;
		}

		public System.Data.DataSet BudgetConsultQuery(string oldSVersion, string sForm, string sOrgan)
		{
			DataSet result = new DataSet();
			result.Tables.Add(Find("cOldSVersion", oldSVersion, "cForm", sForm, "cOrgan", sOrgan));
			return result;
		}

		public System.Data.DataSet GetAllOrgan(bool p0, ref  bool Iscanmake)
		{
			DataSet result = new DataSet();
			result.Tables.Add(Find("bP0", p0));
			return result;
		}

		public System.Data.DataSet GetSingleRowData(string formCode, string organCode, string itemCode1, string targetCode)
		{
			DataSet result = new DataSet();
			result.Tables.Add(Find("cFormCode", formCode, "cOrganCode", organCode, "cItemCode1", itemCode1, "cTargetCode", targetCode));
			return result;
		}

		public void BudgetForepartQuery(string versionCode, string formCode, string organCode, SELSARO.U8.Budget.BO.MakingData.BudgetDataCell ds, object Release, string strDbName)
		{
			Save(ds, "cVersionCode", versionCode, "cFormCode", formCode, "cOrganCode", organCode, "iRelease", Release, "cDbName", strDbName);
		}

		public void DelBudgetDataByForm(string formCode)
		{
			Remove("cFormCode", formCode);
		}

		public void SaveBudgetData(SELSARO.U8.Budget.BO.MakingData.BudgetData budgetProgress, SELSARO.U8.Budget.BO.MakingData.BudgetDataText budgetProgressText)
		{
			Save(budgetProgress);
			Save(budgetProgressText);
		}

		public void SetFormOrganizer(string versionCode, string formCode, string organCode, int p3, string organizer)
		{
			Remove("cVersionCode", versionCode, "cFormCode", formCode, "cOrganCode", organCode, "iP3", p3, "cOrganizer", organizer);
		}
	}
}

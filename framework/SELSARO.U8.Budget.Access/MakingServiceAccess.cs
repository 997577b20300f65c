// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class MakingServiceAccess : AccessBase
	{
		public MakingServiceAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public string ShareString { get; set; }

		public object GetFormAdjustData(SELSARO.U8.Budget.BO.BGEnum.BudgetDataType Number, string itemTargets)
		{
			return First(Find("cItemTargets", itemTargets));
		}

		public object GroupBudgetDataUp(string versionCode, string p1, string versionCode2, SELSARO.U8.Budget.BO.BGEnum.BudgetDataType Number, string tableName, short formType)
		{
			Save(Number, "cVersionCode", versionCode, "cP1", p1, "cVersionCode2", versionCode2, "cTableName", tableName, "iFormType", formType);
			return default(object);
		}

		public object GroupBudgetDataUp(string versionCode, string formCode, string organCode, object Budget, string strTbName, int p5)
		{
			return First(Find("cVersionCode", versionCode, "cFormCode", formCode, "cOrganCode", organCode, "iBudget", Budget, "cTbName", strTbName, "iP5", p5));
		}

		public bool BudgetAuditingImport(SELSARO.U8.Budget.BO.MakingData.FormData dsForm)
		{
			Save(dsForm);
			return true;
		}

		public bool BudgetDataImport(object NorReport, object p1, SELSARO.U8.Budget.BO.MakingData.BudgetData dsBGFormData, SELSARO.U8.Budget.BO.MakingData.BudgetDataText dsBGText, string p4, object SendOrgCode)
		{
			Save(dsBGFormData, "iNorReport", NorReport, "iP1", p1, "cP4", p4, "iSendOrgCode", SendOrgCode);
			Save(dsBGText, "iNorReport", NorReport, "iP1", p1, "cP4", p4, "iSendOrgCode", SendOrgCode);
			return true;
		}

		public bool DelOrganData(string formCode, string organCode)
		{
			Remove("cFormCode", formCode, "cOrganCode", organCode);
			return true;
		}

		public bool IsAllDynamicRowForm(string formCode)
		{
			return Count("cFormCode", formCode) > 0;
		}

		public bool VersionDataCopy(string sVer, string dVer)
		{
			return Count("cVer", sVer, "cVer", dVer) > 0;
		}

		public decimal GetRegulateData(SELSARO.U8.Budget.BO.Regulatebills bills, string versionCode)
		{
			object value = First(Find("cVersionCode", versionCode));
			return value == null || value == DBNull.Value ? (decimal)0 : Convert.ToDecimal(value);
		}

		public SELSARO.U8.Budget.BO.MakingData.BudgetData FillBudgetDataOfInputPoint(SELSARO.U8.Budget.BO.CustomQueryFormContent condition, SELSARO.U8.Budget.BO.MakingData.BudgetDataCell dataSetStructure)
		{
			Save(condition);
			Save(dataSetStructure);
			return default(SELSARO.U8.Budget.BO.MakingData.BudgetData);
		}

		public SELSARO.U8.Budget.BO.MakingData.BudgetData GetBudgetData(string factSql)
		{
			return ToEntity<SELSARO.U8.Budget.BO.MakingData.BudgetData>(Find("cFactSql", factSql));
		}

		public SELSARO.U8.Budget.BO.MakingData.BudgetDataCell FillBudgetData(SELSARO.U8.Budget.BO.CustomQueryFormContent contentBG, SELSARO.U8.Budget.BO.MakingData.BudgetDataCell dsCell1, int Month, int Month3)
		{
			Save(contentBG, "iMonth", Month, "iMonth3", Month3);
			Save(dsCell1, "iMonth", Month, "iMonth3", Month3);
			return default(SELSARO.U8.Budget.BO.MakingData.BudgetDataCell);
		}

		public SELSARO.U8.Budget.BO.MakingData.BudgetDataCell FillBudgetData(SELSARO.U8.Budget.BO.CustomQueryFormContent stg, SELSARO.U8.Budget.BO.MakingData.BudgetDataCell budgetDataCel)
		{
			Save(stg);
			Save(budgetDataCel);
			return default(SELSARO.U8.Budget.BO.MakingData.BudgetDataCell);
		}

		public SELSARO.U8.Budget.BO.MakingData.BudgetDataCell GetCoordinateConstitute(string VersionCode, string formCode, string OrganCode, bool p3)
		{
			return ToDataSet<SELSARO.U8.Budget.BO.MakingData.BudgetDataCell>(Find("cVersionCode", VersionCode, "cFormCode", formCode, "cOrganCode", OrganCode, "bP3", p3));
		}

		public SELSARO.U8.Budget.BO.MakingData.FormData BudgetAuditingUp(string versionCode, string sendOrgCode, SELSARO.U8.Budget.BO.BGEnum.FormType p2)
		{
			Save(p2, "cVersionCode", versionCode, "cSendOrgCode", sendOrgCode);
			return default(SELSARO.U8.Budget.BO.MakingData.FormData);
		}

		public System.Data.DataSet GetAnalySumData()
		{
			DataSet result = new DataSet();
			result.Tables.Add(Find());
			return result;
		}

		public System.Data.DataTable ExecBudgetAuditingUp(string versionCode)
		{
			return Find("cVersionCode", versionCode);
		}

		public System.Xml.XmlDocument BudgetAuditingDown(object VersionCode, object DestinationOrgCode)
		{
			return ToEntity<System.Xml.XmlDocument>(Find("iVersionCode", VersionCode, "iDestinationOrgCode", DestinationOrgCode));
		}

		public System.Xml.XmlDocument BudgetDataDown(object VersionCode, object DestinationOrgCode)
		{
			return ToEntity<System.Xml.XmlDocument>(Find("iVersionCode", VersionCode, "iDestinationOrgCode", DestinationOrgCode));
		}

		public System.Xml.XmlDocument GoalDataDown(object VersionCode, object DestinationOrgCode)
		{
			return ToEntity<System.Xml.XmlDocument>(Find("iVersionCode", VersionCode, "iDestinationOrgCode", DestinationOrgCode));
		}

		public void BudgetDataImport(object Aim_Budget, object p1, SELSARO.U8.Budget.BO.MakingData.BudgetData dsBGFormData, SELSARO.U8.Budget.BO.MakingData.BudgetDataText dsBGText, string p4, string p5)
		{
			Save(dsBGFormData, "iAim_Budget", Aim_Budget, "iP1", p1, "cP4", p4, "cP5", p5);
			Save(dsBGText, "iAim_Budget", Aim_Budget, "iP1", p1, "cP4", p4, "cP5", p5);
		}

		public void BudgetDataImport(object Aim_Budget, SELSARO.U8.Budget.BO.MakingData.FormData dsForm, SELSARO.U8.Budget.BO.MakingData.BudgetData dsBGFormData, SELSARO.U8.Budget.BO.MakingData.BudgetDataText dsBGText, string strFormCode, object SendOrgCode)
		{
			Save(dsForm, "iAim_Budget", Aim_Budget, "cFormCode", strFormCode, "iSendOrgCode", SendOrgCode);
			Save(dsBGFormData, "iAim_Budget", Aim_Budget, "cFormCode", strFormCode, "iSendOrgCode", SendOrgCode);
			Save(dsBGText, "iAim_Budget", Aim_Budget, "cFormCode", strFormCode, "iSendOrgCode", SendOrgCode);
		}

		public void DealConditionExpression(System.Data.DataTable p0)
		{
			Save(p0);
		}

		public void FillRegulateData(SELSARO.U8.Budget.BO.Regulatebills bills, string versionCode)
		{
			Save(bills, "cVersionCode", versionCode);
		}

		public void GroupBudgetDataImport(SELSARO.U8.Budget.BO.MakingData.BudgetData dsBGFormData, SELSARO.U8.Budget.BO.MakingData.BudgetDataText dsBGText)
		{
			Save(dsBGFormData);
			Save(dsBGText);
		}

		public void GroupGoalDataImport(SELSARO.U8.Budget.BO.MakingData.BudgetData dsBGFormData, SELSARO.U8.Budget.BO.MakingData.BudgetDataText dsBGText)
		{
			Save(dsBGFormData);
			Save(dsBGText);
		}

		public void SetCancelFormListPerson(string versionCode, string formCode, string organCode, int p3)
		{
			Remove("cVersionCode", versionCode, "cFormCode", formCode, "cOrganCode", organCode, "iP3", p3);
		}

		public void SetFormAdjustData(bool isCaliber, bool isInsert, bool isAll, string itemTargets)
		{
			Remove("bIsCaliber", isCaliber, "bIsInsert", isInsert, "bIsAll", isAll, "cItemTargets", itemTargets);
		}

		public void SetFormListPerson(string postVersionCode, string postFormCode, string postOrganCode, int p3, string auditing)
		{
			Remove("cPostVersionCode", postVersionCode, "cPostFormCode", postFormCode, "cPostOrganCode", postOrganCode, "iP3", p3, "cAuditing", auditing);
		}

		public void SetMakingPerson(string Version, string Form, string Organ, string Remark, object Check, object UserName)
		{
			Remove("cVersion", Version, "cForm", Form, "cOrgan", Organ, "cRemark", Remark, "iCheck", Check, "iUserName", UserName);
		}
	}
}

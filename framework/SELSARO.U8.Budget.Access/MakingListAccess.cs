// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class MakingListAccess : AccessBase
	{
		public MakingListAccess(LoginData login)
			: base(login)
		{
		}

		public MakingListAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public string ShareString { get; set; }

		public bool clearRepeatRow(string formCode, string versionCode, string organCode)
		{
			return Count("cFormCode", formCode, "cVersionCode", versionCode, "cOrganCode", organCode) > 0;
		}

		public bool DelBudgetDataList(SELSARO.U8.Budget.BO.MakingData.BudgetDataList bgDataList, SELSARO.U8.Budget.BO.MakingData.BudgetDataListText bgDataListText, string versionCode, string formCode, string organCode)
		{
			Save(bgDataList, "cVersionCode", versionCode, "cFormCode", formCode, "cOrganCode", organCode);
			Save(bgDataListText, "cVersionCode", versionCode, "cFormCode", formCode, "cOrganCode", organCode);
			return true;
		}

		public bool HasDeleteBgConstitute(string p0)
		{
			return Count("cP0", p0) > 0;
		}

		public bool hasRepeatRow(string formCode, string versionCode, string organCode)
		{
			return Count("cFormCode", formCode, "cVersionCode", versionCode, "cOrganCode", organCode) > 0;
		}

		public bool isAllSameState(string formCode, string versionCode, string organCode, int p3)
		{
			return Count("cFormCode", formCode, "cVersionCode", versionCode, "cOrganCode", organCode, "iP3", p3) > 0;
		}

		public bool isHaveState(string formCode, string versionCode, string organCode, int p3)
		{
			return Count("cFormCode", formCode, "cVersionCode", versionCode, "cOrganCode", organCode, "iP3", p3) > 0;
		}

		public int GetBudgetListRow(string formCode, string versionCode, string organCode, System.Collections.Hashtable calibers, string organizer, string submitter, string auditing, int period1, int period2, int state)
		{
			object value = First(Find("cFormCode", formCode, "cVersionCode", versionCode, "cOrganCode", organCode, "cOrganizer", organizer, "cSubmitter", submitter, "cAuditing", auditing, "iPeriod1", period1, "iPeriod2", period2, "iState", state));
			return value == null || value == DBNull.Value ? (int)0 : Convert.ToInt32(value);
		}

		public int GetBudgetListRow(string formCode, string versionCode, string organCode)
		{
			object value = First(Find("cFormCode", formCode, "cVersionCode", versionCode, "cOrganCode", organCode));
			return value == null || value == DBNull.Value ? (int)0 : Convert.ToInt32(value);
		}

		public int GetExecBudgetListRow(string formCode, string organCode)
		{
			object value = First(Find("cFormCode", formCode, "cOrganCode", organCode));
			return value == null || value == DBNull.Value ? (int)0 : Convert.ToInt32(value);
		}

		public SELSARO.U8.Budget.BO.FormConstituteCollection getListFormConstitue(string Code, string VersionCode, string OrganCode)
		{
			return ToEntity<SELSARO.U8.Budget.BO.FormConstituteCollection>(Find("cCode", Code, "cVersionCode", VersionCode, "cOrganCode", OrganCode));
		}

		public SELSARO.U8.Budget.BO.MakingData.BudgetDataListCell QueryBudgetDataList(string formCode, string verCode, string organCode, System.Collections.Hashtable hash, string organizer, string submitter, string auditing, int period1, int period2, bool bIsForUserOrgan, int state)
		{
			Save(hash, "cFormCode", formCode, "cVerCode", verCode, "cOrganCode", organCode, "cOrganizer", organizer, "cSubmitter", submitter, "cAuditing", auditing, "iPeriod1", period1, "iPeriod2", period2, "bIsForUserOrgan", bIsForUserOrgan, "iState", state);
			return default(SELSARO.U8.Budget.BO.MakingData.BudgetDataListCell);
		}

		public SELSARO.U8.Budget.BO.MakingData.BudgetDataListCell QueryBudgetDataList(string formCode, string versionCode, string organCode, object p3, string p4, string p5, string p6, int p7, int p8, bool p9, int p10)
		{
			return ToDataSet<SELSARO.U8.Budget.BO.MakingData.BudgetDataListCell>(Find("cFormCode", formCode, "cVersionCode", versionCode, "cOrganCode", organCode, "iP3", p3, "cP4", p4, "cP5", p5, "cP6", p6, "iP7", p7, "iP8", p8, "bP9", p9, "iP10", p10));
		}

		public SELSARO.U8.Budget.BO.MakingData.ExecBudgetDataListCell QueryExecBudgetDataList(string formCode, string organCode, System.Collections.Hashtable calibers, int period1, int period2, bool bIsForUserOrgan)
		{
			Save(calibers, "cFormCode", formCode, "cOrganCode", organCode, "iPeriod1", period1, "iPeriod2", period2, "bIsForUserOrgan", bIsForUserOrgan);
			return default(SELSARO.U8.Budget.BO.MakingData.ExecBudgetDataListCell);
		}

		public string SaveBudgetDataList(SELSARO.U8.Budget.BO.MakingData.BudgetData bgData, SELSARO.U8.Budget.BO.MakingData.BudgetDataText bgDataText, SELSARO.U8.Budget.BO.MakingData.BudgetDataList bgDataList, SELSARO.U8.Budget.BO.MakingData.BudgetDataListText bgDataListText, string xml, string versionCode, string formCode, string organCode, string organizer)
		{
			Save(bgData, "cXml", xml, "cVersionCode", versionCode, "cFormCode", formCode, "cOrganCode", organCode, "cOrganizer", organizer);
			Save(bgDataText, "cXml", xml, "cVersionCode", versionCode, "cFormCode", formCode, "cOrganCode", organCode, "cOrganizer", organizer);
			Save(bgDataList, "cXml", xml, "cVersionCode", versionCode, "cFormCode", formCode, "cOrganCode", organCode, "cOrganizer", organizer);
			Save(bgDataListText, "cXml", xml, "cVersionCode", versionCode, "cFormCode", formCode, "cOrganCode", organCode, "cOrganizer", organizer);
			return "";
		}

		public void AdjustBudgetData(string formCode)
		{
			Execute("delete from BG_FormBgDatas where cFormCode=@p0 and cItemCode not in (select cItemCode from BG_FormItemTarget where cFormCode=@p0)", formCode);
		}

		public void AuditingBudgetDataList(string xml, string auditing)
		{
			Remove("cXml", xml, "cAuditing", auditing);
		}

		public void CancelAuditingBudgetDataList(string xml)
		{
			Remove("cXml", xml);
		}

		public void CancelSubmitBudgetDataList(string xml)
		{
			Remove("cXml", xml);
		}

		public void SubmitBudgetDataList(string xml, string submitter)
		{
			Remove("cXml", xml, "cSubmitter", submitter);
		}

		/// <summary>
		/// 删去预算表的全部流水数据
		/// </summary>
		public bool DelAllBudgetDatas(string formCode)
		{
			InTransaction(delegate
			{
				Execute("delete from BG_FormListBGDatas where cFormCode=@p0", formCode);
				Execute("delete from BG_FormBGDatas where cFormCode=@p0", formCode);
				Execute("delete from BG_FormBGTextDatas where cFormCode=@p0", formCode);
			});
			return true;
		}

		/// <summary>
		/// 流水数据的周期类型，没有流水数据时为 -1
		/// </summary>
		public int GetPeriodType(string formCode)
		{
			object type = Scalar("select top 1 iPeriodType from BG_FormListBGDatas where cFormCode=@p0", formCode);
			return type == null || type == DBNull.Value ? -1 : Convert.ToInt32(type);
		}
	}
}

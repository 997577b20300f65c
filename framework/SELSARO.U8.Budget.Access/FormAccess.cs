// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class FormAccess : AccessBase
	{
		public FormAccess(LoginData login)
			: base(login)
		{
		}

		public FormAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public object GetErrorMessage()
		{
			return First(Find());
		}

		public SELSARO.U8.Budget.BO.Form GetForm(string code)
		{
			return ToEntity<SELSARO.U8.Budget.BO.Form>(Find("cCode", code));
		}

		public object GetInputCaliberCombinationTable(string strFormCode)
		{
			return First(Find("cFormCode", strFormCode));
		}

		public SELSARO.U8.Budget.BO.ItemTargetGroup GetInputItemTargetGroup(string itemCode, string rt)
		{
			return ToEntity<SELSARO.U8.Budget.BO.ItemTargetGroup>(Find("cItemCode", itemCode, "cRt", rt));
		}

		public bool Contain(string Code)
		{
			return Count("cCode", Code) > 0;
		}

		public bool IsArchiveItemsUsed(string key, System.Collections.ArrayList itemCodes)
		{
			Save(itemCodes, "cKey", key);
			return true;
		}

		public bool IsAudited(string Code)
		{
			return Count("cCode", Code) > 0;
		}

		public bool IsGroupStyleChanged()
		{
			return Count() > 0;
		}

		public bool IsInputPoint(string ItemCode, string cTargetGroup)
		{
			return Count("cItemCode", ItemCode, "cTargetGroup", cTargetGroup) > 0;
		}

		public bool IsStyleDirty(string formCode)
		{
			return Count("cFormCode", formCode) > 0;
		}

		public SELSARO.U8.Budget.BO.CoordinateConstituteTable GetDownCoordinateConstitute(string strFormCode)
		{
			return ToEntity<SELSARO.U8.Budget.BO.CoordinateConstituteTable>(Find("cFormCode", strFormCode));
		}

		public SELSARO.U8.Budget.BO.FormCollection GetForms(object normalForm, object multiForm)
		{
			return ToCollection<SELSARO.U8.Budget.BO.FormCollection>(Find("iNormalForm", normalForm, "iMultiForm", multiForm));
		}

		public SELSARO.U8.Budget.BO.FormCollection GetForms(object PreBudget)
		{
			return ToCollection<SELSARO.U8.Budget.BO.FormCollection>(Find("iPreBudget", PreBudget));
		}

		public SELSARO.U8.Budget.BO.FormCollection GetForms()
		{
			return ToCollection<SELSARO.U8.Budget.BO.FormCollection>(Find());
		}

		public SELSARO.U8.Budget.BO.FormConstituteCollection AddUpperCaliberConsititues(SELSARO.U8.Budget.BO.FormConstituteCollection objFormConstituteCollection)
		{
			Save(objFormConstituteCollection);
			return default(SELSARO.U8.Budget.BO.FormConstituteCollection);
		}

		public SELSARO.U8.Budget.BO.FormConstituteCollection GetCoordinateConstitute(string p0, string organCode, string versionCode)
		{
			return ToEntity<SELSARO.U8.Budget.BO.FormConstituteCollection>(Find("cP0", p0, "cOrganCode", organCode, "cVersionCode", versionCode));
		}

		public SELSARO.U8.Budget.BO.FormConstituteCollection GetFormConstitute(string p0, string organCode, string versionCode)
		{
			return ToEntity<SELSARO.U8.Budget.BO.FormConstituteCollection>(Find("cP0", p0, "cOrganCode", organCode, "cVersionCode", versionCode));
		}

		public SELSARO.U8.Budget.BO.FormConstituteCollection GetFormConstituteByItem(string cItemCode, string cTargetCode, string p2, string cVersionCode)
		{
			return ToEntity<SELSARO.U8.Budget.BO.FormConstituteCollection>(Find("cItemCode", cItemCode, "cTargetCode", cTargetCode, "cP2", p2, "cVersionCode", cVersionCode));
		}

		public SELSARO.U8.Budget.BO.FormContent GetFormContent(string Code)
		{
			return ToEntity<SELSARO.U8.Budget.BO.FormContent>(Find("cCode", Code));
		}

		public SELSARO.U8.Budget.BO.FormHypothesisCollection GetFormHypothesis(string formCode)
		{
			return ToCollection<SELSARO.U8.Budget.BO.FormHypothesisCollection>(Find("cFormCode", formCode));
		}

		public SELSARO.U8.Budget.BO.ItemTargetCollection GetInputItemTargets(string formCode)
		{
			return ToEntity<SELSARO.U8.Budget.BO.ItemTargetCollection>(Find("cFormCode", formCode));
		}

		public SELSARO.U8.Budget.BO.MakingData.BudgetDataCell GetCoordinateConstitute(string versionCode, string formCode, string organCode, bool p3)
		{
			return ToDataSet<SELSARO.U8.Budget.BO.MakingData.BudgetDataCell>(Find("cVersionCode", versionCode, "cFormCode", formCode, "cOrganCode", organCode, "bP3", p3));
		}

		public SELSARO.U8.Budget.BO.StyleData GetStyleData(string Code)
		{
			return ToEntity<SELSARO.U8.Budget.BO.StyleData>(Find("cCode", Code));
		}

		public SELSARO.U8.Budget.BO.TargetColumnCollection GetTargetColumns()
		{
			return ToEntity<SELSARO.U8.Budget.BO.TargetColumnCollection>(Find());
		}

		public SELSARO.U8.Budget.BO.TargetColumnCollection GetTargetColumns(string formCode)
		{
			return ToEntity<SELSARO.U8.Budget.BO.TargetColumnCollection>(Find("cFormCode", formCode));
		}

		public string GetInputFormCode(string cItemCodeBefore, string itemGroupCode)
		{
			return Str(First(Find("cItemCodeBefore", cItemCodeBefore, "cItemGroupCode", itemGroupCode)));
		}

		public string GetItemTargetFormCode(SELSARO.U8.Budget.BO.ItemTarget objItemTarget)
		{
			return Str(First(Find()));
		}

		public System.Collections.ArrayList GetInputItemByFormCode(string sFormCode)
		{
			return Column(Find("cFormCode", sFormCode));
		}

		public System.Collections.ArrayList GetItemGroups(string formCode)
		{
			return Column(Find("cFormCode", formCode));
		}

		public System.Collections.ArrayList GetTheSameCaliberKey(string ItemCode, string TargetGroup)
		{
			return Column(Find("cItemCode", ItemCode, "cTargetGroup", TargetGroup));
		}

		public System.Collections.ArrayList GetUsedArchiveColumns(string Key)
		{
			return Column(Find("cKey", Key));
		}

		public System.Collections.Hashtable GetInputFormCodes(SELSARO.U8.Budget.BO.ItemTargetGroupCollection itgCollection)
		{
			return Map(Find());
		}

		public void CheckUpData(SELSARO.U8.Budget.BO.MakingData.BudgetData dsBGFormData)
		{
			Save(dsBGFormData);
		}

		public void Delete(string formCode)
		{
			Remove("cFormCode", formCode);
		}

		public void DeleteAnalysisCondition(string formCode)
		{
			Remove("cFormCode", formCode);
		}

		public void DeleteAnalysisTargetColumn(string formCode)
		{
			Remove("cFormCode", formCode);
		}

		public void InsertInputFormCaliberCombinations(SELSARO.U8.Budget.BO.FormContent formContent, System.Data.DataTable caliberCombination)
		{
			Save(formContent);
			Save(caliberCombination);
		}

		public void RegulateCaliberSequenceInCoordinateConstitute(SELSARO.U8.Budget.BO.Form BgForm)
		{
			Save(BgForm);
		}

		public void SaveAnalysisCondition(string Code, SELSARO.U8.Budget.BO.AnalysisCondition Condition)
		{
			Save(Condition, "cCode", Code);
		}

		public void SaveAnalysisTargetColumn(string Code, SELSARO.U8.Budget.BO.TargetColumnCollection TargetColumns)
		{
			Save(TargetColumns, "cCode", Code);
		}

		public void SaveCoordinateConstitute(string Code, SELSARO.U8.Budget.BO.CoordinateConstituteTable dt)
		{
			Save(dt, "cCode", Code);
		}

		public void SaveFormContent(SELSARO.U8.Budget.BO.FormContent formContent)
		{
			Save(formContent);
		}

		public void SaveHypConstitute(string Code, SELSARO.U8.Budget.BO.FormHypothesisCollection fbObject)
		{
			Save(fbObject, "cCode", Code);
		}

		public void SaveStyleData(SELSARO.U8.Budget.BO.StyleData Data)
		{
			Save(Data);
		}

		public void SetStyleDirty(string Code, bool p1)
		{
			Remove("cCode", Code, "bP1", p1);
		}

		public void UpdateAuditStateFlag(string Code, string Auditor)
		{
			Remove("cCode", Code, "cAuditor", Auditor);
		}

		public void UpdateAuditStateFlag(string formCode, object UserID)
		{
			Remove("cFormCode", formCode, "iUserID", UserID);
		}

		public void UpdateStyleSource(string Code, object Target0006)
		{
			Remove("cCode", Code, "iTarget0006", Target0006);
		}
	}
}

// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class RegulateAccess : AccessBase
	{
		public RegulateAccess(string connectionString)
			: base(connectionString)
		{
		}
	
		public string ShareString { get; set; }

		public bool DeleteRegulateFormByCode(System.Data.SqlClient.SqlConnection sqlConn, System.Data.SqlClient.SqlTransaction sqlTran, string strBillCode)
		{
			Remove("cBillCode", strBillCode);
			return true;
		}

		public bool InsertGroupRegulateForm(SELSARO.U8.Budget.Common.Data.RegulateData dsRegulateData)
		{
			Save(dsRegulateData);
			return true;
		}

		public bool InsertRegulateForm(SELSARO.U8.Budget.Common.Data.RegulateData ds, bool p1, string p2)
		{
			Save(ds, "bP1", p1, "cP2", p2);
			return true;
		}

		public bool InsertRegulateForm(SELSARO.U8.Budget.Common.Data.RegulateData regulateData, bool p1, object UserName)
		{
			Save(regulateData, "bP1", p1, "iUserName", UserName);
			return true;
		}

		public bool IsUniqueData(System.Data.DataTable dt, bool p1)
		{
			Save(dt, "bP1", p1);
			return true;
		}

		public bool IsUniqueUpData(System.Data.DataTable dtContent, string p1)
		{
			Save(dtContent, "cP1", p1);
			return true;
		}

		public bool UpdateRegualteForm(SELSARO.U8.Budget.Common.Data.RegulateData ds)
		{
			Save(ds);
			return true;
		}

		public bool UpdateRegualteSubmit(System.Data.SqlClient.SqlConnection sqlConn, System.Data.SqlClient.SqlTransaction sqlTran, string strBillCode, string cSubmit)
		{
			return Count("cBillCode", strBillCode, "cSubmit", cSubmit) > 0;
		}

		public bool UpdateRegulateAudit(System.Data.SqlClient.SqlConnection sqlConn, System.Data.SqlClient.SqlTransaction sqlTran, System.Data.DataTable dtTemp)
		{
			Save(dtTemp);
			return true;
		}

		public bool UpdateRegulateUpReportFlag(string strBillCodes)
		{
			return Count("cBillCodes", strBillCodes) > 0;
		}

		public int GetBillState(string strBillCode)
		{
			object value = First(Find("cBillCode", strBillCode));
			return value == null || value == DBNull.Value ? (int)0 : Convert.ToInt32(value);
		}

		public SELSARO.U8.Budget.Common.Data.BudgetData GetSaveDataByCode(string sBillCodes, bool isDown, System.Data.SqlClient.SqlCommand sqlCom)
		{
			Use(sqlCom);
			return ToEntity<SELSARO.U8.Budget.Common.Data.BudgetData>(Find("cBillCodes", sBillCodes, "bIsDown", isDown));
		}

		public SELSARO.U8.Budget.Common.Data.RegulateData GetQueryResult(string strWhere, string strFormAuthOwn, short nStatus)
		{
			return ToDataSet<SELSARO.U8.Budget.Common.Data.RegulateData>(Find("cWhere", strWhere, "cFormAuthOwn", strFormAuthOwn, "iStatus", nStatus));
		}

		public SELSARO.U8.Budget.Common.Data.RegulateData GetRegulateFormByCode(string strBillCode, bool isUp)
		{
			return ToDataSet<SELSARO.U8.Budget.Common.Data.RegulateData>(Find("cBillCode", strBillCode, "bIsUp", isUp));
		}

		public SELSARO.U8.Budget.Common.Data.RegulateData GetRegulateFormInfoByStatus(short nStatus, string strFormWhere, string strWorkStatusWhere)
		{
			return ToDataSet<SELSARO.U8.Budget.Common.Data.RegulateData>(Find("iStatus", nStatus, "cFormWhere", strFormWhere, "cWorkStatusWhere", strWorkStatusWhere));
		}

		public SELSARO.U8.Budget.Common.Data.RegulateData GetRegulateUpReportData()
		{
			return ToDataSet<SELSARO.U8.Budget.Common.Data.RegulateData>(Find());
		}

		public string GetCompanyForm(string strFormCodes)
		{
			return Str(First(Find("cFormCodes", strFormCodes)));
		}

		public string GetFormCodeByBillCode(string strBillCode)
		{
			return Str(First(Find("cBillCode", strBillCode)));
		}

		public string GetLastBillCode(string strDepCode)
		{
			return Str(First(Find("cDepCode", strDepCode)));
		}

		public string GetRegulateOrgan(string strOrgan)
		{
			return Str(First(Find("cOrgan", strOrgan)));
		}

		public System.Data.DataTable GetFormMakingList(string strVersionCode, string strOrgan)
		{
			return Find("cVersionCode", strVersionCode, "cOrgan", strOrgan);
		}

		public System.Data.DataTable GetGroupCaliber(string strItemCode)
		{
			return Find("cItemCode", strItemCode);
		}

		public System.Data.DataTable GetRegulateBillCodeByOrgan(string strFormWhere, string strWorkWhere)
		{
			return Find("cFormWhere", strFormWhere, "cWorkWhere", strWorkWhere);
		}

		public System.Data.DataTable GetRegulateDownSendData(string strOrganCodes, bool p1)
		{
			return Find("cOrganCodes", strOrganCodes, "bP1", p1);
		}

		public void GetCompanyFormData(string p0, System.Data.DataTable dtContent)
		{
			FillInto(dtContent, "select * from BG_FormBgDatas where cVersionCode=@p0", p0);
		}

		public void SetRegulateCellPos(System.Data.DataTable dtContent)
		{
			Save(dtContent);
		}

		/// <summary>
		/// 收到但还没有下发到本单位预算表的集团预算表
		/// </summary>
		public DataTable GetUnDownGroupForm()
		{
			return Query("select * from BG_GroupForm where cFormCode not in (select cFormCode from BG_Form) order by cFormCode");
		}
	}
}

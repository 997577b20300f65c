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

		/// <summary>
		/// 调整单各行的单元格是否已在别的未审核调整单里：占用它的单据号填进该行的 cBillCode，
		/// 按集团审批权限(p1)时已上报集团、还未审批下达的本单位调整单号填进 cBillCode2；读完即为 true
		/// </summary>
		public bool IsUniqueData(System.Data.DataTable dt, bool p1)
		{
			AddColumns(dt, "cBillCode", "cBillCode2");
			foreach (DataRow dr in dt.Rows)
			{
				dr["cBillCode"] = BillOfCell("BG_RegulateBill", "BG_Regulatebills", " and h.iState in (1, 2) and h.cFormCode=@p8 and h.cVersionCode=@p9 and h.cOrganCode=@p10", dr,
					dr["cFormCode"], dr["cVersionCode"], dr["cOrganCode"]);
				dr["cBillCode2"] = !p1 ? "" : BillOfCell("BG_RegulateBill", "BG_Regulatebills", " and h.iState=@p8 and h.cFormCode=@p9 and h.cVersionCode=@p10 and h.cOrganCode=@p11", dr,
					(int)SELSARO.U8.Budget.BO.BGEnum.RegulateState.Up, dr["cFormCode"], dr["cVersionCode"], dr["cOrganCode"]);
			}
			return true;
		}

		/// <summary>
		/// 上报的各行是否已在集团版本 p1 里还未审批下达的集团调整单中：占用它的单据号填进该行的 cBillCode；读完即为 true
		/// </summary>
		public bool IsUniqueUpData(System.Data.DataTable dtContent, string p1)
		{
			AddColumns(dtContent, "cBillCode");
			foreach (DataRow dr in dtContent.Rows)
			{
				dr["cBillCode"] = BillOfCell("BG_GroupRegulateBill", "BG_GroupRegulatebills", " and h.iState not in (7, 8) and h.cVersionCode=@p8 and h.cOrganCode=@p9", dr,
					p1, dr["cOrganCode"]);
			}
			return true;
		}

		private static void AddColumns(DataTable table, params string[] names)
		{
			foreach (string name in names)
			{
				if (!table.Columns.Contains(name))
					table.Columns.Add(name, typeof(string));
			}
		}

		/// <summary>
		/// 调整单(单头 head、单身 body)中调整该行单元格(项目、指标、三组口径、期间)的第一张单据号，没有时为空；
		/// 单头条件 where 的参数从 @p8 起
		/// </summary>
		private string BillOfCell(string head, string body, string where, DataRow dr, params object[] headValues)
		{
			ArrayList values = new ArrayList(new object[] { dr["cItemCode"], dr["cTargetCode"], Str(dr["cCaliberKey1"]), Str(dr["cCaliberCode1"]),
				Str(dr["cCaliberKey2"]), Str(dr["cCaliberCode2"]), Str(dr["cCaliberKey3"]), Str(dr["cCaliberCode3"]) });
			values.AddRange(headValues);
			values.Add(dr["iPeriod"]);
			return Str(Scalar("select top 1 h.cBillCode from " + head + " h inner join " + body + " b on h.cBillCode=b.cBillCode"
				+ " where b.cItemCode=@p0 and b.cTargetCode=@p1 and isnull(b.cCaliberKey1,'')=@p2 and isnull(b.cCaliberCode1,'')=@p3"
				+ " and isnull(b.cCaliberKey2,'')=@p4 and isnull(b.cCaliberCode2,'')=@p5 and isnull(b.cCaliberKey3,'')=@p6 and isnull(b.cCaliberCode3,'')=@p7"
				+ where + " and b.iPeriod=@p" + (values.Count - 1) + " order by h.cBillCode", values.ToArray()));
		}

		public bool UpdateRegualteForm(SELSARO.U8.Budget.Common.Data.RegulateData ds)
		{
			Save(ds);
			return true;
		}

		/// <summary>
		/// 在调用者的事务里记下提交人：有提交人时为已提交，没有时为编辑中
		/// </summary>
		public bool UpdateRegualteSubmit(System.Data.SqlClient.SqlConnection sqlConn, System.Data.SqlClient.SqlTransaction sqlTran, string strBillCode, string cSubmit)
		{
			Use(new SqlCommand(null, sqlConn, sqlTran));
			SELSARO.U8.Budget.BO.BGEnum.RegulateState state = cSubmit == "" ? SELSARO.U8.Budget.BO.BGEnum.RegulateState.Edit : SELSARO.U8.Budget.BO.BGEnum.RegulateState.Submit;
			return Execute("update BG_RegulateBill set cSubmit=@p1, iState=@p2 where cBillCode=@p0", strBillCode, cSubmit, (int)state) > 0;
		}

		public bool UpdateRegulateAudit(System.Data.SqlClient.SqlConnection sqlConn, System.Data.SqlClient.SqlTransaction sqlTran, System.Data.DataTable dtTemp)
		{
			Save(dtTemp);
			return true;
		}

		/// <summary>
		/// 这些调整单(逗号分隔的单据号)记为已上报
		/// </summary>
		public bool UpdateRegulateUpReportFlag(string strBillCodes)
		{
			ArrayList values = new ArrayList();
			values.Add((int)SELSARO.U8.Budget.BO.BGEnum.RegulateState.Up);
			return Execute("update BG_RegulateBill set iState=@p0 where cBillCode in " + InList(SqlList(strBillCodes), values), values.ToArray()) > 0;
		}

		public int GetBillState(string strBillCode)
		{
			object value = Scalar("select iState from BG_RegulateBill where cBillCode=@p0", strBillCode);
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
			return Str(Scalar("select cFormCode from BG_RegulateBill where cBillCode=@p0", strBillCode));
		}

		/// <summary>
		/// 部门(机构)编码开头的最大单据号，没有时为空
		/// </summary>
		public string GetLastBillCode(string strDepCode)
		{
			return Str(Scalar("select max(cBillCode) from BG_RegulateBill where cBillCode like @p0", strDepCode + "%"));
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

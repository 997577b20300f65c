// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class RegulatebillAccess : AccessBase
	{
		public RegulatebillAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public bool Contains(string billcode)
		{
			return Count("cBillcode", billcode) > 0;
		}

		public bool IsVersionHasRegulateBill(string versionCode, string formCode)
		{
			return Count("cVersionCode", versionCode, "cFormCode", formCode) > 0;
		}

		public SELSARO.U8.Budget.BO.Regulatebill GetRegulatebill(string BillCode)
		{
			return ToEntity<SELSARO.U8.Budget.BO.Regulatebill>(Find("cBillCode", BillCode));
		}

		/// <summary>
		/// 版本中另有一行构成(项目、指标、三组口径、期间)相同的最后一张调整单，没有时为 null
		/// </summary>
		public SELSARO.U8.Budget.BO.Regulatebill GetRegulatebillByConstitutes(SELSARO.U8.Budget.BO.Regulatebills bills, string versionCode)
		{
			return ToEntity<SELSARO.U8.Budget.BO.Regulatebill>(Query("select top 1 h.* from BG_Regulatebill h inner join BG_Regulatebills b on h.cBillCode=b.cBillCode"
				+ " where h.cVersionCode=@p0 and b.cItemCode=@p1 and b.cTargetCode=@p2 and isnull(b.cCaliberKey1,'')=@p3 and isnull(b.cCaliberCode1,'')=@p4"
				+ " and isnull(b.cCaliberKey2,'')=@p5 and isnull(b.cCaliberCode2,'')=@p6 and isnull(b.cCaliberKey3,'')=@p7 and isnull(b.cCaliberCode3,'')=@p8"
				+ " and b.iPeriod=@p9 and b.cBillCode<>@p10 order by h.cBillCode desc", versionCode, bills.ItemCode, bills.TargetCode, bills.CaliberKey1 ?? "", bills.CaliberCode1 ?? "",
				bills.CaliberKey2 ?? "", bills.CaliberCode2 ?? "", bills.CaliberKey3 ?? "", bills.CaliberCode3 ?? "", bills.Period, bills.BillCode ?? ""));
		}

		public SELSARO.U8.Budget.BO.RegulatebillCollection GetRegulateBillAndBillsCollection(string[] billcodes)
		{
			return ToCollection<SELSARO.U8.Budget.BO.RegulatebillCollection>(Find("cBillcodes", billcodes));
		}

		public SELSARO.U8.Budget.BO.RegulatebillCollection GetRegulatebillCollection()
		{
			return ToCollection<SELSARO.U8.Budget.BO.RegulatebillCollection>(Find());
		}

		public SELSARO.U8.Budget.BO.RegulatebillCollection GetRegulateBillCollectionByItemTargetPeriod(System.Collections.Specialized.StringDictionary itemTargetPeriodDic, string startTime, string endTime, string versionCode)
		{
			return ToCollection<SELSARO.U8.Budget.BO.RegulatebillCollection>(Find("cStartTime", startTime, "cEndTime", endTime, "cVersionCode", versionCode));
		}

		public SELSARO.U8.Budget.BO.RegulatebillsCollection GetRegulatebillsCollection(string billCode)
		{
			return ToCollection<SELSARO.U8.Budget.BO.RegulatebillsCollection>(Find("cBillCode", billCode));
		}

		public SELSARO.U8.Budget.BO.RegulatebillsCollection GetRegulateEffectDataByBillCode(string billCode)
		{
			return ToCollection<SELSARO.U8.Budget.BO.RegulatebillsCollection>(Find("cBillCode", billCode));
		}

		public string AuditBill(SELSARO.U8.Budget.BO.Regulatebill bill)
		{
			Save(bill);
			return "";
		}

		public string InsertBill(SELSARO.U8.Budget.BO.Regulatebill bill)
		{
			Save(bill);
			return "";
		}

		/// <summary>
		/// 调整单退回已提交，清掉审核人；返回记下的时间戳
		/// </summary>
		public string UnAuditBill(string billCode, string billStamp)
		{
			return UpdateBillState(billCode, ((int)SELSARO.U8.Budget.BO.BGEnum.RegulateState.Submit).ToString(), null, "", billStamp);
		}

		public string UpdateBill(SELSARO.U8.Budget.BO.Regulatebill bill)
		{
			Save(bill);
			return "";
		}

		/// <summary>
		/// 调整单的状态、送审人(null 时不变)与审核人，连同时间戳记下；返回时间戳
		/// </summary>
		public string UpdateBillState(string billCode, string billState, string submit, string auditor, string billStamp)
		{
			Execute("update BG_Regulatebill set iState=@p1, cSubmit=isnull(@p2, cSubmit), cAuditor=@p3, cStamp=@p4 where cBillCode=@p0",
				billCode, Convert.ToInt32(billState), submit, auditor ?? "", billStamp);
			return billStamp;
		}

		public System.Collections.ArrayList GetRegulateBillEffectsByItemTargetPeriod(System.Collections.Specialized.StringDictionary itemTargetPeriodDic, string startTime, string endTime, string versionCode)
		{
			return Column(Find("cStartTime", startTime, "cEndTime", endTime, "cVersionCode", versionCode));
		}

		public System.Collections.Hashtable GetInWorkFlowRegulateBill()
		{
			return Map(Find());
		}

		public System.Data.DataSet GetRegulateEffectByBudgetData(SELSARO.U8.Budget.BO.MakingData.BudgetData ds, string cVersionCode)
		{
			DataSet result = new DataSet();
			result.Tables.Add(Find("cVersionCode", cVersionCode));
			return result;
		}

		public void DeleteBillByBillCodeAndStamp(string billCode, string billStamp)
		{
			Remove("cBillCode", billCode, "cBillStamp", billStamp);
		}

		public void InsertRegulateEffect(string BillCode, SELSARO.U8.Budget.BO.RegulatebillsCollection data)
		{
			Save(data, "cBillCode", BillCode);
		}

		public void InsertUpBillAsRegulatebill(SELSARO.U8.Budget.BO.Regulatebill regulatebill)
		{
			Save(regulatebill);
		}

		public void UpdateBillState(string BillCode, string p1, string Submit, object UserName, string p4)
		{
			UpdateBillState(BillCode, p1, Submit, Str(UserName), p4);
		}

		/// <summary>
		/// 调整单(XML)中动态行预算表的机构是否都有数据："true"，或缺数据的机构
		/// </summary>
		public string CheckOrganDatasForDynamic(string xml)
		{
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			doc.LoadXml(xml);
			foreach (System.Xml.XmlNode node in doc.DocumentElement.SelectNodes("//Bills"))
			{
				string formCode = node.SelectSingleNode("FormCode") == null ? "" : node.SelectSingleNode("FormCode").InnerText;
				string organCode = node.SelectSingleNode("CaliberCode1") == null ? "" : node.SelectSingleNode("CaliberCode1").InnerText;
				if (formCode != "" && !Exists("select count(*) from BG_FormBGDatas where cFormCode=@p0 and cCaliberCode1=@p1", formCode, organCode))
					return "机构[" + organCode + "]在预算表[" + formCode + "]中没有数据";
			}
			return "true";
		}
	}
}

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

		public SELSARO.U8.Budget.BO.Regulatebill GetRegulatebillByConstitutes(SELSARO.U8.Budget.BO.Regulatebills bills, string versionCode)
		{
			return ToEntity<SELSARO.U8.Budget.BO.Regulatebill>(Find("cVersionCode", versionCode));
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

		public string UnAuditBill(string billCode, string billStamp)
		{
			return Str(First(Find("cBillCode", billCode, "cBillStamp", billStamp)));
		}

		public string UpdateBill(SELSARO.U8.Budget.BO.Regulatebill bill)
		{
			Save(bill);
			return "";
		}

		public string UpdateBillState(string billCode, string billState, string submit, string auditor, string billStamp)
		{
			return Str(First(Find("cBillCode", billCode, "cBillState", billState, "cSubmit", submit, "cAuditor", auditor, "cBillStamp", billStamp)));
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
			Remove("cBillCode", BillCode, "cP1", p1, "cSubmit", Submit, "iUserName", UserName, "cP4", p4);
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

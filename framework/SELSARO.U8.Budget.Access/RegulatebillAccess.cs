// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	/// <summary>
	/// Works with Regulatebill entities through the login-and-transaction base. In SQL the head
	/// table is BG_Regulatebill, the content is BG_Regulatebills and the effects are
	/// BG_RegulateEffect.
	/// </summary>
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
			// Two column/value pairs are passed, so both version and form must match.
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
			// Excludes the bill itself by code; a bill without a code is compared against ''. Null
			// calibers become '' to match the isnull columns, and the descending order makes top 1
			// the highest code.
			return ToEntity<SELSARO.U8.Budget.BO.Regulatebill>(Query("select top 1 h.* from BG_Regulatebill h inner join BG_Regulatebills b on h.cBillCode=b.cBillCode"
				+ " where h.cVersionCode=@p0 and b.cItemCode=@p1 and b.cTargetCode=@p2 and isnull(b.cCaliberKey1,'')=@p3 and isnull(b.cCaliberCode1,'')=@p4"
				+ " and isnull(b.cCaliberKey2,'')=@p5 and isnull(b.cCaliberCode2,'')=@p6 and isnull(b.cCaliberKey3,'')=@p7 and isnull(b.cCaliberCode3,'')=@p8"
				+ " and b.iPeriod=@p9 and b.cBillCode<>@p10 order by h.cBillCode desc", versionCode, bills.ItemCode, bills.TargetCode, bills.CaliberKey1 ?? "", bills.CaliberCode1 ?? "",
				bills.CaliberKey2 ?? "", bills.CaliberCode2 ?? "", bills.CaliberKey3 ?? "", bills.CaliberCode3 ?? "", bills.Period, bills.BillCode ?? ""));
		}

		/// <summary>
		/// 这些调整单，各带其调整构成
		/// </summary>
		public SELSARO.U8.Budget.BO.RegulatebillCollection GetRegulateBillAndBillsCollection(string[] billcodes)
		{
			// All heads are loaded with one Find over the codes; the content is then read with one
			// query per bill.
			RegulatebillCollection bills = ToCollection<SELSARO.U8.Budget.BO.RegulatebillCollection>(Find("cBillCode", billcodes));
			foreach (Regulatebill bill in bills)
				bill.Bills = GetRegulatebillsCollection(bill.BillCode);
			return bills;
		}

		public SELSARO.U8.Budget.BO.RegulatebillCollection GetRegulatebillCollection()
		{
			return ToCollection<SELSARO.U8.Budget.BO.RegulatebillCollection>(Find());
		}

		/// <summary>
		/// 版本中调整日期在起止日期间、调整构成含所给项目、指标、周期类型(字典的值："项目,指标,周期类型")的调整单
		/// </summary>
		public SELSARO.U8.Budget.BO.RegulatebillCollection GetRegulateBillCollectionByItemTargetPeriod(System.Collections.Specialized.StringDictionary itemTargetPeriodDic, string startTime, string endTime, string versionCode)
		{
			// Version, start and end take @p0..@p2, and ItemTargetPeriod adds the dictionary
			// values after them.
			ArrayList values = new ArrayList(new object[] { versionCode, startTime, endTime });
			string bodies = "select cBillCode from BG_Regulatebills where " + ItemTargetPeriod(itemTargetPeriodDic, values);
			return ToCollection<SELSARO.U8.Budget.BO.RegulatebillCollection>(Query("select * from BG_Regulatebill where cVersionCode=@p0"
				+ " and dRegulateDate between @p1 and @p2 and cBillCode in (" + bodies + ") order by cBillCode", values.ToArray()));
		}

		private static string ItemTargetPeriod(System.Collections.Specialized.StringDictionary itemTargetPeriodDic, ArrayList values)
		{
			// Builds "item,target,periodType" for each content row and tests it against the
			// dictionary values. Item 101, target T1 and period type 2 give "101,T1,2". The
			// dictionary keys play no part.
			return "cItemCode + ',' + cTargetCode + ',' + convert(varchar(10), iPeriodType) in " + InList(itemTargetPeriodDic.Values, values);
		}

		/// <summary>
		/// 调整单的调整构成(BG_Regulatebills)
		/// </summary>
		public SELSARO.U8.Budget.BO.RegulatebillsCollection GetRegulatebillsCollection(string billCode)
		{
			return ToCollection<SELSARO.U8.Budget.BO.RegulatebillsCollection>(Query("select * from BG_Regulatebills where cBillCode=@p0", billCode));
		}

		/// <summary>
		/// 调整单的调整效果(BG_RegulateEffect)
		/// </summary>
		public SELSARO.U8.Budget.BO.RegulatebillsCollection GetRegulateEffectDataByBillCode(string billCode)
		{
			return ToCollection<SELSARO.U8.Budget.BO.RegulatebillsCollection>(Query("select * from BG_RegulateEffect where cBillCode=@p0", billCode));
		}

		/// <summary>
		/// 审批结果(状态、审核人、审核意见、日期)连同新时间戳记下；调整构成不动(下发与批量审批给的单据不带构成)。返回时间戳
		/// </summary>
		public string AuditBill(SELSARO.U8.Budget.BO.Regulatebill bill)
		{
			// The new stamp is set on the entity first, so the caller has it both on bill and as
			// the return value.
			bill.Stamp = NewStamp();
			// Only the head is updated; a null auditor or opinion is stored as ''.
			Execute("update BG_Regulatebill set iState=@p1, cAuditor=@p2, cAuditOpinion=@p3, dRegulateDate=@p4, cStamp=@p5 where cBillCode=@p0",
				bill.BillCode, bill.State, bill.Auditor ?? "", bill.AuditOpinion ?? "", bill.RegulateDate, bill.Stamp);
			return bill.Stamp;
		}

		/// <summary>
		/// 新调整单取下一个单据号，单头与调整构成写入；返回 "单据号'时间戳"
		/// </summary>
		public string InsertBill(SELSARO.U8.Budget.BO.Regulatebill bill)
		{
			// NextBillCode supplies the code and replaces any code already on bill.
			bill.BillCode = NextBillCode("BG_Regulatebill");
			WriteBill(bill);
			// Code and stamp are joined with a single quote: code R001 and stamp S give R001'S.
			return bill.BillCode + "'" + bill.Stamp;
		}

		/// <summary>
		/// 单头与调整构成按单据号换成给出的，记下新时间戳
		/// </summary>
		private void WriteBill(SELSARO.U8.Budget.BO.Regulatebill bill)
		{
			bill.Stamp = NewStamp();
			// Every content row is given the head's code before saving, so the rows written under
			// that code carry it.
			foreach (Regulatebills row in bill.Bills)
				row.BillCode = bill.BillCode;
			// Head and content are saved in one InTransaction call, each keyed by cBillCode.
			InTransaction(delegate
			{
				Save(bill, "cBillCode", bill.BillCode);
				SaveInto("BG_Regulatebills", bill.Bills, "cBillCode", bill.BillCode);
			});
		}

		/// <summary>
		/// 调整单退回已提交，清掉审核人；返回记下的时间戳
		/// </summary>
		public string UnAuditBill(string billCode, string billStamp)
		{
			// Sets state Submit, passes null so cSubmit stays as it is, clears cAuditor and stores
			// the caller's stamp unchanged.
			return UpdateBillState(billCode, ((int)SELSARO.U8.Budget.BO.BGEnum.RegulateState.Submit).ToString(), null, "", billStamp);
		}

		/// <summary>
		/// 调整单的单头与调整构成换成给出的；返回新时间戳
		/// </summary>
		public string UpdateBill(SELSARO.U8.Budget.BO.Regulatebill bill)
		{
			WriteBill(bill);
			return bill.Stamp;
		}

		/// <summary>
		/// 调整单的状态、送审人(null 时不变)与审核人，连同时间戳记下；返回时间戳
		/// </summary>
		public string UpdateBillState(string billCode, string billState, string submit, string auditor, string billStamp)
		{
			// isnull(@p2, cSubmit) keeps the stored submitter when submit is null. A non-numeric
			// billState makes Convert.ToInt32 throw.
			Execute("update BG_Regulatebill set iState=@p1, cSubmit=isnull(@p2, cSubmit), cAuditor=@p3, cStamp=@p4 where cBillCode=@p0",
				billCode, Convert.ToInt32(billState), submit, auditor ?? "", billStamp);
			return billStamp;
		}

		/// <summary>
		/// 已审批的调整单(第 0 项)与其中含所给项目、指标、周期类型的调整效果(第 1 项)，条件同 GetRegulateBillCollectionByItemTargetPeriod
		/// </summary>
		public System.Collections.ArrayList GetRegulateBillEffectsByItemTargetPeriod(System.Collections.Specialized.StringDictionary itemTargetPeriodDic, string startTime, string endTime, string versionCode)
		{
			// The Audit state is @p3, so ItemTargetPeriod's values start at @p4. Both queries
			// below share this list and its numbering.
			ArrayList values = new ArrayList(new object[] { versionCode, startTime, endTime, (int)SELSARO.U8.Budget.BO.BGEnum.RegulateState.Audit });
			string condition = ItemTargetPeriod(itemTargetPeriodDic, values);
			string audited = "select cBillCode from BG_Regulatebill where cVersionCode=@p0 and dRegulateDate between @p1 and @p2 and iState=@p3";
			ArrayList result = new ArrayList();
			// Audited bills of the version and date range that also have a matching content row.
			result.Add(ToCollection<SELSARO.U8.Budget.BO.RegulatebillCollection>(Query("select * from BG_Regulatebill where cBillCode in (" + audited
				+ ") and cBillCode in (select cBillCode from BG_Regulatebills where " + condition + ") order by cBillCode", values.ToArray())));
			// Effect rows of the same audited bills, filtered by the same item, target and
			// period-type key.
			result.Add(ToCollection<SELSARO.U8.Budget.BO.RegulatebillsCollection>(Query("select * from BG_RegulateEffect where cBillCode in (" + audited
				+ ") and " + condition, values.ToArray())));
			return result;
		}

		/// <summary>
		/// 在审批流中的调整单(实例关键字 Regulate)：键为 "单号,待处理人,实例状态"，值为单号
		/// </summary>
		public System.Collections.Hashtable GetInWorkFlowRegulateBill()
		{
			Hashtable bills = new Hashtable();
			foreach (DataRow row in Query("select cCode4, cCurUserID, iState from BG_WF_Entity where cKey4=@p0", "Regulate").Rows)
				bills[Str(row["cCode4"]) + "," + Str(row["cCurUserID"]) + "," + Str(row["iState"])] = Str(row["cCode4"]);
			return bills;
		}

		/// <summary>
		/// 版本中调整单的调整效果里，落在这些预算数据的项目指标上的行
		/// </summary>
		public System.Data.DataSet GetRegulateEffectByBudgetData(SELSARO.U8.Budget.BO.MakingData.BudgetData ds, string cVersionCode)
		{
			ArrayList keys = new ArrayList();
			foreach (DataRow row in ds.BG_FormBGDatas.Rows)
				keys.Add(Str(row["cItemCode"]) + "," + Str(row["cTargetCode"]));
			ArrayList values = new ArrayList(new object[] { cVersionCode });
			DataSet result = new DataSet();
			// The result DataSet holds this single table.
			result.Tables.Add(Query("select e.* from BG_RegulateEffect e inner join BG_Regulatebill h on e.cBillCode=h.cBillCode where h.cVersionCode=@p0"
				+ " and e.cItemCode + ',' + e.cTargetCode in " + InList(keys, values), values.ToArray()));
			return result;
		}

		/// <summary>
		/// 时间戳未变的调整单连同其调整构成与调整效果删去
		/// </summary>
		public void DeleteBillByBillCodeAndStamp(string billCode, string billStamp)
		{
			InTransaction(delegate
			{
				// Content and effects are deleted only when a head with this code and stamp was
				// removed. A changed stamp leaves everything in place, and the method returns
				// without an error.
				if (Remove("cBillCode", billCode, "cStamp", billStamp) == 0)
					return;
				Execute("delete from BG_Regulatebills where cBillCode=@p0", billCode);
				Execute("delete from BG_RegulateEffect where cBillCode=@p0", billCode);
			});
		}

		/// <summary>
		/// 调整单的调整效果换成这些行
		/// </summary>
		public void InsertRegulateEffect(string BillCode, SELSARO.U8.Budget.BO.RegulatebillsCollection data)
		{
			// SaveInto is keyed by cBillCode; unlike WriteBill, the rows' BillCode is not set
			// here.
			SaveInto("BG_RegulateEffect", data, "cBillCode", BillCode);
		}

		/// <summary>
		/// 上报来的调整单按其单据号写入，连同调整构成
		/// </summary>
		public void InsertUpBillAsRegulatebill(SELSARO.U8.Budget.BO.Regulatebill regulatebill)
		{
			// Unlike InsertBill, this keeps the incoming code; WriteBill still gives the bill a
			// new stamp.
			WriteBill(regulatebill);
		}

		public void UpdateBillState(string BillCode, string p1, string Submit, object UserName, string p4)
		{
			// Overload for a user name passed as an object; Str converts it before delegating.
			UpdateBillState(BillCode, p1, Submit, Str(UserName), p4);
		}

		/// <summary>
		/// 调整单(XML)中动态行预算表的机构是否都有数据："true"，或缺数据的机构
		/// </summary>
		public string CheckOrganDatasForDynamic(string xml)
		{
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			doc.LoadXml(xml);
			// "//Bills" selects every Bills element anywhere in the document. A missing FormCode
			// or CaliberCode1 child is read as "".
			foreach (System.Xml.XmlNode node in doc.DocumentElement.SelectNodes("//Bills"))
			{
				string formCode = node.SelectSingleNode("FormCode") == null ? "" : node.SelectSingleNode("FormCode").InnerText;
				string organCode = node.SelectSingleNode("CaliberCode1") == null ? "" : node.SelectSingleNode("CaliberCode1").InnerText;
				// Bills without a form code are skipped. The first form and organ pair that has no
				// budget rows ends the check with a message.
				if (formCode != "" && !Exists("select count(*) from BG_FormBGDatas where cFormCode=@p0 and cCaliberCode1=@p1", formCode, organCode))
					return "机构[" + organCode + "]在预算表[" + formCode + "]中没有数据";
			}
			// Success is the string "true" because the failure result is a message.
			return "true";
		}
	}
}

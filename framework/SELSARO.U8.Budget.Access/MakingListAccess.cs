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
	/// Manages the row-level (bill) budget data of a form in BG_FormListBGDatas and also reads
	/// BG_FormBGDatas and the execution table BG_FormFactDatas. Filtered counts and queries share
	/// ListCondition, which builds a parameterized where clause and fills the parameter list in
	/// step with it. Submit, cancel submit, audit and cancel audit all run through one private
	/// SetState, which reads version, form and organ from an XML document and moves rows between
	/// states 0, 1 and 2. Other methods find and remove duplicate cFBDId rows, delete rows by id,
	/// and clear all the data of a form in one transaction.
	/// </summary>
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

		/// <summary>
		/// 单据(流水)数据
		/// </summary>
		protected override string TableName
		{
			// The Count, Remove and Find calls in this class pass no table of their own; this
			// override names the bill-row table.
			get { return "BG_FormListBGDatas"; }
		}

		/// <summary>
		/// 删去重复的单据行(同一 cFBDId 只留一行)
		/// </summary>
		public bool clearRepeatRow(string formCode, string versionCode, string organCode)
		{
			// row_number restarts for each cFBDId, so three rows with the same id get n = 1, 2 and
			// 3 and the last two are deleted. Because the ordering is by cFBDId itself, which of
			// the duplicates survives is not fixed.
			Execute("with d as (select row_number() over (partition by cFBDId order by cFBDId) n from BG_FormListBGDatas"
				+ " where cFormCode=@p0 and cVersionCode=@p1 and cOrganCode=@p2) delete from d where n>1", formCode, versionCode, organCode);
			return true;
		}

		/// <summary>
		/// 删去这些单据行(数值与文字的 cFBDId)
		/// </summary>
		public bool DelBudgetDataList(SELSARO.U8.Budget.BO.MakingData.BudgetDataList bgDataList, SELSARO.U8.Budget.BO.MakingData.BudgetDataListText bgDataListText, string versionCode, string formCode, string organCode)
		{
			// Ids from the numeric and the text rows go into one list, which is handed to Remove
			// as the cFBDId values.
			ArrayList ids = new ArrayList();
			foreach (DataRow row in bgDataList.Tables[0].Rows)
				ids.Add(row["cFBDId"]);
			foreach (DataRow row in bgDataListText.Tables[0].Rows)
				ids.Add(row["cFBDId"]);
			Remove("cVersionCode", versionCode, "cFormCode", formCode, "cOrganCode", organCode, "cFBDId", ids.ToArray());
			return true;
		}

		/// <summary>
		/// 单据行(cFBDId)的预算数据是否已不在了
		/// </summary>
		public bool HasDeleteBgConstitute(string p0)
		{
			// True when no BG_FormBGDatas row carries this cFBDId.
			return !Exists("select count(*) from BG_FormBGDatas where cFBDId=@p0", p0);
		}

		/// <summary>
		/// 有没有同一 cFBDId 的重复行
		/// </summary>
		public bool hasRepeatRow(string formCode, string versionCode, string organCode)
		{
			// The inner query keeps one row per duplicated cFBDId, so the count is above zero
			// exactly when some id occurs more than once.
			return Exists("select count(*) from (select cFBDId from BG_FormListBGDatas where cFormCode=@p0 and cVersionCode=@p1 and cOrganCode=@p2"
				+ " group by cFBDId having count(*)>1) r", formCode, versionCode, organCode);
		}

		/// <summary>
		/// 各行是否都是状态 p3
		/// </summary>
		public bool isAllSameState(string formCode, string versionCode, string organCode, int p3)
		{
			// True when no row is in another state, which also holds when the form has no rows at
			// all.
			return !Exists("select count(*) from BG_FormListBGDatas where cFormCode=@p0 and cVersionCode=@p1 and cOrganCode=@p2 and iState<>@p3", formCode, versionCode, organCode, p3);
		}

		public bool isHaveState(string formCode, string versionCode, string organCode, int p3)
		{
			// True when at least one row of the form is in state p3.
			return Count("cFormCode", formCode, "cVersionCode", versionCode, "cOrganCode", organCode, "iState", p3) > 0;
		}

		/// <summary>
		/// 符合条件的单据行数
		/// </summary>
		public int GetBudgetListRow(string formCode, string versionCode, string organCode, System.Collections.Hashtable calibers, string organizer, string submitter, string auditing, int period1, int period2, int state)
		{
			ArrayList values = new ArrayList();
			// ListCondition writes the parameters into values in the same order as the @p numbers
			// it puts into the where text.
			string where = ListCondition(values, formCode, versionCode, organCode, calibers, organizer, submitter, auditing, period1, period2, state);
			return Convert.ToInt32(Scalar("select count(*) from BG_FormListBGDatas where " + where, values.ToArray()));
		}

		public int GetBudgetListRow(string formCode, string versionCode, string organCode)
		{
			return Count("cFormCode", formCode, "cVersionCode", versionCode, "cOrganCode", organCode);
		}

		public int GetExecBudgetListRow(string formCode, string organCode)
		{
			// Counts execution rows for the form and organ with no version filter.
			return Convert.ToInt32(Scalar("select count(*) from BG_FormFactDatas where cFormCode=@p0 and cOrganCode=@p1", formCode, organCode));
		}

		/// <summary>
		/// 单据行的条件：空文字、-9999 的数与空口径不作条件；参数追加到 values
		/// </summary>
		private static string ListCondition(ArrayList values, string formCode, string versionCode, string organCode, Hashtable calibers, string organizer, string submitter, string auditing, int period1, int period2, int state)
		{
			// The clause starts as "1=1" so every condition, the first included, can be added with
			// " and ".
			string where = "1=1";
			object[] conditions = { "cFormCode=", formCode, "cVersionCode=", versionCode, "cOrganCode=", organCode, "cOrganizer=", organizer,
				"cSubmitter=", submitter, "cAuditor=", auditing, "iPeriod>=", period1, "iPeriod<=", period2, "iState=", state };
			for (int i = 0; i < conditions.Length; i += 2)
			{
				object value = conditions[i + 1];
				// Null, "" and the boxed int -9999 mean "no filter"; 0 is kept. With formCode
				// "F1", versionCode "", organCode "01", period1 -9999, period2 12, state -9999 and
				// the people empty, the result is "1=1 and cFormCode=@p0 and cOrganCode=@p1 and
				// iPeriod<=@p2" with values F1, 01, 12.
				if (value == null || "".Equals(value) || (-9999).Equals(value))
					continue;
				where += " and " + conditions[i] + "@p" + values.Count;
				values.Add(value);
			}
			if (calibers != null)
			{
				foreach (DictionaryEntry caliber in calibers)
				{
					// Each caliber entry holds a two-item ArrayList of key and code, and its
					// Hashtable key becomes the column suffix: key 1 after three values gives
					// "cCaliberKey1=@p3 and cCaliberCode1=@p4".
					ArrayList keyCode = (ArrayList)caliber.Value;
					where += " and cCaliberKey" + caliber.Key + "=@p" + values.Count + " and cCaliberCode" + caliber.Key + "=@p" + (values.Count + 1);
					values.Add(keyCode[0]);
					values.Add(keyCode[1]);
				}
			}
			return where;
		}

		public SELSARO.U8.Budget.BO.FormConstituteCollection getListFormConstitue(string Code, string VersionCode, string OrganCode)
		{
			return ToEntity<SELSARO.U8.Budget.BO.FormConstituteCollection>(Find("cCode", Code, "cVersionCode", VersionCode, "cOrganCode", OrganCode));
		}

		/// <summary>
		/// 符合条件的单据行；预算表不是分给这个机构的时不按机构取
		/// </summary>
		public SELSARO.U8.Budget.BO.MakingData.BudgetDataListCell QueryBudgetDataList(string formCode, string verCode, string organCode, System.Collections.Hashtable hash, string organizer, string submitter, string auditing, int period1, int period2, bool bIsForUserOrgan, int state)
		{
			ArrayList values = new ArrayList();
			// When bIsForUserOrgan is false, the organ is passed as "", so ListCondition drops it
			// and rows of every organ are returned, ordered by iOrder.
			string where = ListCondition(values, formCode, verCode, bIsForUserOrgan ? organCode : "", hash, organizer, submitter, auditing, period1, period2, state);
			return ToDataSet<SELSARO.U8.Budget.BO.MakingData.BudgetDataListCell>(Query("select * from BG_FormListBGDatas where " + where + " order by iOrder", values.ToArray()));
		}

		public SELSARO.U8.Budget.BO.MakingData.BudgetDataListCell QueryBudgetDataList(string formCode, string versionCode, string organCode, object p3, string p4, string p5, string p6, int p7, int p8, bool p9, int p10)
		{
			// The cast turns a null p3 into null calibers, which ListCondition skips; any other
			// type than Hashtable throws InvalidCastException.
			return QueryBudgetDataList(formCode, versionCode, organCode, (Hashtable)p3, p4, p5, p6, p7, p8, p9, p10);
		}

		/// <summary>
		/// 符合条件的执行数行
		/// </summary>
		public SELSARO.U8.Budget.BO.MakingData.ExecBudgetDataListCell QueryExecBudgetDataList(string formCode, string organCode, System.Collections.Hashtable calibers, int period1, int period2, bool bIsForUserOrgan)
		{
			ArrayList values = new ArrayList();
			// Version, organizer, submitter and auditor are passed as "" and state as -9999, so
			// only form, organ, period and caliber conditions reach BG_FormFactDatas.
			string where = ListCondition(values, formCode, "", bIsForUserOrgan ? organCode : "", calibers, "", "", "", period1, period2, -9999);
			return ToDataSet<SELSARO.U8.Budget.BO.MakingData.ExecBudgetDataListCell>(Query("select * from BG_FormFactDatas where " + where, values.ToArray()));
		}

		public string SaveBudgetDataList(SELSARO.U8.Budget.BO.MakingData.BudgetData bgData, SELSARO.U8.Budget.BO.MakingData.BudgetDataText bgDataText, SELSARO.U8.Budget.BO.MakingData.BudgetDataList bgDataList, SELSARO.U8.Budget.BO.MakingData.BudgetDataListText bgDataListText, string xml, string versionCode, string formCode, string organCode, string organizer)
		{
			// The four sets are saved in this order, each with the same xml, version, form, organ
			// and organizer values; the return value is always "".
			Save(bgData, "cXml", xml, "cVersionCode", versionCode, "cFormCode", formCode, "cOrganCode", organCode, "cOrganizer", organizer);
			Save(bgDataText, "cXml", xml, "cVersionCode", versionCode, "cFormCode", formCode, "cOrganCode", organCode, "cOrganizer", organizer);
			Save(bgDataList, "cXml", xml, "cVersionCode", versionCode, "cFormCode", formCode, "cOrganCode", organCode, "cOrganizer", organizer);
			Save(bgDataListText, "cXml", xml, "cVersionCode", versionCode, "cFormCode", formCode, "cOrganCode", organCode, "cOrganizer", organizer);
			return "";
		}

		public void AdjustBudgetData(string formCode)
		{
			// Deletes the form's budget rows whose item is no longer listed for the form in
			// BG_FormItemTarget.
			Execute("delete from BG_FormBgDatas where cFormCode=@p0 and cItemCode not in (select cItemCode from BG_FormItemTarget where cFormCode=@p0)", formCode);
		}

		public void AuditingBudgetDataList(string xml, string auditing)
		{
			// Moves rows from 1 (submitted) to 2 (audited) and records the auditor; the next three
			// methods make the other moves and blank or set their person column.
			SetState(xml, 1, 2, "cAuditor", auditing);
		}

		public void CancelAuditingBudgetDataList(string xml)
		{
			SetState(xml, 2, 1, "cAuditor", "");
		}

		public void CancelSubmitBudgetDataList(string xml)
		{
			SetState(xml, 1, 0, "cSubmitter", "");
		}

		public void SubmitBudgetDataList(string xml, string submitter)
		{
			SetState(xml, 0, 1, "cSubmitter", submitter);
		}

		/// <summary>
		/// 单据(xml 的 Version、Form、Organ)中状态为 from 的行记为 to(0 编制、1 提交、2 审核)，并记下经手人
		/// </summary>
		private void SetState(string xml, int from, int to, string personColumn, string person)
		{
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			// With no XmlResolver, external resources named in the XML are not fetched while it
			// loads.
			doc.XmlResolver = null;
			doc.LoadXml(xml);
			System.Xml.XmlElement root = doc.DocumentElement;
			// Version, Form and Organ must be child elements of the root, or SelectSingleNode
			// returns null and InnerText throws. The parameters map as @p3 = to, @p4 = from and
			// @p5 = person, and personColumn is written into the statement text.
			Execute("update BG_FormListBGDatas set iState=@p3, " + personColumn + "=@p5 where cVersionCode=@p0 and cFormCode=@p1 and cOrganCode=@p2 and iState=@p4",
				root.SelectSingleNode("Version").InnerText, root.SelectSingleNode("Form").InnerText, root.SelectSingleNode("Organ").InnerText, to, from, person);
		}

		/// <summary>
		/// 删去预算表的全部流水数据
		/// </summary>
		public bool DelAllBudgetDatas(string formCode)
		{
			// All three deletes for the form run in one transaction.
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
			// The row is taken with top 1 and no order, so the method assumes every row of the
			// form shares one period type.
			object type = Scalar("select top 1 iPeriodType from BG_FormListBGDatas where cFormCode=@p0", formCode);
			return type == null || type == DBNull.Value ? -1 : Convert.ToInt32(type);
		}
	}
}

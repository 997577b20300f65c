// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class CtrlFactDatasAccess : AccessBase
	{
		/// <summary>
		/// Constructor without a TransactionWrapper, for callers that have none.
		/// </summary>
		public CtrlFactDatasAccess(LoginData login)
			: base(login)
		{
		}

		public CtrlFactDatasAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public SELSARO.U8.Budget.BO.CtrlFactDatasCellStructure GetCtrlFactDatasCellStructureFromDB(string cItemCode, string cTargetGroup)
		{
			return ToEntity<SELSARO.U8.Budget.BO.CtrlFactDatasCellStructure>(Find("cItemCode", cItemCode, "cTargetGroup", cTargetGroup));
		}

		public SELSARO.U8.Budget.BO.CtrlFactDatasCollection GetCtrlFactDatass(string cItemCode, string cTargetGroup)
		{
			return ToCollection<SELSARO.U8.Budget.BO.CtrlFactDatasCollection>(Find("cItemCode", cItemCode, "cTargetGroup", cTargetGroup));
		}

		/// <summary>
		/// 控制表：条件(XML：cItemCode、cTargetGroup，口径 cCaliberKey/cCaliberCode、cCaliberKey2/cCaliberCode2 ...，空为不限)下，
		/// 每组口径一行(Row)，各期间的预算数(控制版本中指标组的预算数据)与实际数(BG_CtrlFactDatas)；
		/// 控制明细最小周期为季时 4 个期间，年时 1 个，否则 12 个
		/// </summary>
		public string GetCtrlReportData(string OuterXml)
		{
			// The condition XML is parsed first, and every filter value is read by Text from the
			// direct children of its root element.
			System.Xml.XmlDocument condition = new System.Xml.XmlDocument();
			condition.LoadXml(OuterXml);
			string itemCode = Text(condition, "cItemCode");
			string targetGroup = Text(condition, "cTargetGroup");
			// itemCode and targetGroup are @p0 and @p1, and each caliber filter appends after
			// them, so parameter numbers follow the list's count.
			ArrayList values = new ArrayList(new object[] { itemCode, targetGroup });
			// right(cTargetCode, 3) compares the last three characters of the target code with the
			// target group.
			string where = " where cItemCode=@p0 and right(cTargetCode, 3)=@p1";
			for (int i = 1; i <= 3; i++)
			{
				// The first caliber pair has no suffix in the XML (cCaliberCode, cCaliberKey), and
				// the second and third use 2 and 3. The table columns always carry a number from 1
				// to 3.
				string suffix = i == 1 ? "" : i.ToString();
				// An empty or absent code leaves that caliber slot unfiltered.
				if (Text(condition, "cCaliberCode" + suffix) == "")
					continue;
				where += " and cCaliberKey" + i + "=@p" + values.Count + " and cCaliberCode" + i + "=@p" + (values.Count + 1);
				// The placeholders are numbered from values.Count before the two adds, so if the
				// first caliber is the only one given, it binds to @p2 and @p3.
				values.Add(Text(condition, "cCaliberKey" + suffix));
				values.Add(Text(condition, "cCaliberCode" + suffix));
			}
			// Budget figures count only versions listed in BG_CtrlVersion, while the actual
			// figures in BG_CtrlFactDatas use the plain where.
			string budgetWhere = where + " and cVersionCode in (select cVersionCode from BG_CtrlVersion)";
			// The smallest iPeriod among the item's control rule details decides how many periods
			// the report has.
			object smallest = Scalar("select min(d.iPeriod) from BG_CtrlRulesDetail d inner join BG_CtrlRulesMaster m on d.cID=m.cID where m.cItemCode=@p0 and m.cTargetGroup=@p1", itemCode, targetGroup);
			// With no rule detail the count is 12. Otherwise the value is clamped to 0..2 and used
			// as an index into {12,4,1}: 0 or a negative value gives 12, 1 gives 4, and 2 or more
			// gives 1.
			int periodCount = smallest == null || smallest == DBNull.Value ? 12 : new int[] { 12, 4, 1 }[Math.Min(Math.Max(Convert.ToInt32(smallest), 0), 2)];
			// The item code is escaped before it goes into the XML text.
			System.Text.StringBuilder xml = new System.Text.StringBuilder("<CtrlReportData><items><ItemCode>" + System.Security.SecurityElement.Escape(itemCode) + "</ItemCode><PeriodCount>" + periodCount + "</PeriodCount>");
			// Nulls read as empty strings, so the union below treats null and empty caliber values
			// as the same combination.
			string calibers = "isnull(cCaliberKey1,'') k1, isnull(cCaliberCode1,'') c1, isnull(cCaliberKey2,'') k2, isnull(cCaliberCode2,'') c2, isnull(cCaliberKey3,'') k3, isnull(cCaliberCode3,'') c3";
			// The union yields each distinct caliber combination found in either actual or budget
			// data, so a combination with only budget figures or only actual figures still gets a
			// Row.
			foreach (DataRow row in Query("select " + calibers + " from BG_CtrlFactDatas" + where + " union select " + calibers + " from BG_FormBGDatas" + budgetWhere, values.ToArray()).Rows)
				xml.Append("<Row>" + ReportRow(row, periodCount, where, budgetWhere, values) + "</Row>");
			return xml.Append("</items></CtrlReportData>").ToString();
		}

		private static string Text(System.Xml.XmlDocument doc, string name)
		{
			// Only direct children of the root are searched, and a missing node reads as an empty
			// string.
			System.Xml.XmlNode node = doc.DocumentElement.SelectSingleNode(name);
			return node == null ? "" : node.InnerText;
		}

		/// <summary>
		/// 一组口径各期间的预算数与实际数
		/// </summary>
		private string ReportRow(DataRow calibers, int periodCount, string where, string budgetWhere, ArrayList values)
		{
			// The cell detail carries the period count and the row's three caliber pairs, and it
			// renders the row's XML at the end.
			CtrlReportCellDetail detail = new CtrlReportCellDetail();
			detail.Period = periodCount;
			detail.CaliberKey1 = Str(calibers["k1"]);
			detail.CaliberCode1 = Str(calibers["c1"]);
			detail.CaliberKey2 = Str(calibers["k2"]);
			detail.CaliberCode2 = Str(calibers["c2"]);
			detail.CaliberKey3 = Str(calibers["k3"]);
			detail.CaliberCode3 = Str(calibers["c3"]);
			// This is a copy of the shared parameter list, so the caliber parameters added here do
			// not carry into the next row's queries.
			ArrayList args = new ArrayList(values);
			string cell = "";
			for (int i = 1; i <= 3; i++)
			{
				// All three caliber pairs must match exactly, with null read as empty as in the
				// union query, so a row with only one caliber does not pick up data that also has
				// a second.
				cell += " and isnull(cCaliberKey" + i + ",'')=@p" + args.Count + " and isnull(cCaliberCode" + i + ",'')=@p" + (args.Count + 1);
				args.Add(Str(calibers["k" + i]));
				args.Add(Str(calibers["c" + i]));
			}
			// Months per period: 12 periods give 1, 4 give 3, and 1 gives 12.
			int step = 12 / periodCount;
			// slot is the first month of each period. With 4 periods it takes 1, 4, 7 and 10.
			for (int slot = 1; slot <= 12; slot += step)
			{
				string sum = "";
				// Adds the period's month columns. For slot 4 with step 3 the sum is
				// isnull(fPeriod4,0)+isnull(fPeriod5,0)+isnull(fPeriod6,0).
				for (int month = slot; month < slot + step; month++)
					sum += (sum == "" ? "" : "+") + "isnull(fPeriod" + month + ",0)";
				// Both sums for this period are written into the entry that detail returns at
				// index slot, then 1.
				CtrlReport report = detail[slot][1];
				// The budget sum uses budgetWhere, which is limited to control versions, while the
				// actual sum below uses where.
				report.dBudgetValue = Sum("select sum(" + sum + ") from BG_FormBGDatas" + budgetWhere + cell, args);
				report.dFactValue = Sum("select sum(" + sum + ") from BG_CtrlFactDatas" + where + cell, args);
			}
			return detail.GetXml();
		}

		private decimal Sum(string sql, ArrayList args)
		{
			object value = Scalar(sql, args.ToArray());
			// A query with no matching rows gives a null sum, which is returned as 0.
			return value == null || value == DBNull.Value ? 0 : Convert.ToDecimal(value);
		}

		public string GetFactDatasForListForm(string formCode)
		{
			// Takes First of the rows found by cFormCode and converts it with Str.
			return Str(First(Find("cFormCode", formCode)));
		}

		public void Delete(string cItemCode, string cTargetGroup)
		{
			Remove("cItemCode", cItemCode, "cTargetGroup", cTargetGroup);
		}

		public void Update(SELSARO.U8.Budget.BO.CtrlFactDatasCollection objCtrlFactDatasCollection)
		{
			Save(objCtrlFactDatasCollection);
		}

		/// <summary>
		/// 取数时的数据权限参数与回调：每个取出的单元都问一次
		/// </summary>
		public IBudgetDataAuthEventArgs QueryEventArgs { get; set; }

		public event BudgetDataAuthCallBackEventHandle QueryEvent;

		/// <summary>
		/// 按口径(类型、编码)与指标组反抽的项目编码
		/// </summary>
		public ArrayList GetItemsByCaliber(string caliberKey, string caliberCode, string targetGroup)
		{
			// The caliber key and code may sit in any of the three caliber slots. targetGroup is
			// the third argument, so it binds to @p2, and distinct keeps each item code once, in
			// order.
			return Column(Query("select distinct cItemCode from BG_CtrlFactDatas where cTargetGroup=@p2"
				+ " and ((cCaliberKey1=@p0 and cCaliberCode1=@p1) or (cCaliberKey2=@p0 and cCaliberCode2=@p1) or (cCaliberKey3=@p0 and cCaliberCode3=@p1)) order by cItemCode",
				caliberKey, caliberCode, targetGroup));
		}

		/// <summary>
		/// 按三组口径与指标组反抽的项目编码
		/// </summary>
		public ArrayList GetItemsByCaliber872(string caliberKey1, string caliberCode1, string caliberKey2, string caliberCode2, string caliberKey3, string caliberCode3, string targetGroup)
		{
			// Unlike GetItemsByCaliber, each of the three slots must match its own pair exactly,
			// with null read as empty. targetGroup is the seventh argument, @p6.
			return Column(Query("select distinct cItemCode from BG_CtrlFactDatas where cTargetGroup=@p6"
				+ " and isnull(cCaliberKey1,'')=@p0 and isnull(cCaliberCode1,'')=@p1 and isnull(cCaliberKey2,'')=@p2 and isnull(cCaliberCode2,'')=@p3"
				+ " and isnull(cCaliberKey3,'')=@p4 and isnull(cCaliberCode3,'')=@p5 order by cItemCode",
				caliberKey1, caliberCode1, caliberKey2, caliberCode2, caliberKey3, caliberCode3, targetGroup));
		}

		/// <summary>
		/// 这些预算表(逗号分隔)的机构口径能否改："true"，或不能改的原因
		/// </summary>
		public string CheckOrganCaliberForChange(string formCodes)
		{
			ArrayList values = new ArrayList();
			// The comma-split form codes become the in-list, and a single budget row under an
			// Organ caliber in any slot blocks the change.
			object formCode = Scalar("select top 1 cFormCode from BG_FormBGDatas where cFormCode in " + InList(formCodes.Split(','), values)
				+ " and (cCaliberKey1='Organ' or cCaliberKey2='Organ' or cCaliberKey3='Organ')", values.ToArray());
			// A null result means no such row, and "true" is returned. Otherwise the message names
			// the form that was found.
			return formCode == null ? "true" : "预算表[" + formCode + "]已有按机构编制的数据，不能修改机构口径";
		}
	}
}

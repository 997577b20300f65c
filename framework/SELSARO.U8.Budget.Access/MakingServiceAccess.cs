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
	/// Reads and writes the budget data rows (numeric in BG_FormBGDatas, text in
	/// BG_FormBGTextDatas, fact values in BG_FormFactDatas) and the per-version, per-form,
	/// per-organ state rows in BG_State. It covers making, copying, reporting up, sending down as
	/// XML packages and importing those rows.
	/// </summary>
	public class MakingServiceAccess : AccessBase, ICaliberArchiveUsed
	{
		public MakingServiceAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		/// <summary>
		/// Set by VersionDataCopy: empty after a copy that found data, or the reason text when the
		/// source version had none.
		/// </summary>
		public string ShareString { get; set; }

		/// <summary>
		/// 这些项目指标(调用者拼好的 '项目<指标末三位' 列表)的数值(BudgetData)或文本(BudgetDataText)数据
		/// </summary>
		public object GetFormAdjustData(SELSARO.U8.Budget.BO.BGEnum.BudgetDataType Number, string itemTargets)
		{
			// The values list is handed to InList, and the whole list is then passed as the query
			// parameters.
			ArrayList values = new ArrayList();
			bool text = Number == SELSARO.U8.Budget.BO.BGEnum.BudgetDataType.Text;
			// Each row is matched on item code, '<' and the last three characters of the target
			// code. For example, item "A01" with target "T0001" gives "A01<001", which must appear
			// in the caller's list.
			DataTable table = Query("select * from " + (text ? "BG_FormBGTextDatas" : "BG_FormBGDatas") + " where cItemCode + '<' + right(cTargetCode, 3) in "
				+ InList(SqlList(itemTargets), values), values.ToArray());
			if (text)
				return ToDataSet<SELSARO.U8.Budget.BO.MakingData.BudgetDataText>(table);
			return ToDataSet<SELSARO.U8.Budget.BO.MakingData.BudgetData>(table);
		}

		/// <summary>
		/// 上报的数据：版本(及上报机构)的数值(BudgetData)或文本(BudgetDataText)数据，取自 tableName；给出预算表时为该表的单元数据(BudgetDataCell)
		/// </summary>
		public object GroupBudgetDataUp(string versionCode, string formCode, string organCode, SELSARO.U8.Budget.BO.BGEnum.BudgetDataType type, string tableName, int formType)
		{
			// The where clause starts with 1=1 so each optional filter can append " and ...".
			// Every parameter is named @p plus values.Count just before its value is added, so
			// names follow positions. For example, version "V1", no form and organ "O1" give
			// @p0=V1, @p1=O1, and the form-type subquery gets @p2.
			ArrayList values = new ArrayList();
			string where = " where 1=1";
			if (versionCode != "")
			{
				where += " and d.cVersionCode=@p" + values.Count;
				values.Add(versionCode);
			}
			// An empty string skips that filter.
			if (formCode != "")
			{
				where += " and d.cFormCode=@p" + values.Count;
				values.Add(formCode);
			}
			if (organCode != "")
			{
				where += " and d.cOrganCode=@p" + values.Count;
				values.Add(organCode);
			}
			where += " and d.cFormCode in (select cFormCode from BG_Form where iFormType=@p" + values.Count + ")";
			values.Add(formType);
			// The source table comes from the caller and is aliased d.
			DataTable table = Query("select d.* from " + tableName + " d" + where, values.ToArray());
			// The result type depends first on whether a form code was given: cell rows for a
			// single form, otherwise text or numeric rows by type.
			if (formCode != "")
				return ToDataSet<SELSARO.U8.Budget.BO.MakingData.BudgetDataCell>(table);
			if (type == SELSARO.U8.Budget.BO.BGEnum.BudgetDataType.Text)
				return ToDataSet<SELSARO.U8.Budget.BO.MakingData.BudgetDataText>(table);
			return ToDataSet<SELSARO.U8.Budget.BO.MakingData.BudgetData>(table);
		}

		public bool BudgetAuditingImport(SELSARO.U8.Budget.BO.MakingData.FormData dsForm)
		{
			// The whole form data set goes to the base Save. The method returns true whenever Save
			// does not throw.
			Save(dsForm);
			return true;
		}

		/// <summary>
		/// 删去预算表在该机构的数据：数值、文本数据与表的状态
		/// </summary>
		public bool DelOrganData(string formCode, string organCode)
		{
			// All three deletes run in one transaction, so the data rows and the state row of the
			// form and organ go together.
			InTransaction(delegate
			{
				foreach (string table in new string[] { "BG_FormBGDatas", "BG_FormBGTextDatas", "BG_State" })
					Execute("delete from " + table + " where cFormCode=@p0 and cOrganCode=@p1", formCode, organCode);
			});
			return true;
		}

		/// <summary>
		/// 预算表是否为动态行表
		/// </summary>
		public bool IsAllDynamicRowForm(string formCode)
		{
			// This uses the base Exists over a count(*) query, so it tests whether a dynamic-row
			// BG_Form row exists for the code.
			return Exists("select count(*) from BG_Form where cFormCode=@p0 and bDynamic=1", formCode);
		}

		/// <summary>
		/// 源版本的数值、文本数据与表的状态抄成目标版本的(数据行各取新的 cFBDId)；源版本没有数据时不抄，返回 false，ShareString 说明
		/// </summary>
		public bool VersionDataCopy(string sVer, string dVer)
		{
			// The counter counts only numeric and text rows, not BG_State rows. When the source
			// version has only state rows, those are still inserted, but the method returns false.
			int copied = 0;
			InTransaction(delegate
			{
				foreach (string table in new string[] { "BG_FormBGDatas", "BG_FormBGTextDatas", "BG_State" })
				{
					// Each row is read from the source version, changed in memory to the target
					// version and inserted as a new row.
					foreach (DataRow row in Query("select * from " + table + " where cVersionCode=@p0", sVer).Rows)
					{
						row["cVersionCode"] = dVer;
						// The row gets a fresh cFBDId so it does not repeat the source row's id.
						// It is a Guid or its string form, to match the column type.
						if (row.Table.Columns.Contains("cFBDId"))
							row["cFBDId"] = row.Table.Columns["cFBDId"].DataType == typeof(Guid) ? (object)Guid.NewGuid() : Guid.NewGuid().ToString();
						Insert(table, row);
						if (table != "BG_State")
							copied++;
					}
				}
			});
			ShareString = copied > 0 ? "" : "版本[" + sVer + "]没有预算数据";
			return copied > 0;
		}

		/// <summary>
		/// 调整行所在单元(版本、项目、指标、三组口径)在其期间的预算数
		/// </summary>
		public decimal GetRegulateData(SELSARO.U8.Budget.BO.Regulatebills bills, string versionCode)
		{
			// The period column is built from bills.Period; for example, Period 3 sums fPeriod3.
			// Null caliber columns are compared through isnull as '', and null caliber values from
			// the bill are sent as "", so a missing caliber matches a missing one.
			object value = Scalar("select sum(fPeriod" + bills.Period + ") from BG_FormBGDatas where cVersionCode=@p0 and cItemCode=@p1 and cTargetCode=@p2"
				+ " and isnull(cCaliberKey1,'')=@p3 and isnull(cCaliberCode1,'')=@p4 and isnull(cCaliberKey2,'')=@p5 and isnull(cCaliberCode2,'')=@p6"
				+ " and isnull(cCaliberKey3,'')=@p7 and isnull(cCaliberCode3,'')=@p8", versionCode, bills.ItemCode, bills.TargetCode, bills.CaliberKey1 ?? "",
				bills.CaliberCode1 ?? "", bills.CaliberKey2 ?? "", bills.CaliberCode2 ?? "", bills.CaliberKey3 ?? "", bills.CaliberCode3 ?? "");
			// When no row matches, sum returns NULL and the method gives 0.
			return value == null || value == DBNull.Value ? 0 : Convert.ToDecimal(value);
		}

		/// <summary>
		/// 查询结构中各项目在查询版本中的填报数据
		/// </summary>
		public SELSARO.U8.Budget.BO.MakingData.BudgetData FillBudgetDataOfInputPoint(SELSARO.U8.Budget.BO.CustomQueryFormContent condition, SELSARO.U8.Budget.BO.MakingData.BudgetDataCell dataSetStructure)
		{
			// This collects the distinct item codes of the structure's cells, in first-seen order,
			// for the in-list.
			ArrayList items = new ArrayList();
			foreach (DataRow cell in dataSetStructure.Tables[0].Rows)
			{
				if (!items.Contains(Str(cell["cItemCode"])))
					items.Add(Str(cell["cItemCode"]));
			}
			// The version is @p0, so the item codes from InList are numbered after it.
			ArrayList values = new ArrayList(new object[] { condition.VersionCode });
			return ToDataSet<SELSARO.U8.Budget.BO.MakingData.BudgetData>(Query("select * from BG_FormBGDatas where cVersionCode=@p0 and cItemCode in " + InList(items, values), values.ToArray()));
		}

		/// <summary>
		/// 调用者拼好的查询(预算或执行数据的行)结果
		/// </summary>
		public SELSARO.U8.Budget.BO.MakingData.BudgetData GetBudgetData(string factSql)
		{
			// The caller's SQL is run as given, with no parameters.
			return ToDataSet<SELSARO.U8.Budget.BO.MakingData.BudgetData>(Query(factSql));
		}

		/// <summary>
		/// 各单元填上存着的值：执行数(指标第二位为 2，或查询不限版本)取自 BG_FormFactDatas，为起止月 Month 到 Month3 之和；
		/// 其余为查询版本 BG_FormBGDatas 中该单元期间(iPeriod)的值
		/// </summary>
		public SELSARO.U8.Budget.BO.MakingData.BudgetDataCell FillBudgetData(SELSARO.U8.Budget.BO.CustomQueryFormContent contentBG, SELSARO.U8.Budget.BO.MakingData.BudgetDataCell dsCell1, int Month, int Month3)
		{
			// Deleted rows and cells without an iPeriod are skipped and keep their fPeriod.
			foreach (DataRow cell in dsCell1.Tables[0].Rows)
			{
				if (cell.RowState == DataRowState.Deleted || cell.IsNull("iPeriod"))
					continue;
				string target = Str(cell["cTargetCode"]);
				// A cell counts as fact when the query has no version or the target's second
				// character is '2'; for example, target "12xx" is fact.
				bool fact = Str(contentBG.VersionCode) == "" || (target.Length > 1 && target[1] == '2');
				// Fact cells with Month > 0 sum months Month to Month3, for example 1 to 3. All
				// other cells read only their own iPeriod, for example 5, which reads fPeriod5.
				int from = fact && Month > 0 ? Month : Convert.ToInt32(cell["iPeriod"]);
				int to = fact && Month > 0 ? Month3 : from;
				cell["fPeriod"] = StoredValue(fact, contentBG.VersionCode, cell, from, to);
			}
			return dsCell1;
		}

		/// <summary>
		/// 各单元填上存着的值(同上，执行数按单元自己的期间)
		/// </summary>
		public SELSARO.U8.Budget.BO.MakingData.BudgetDataCell FillBudgetData(SELSARO.U8.Budget.BO.CustomQueryFormContent stg, SELSARO.U8.Budget.BO.MakingData.BudgetDataCell budgetDataCel)
		{
			// Passing 0 for both months makes fact cells use their own iPeriod, just like budget
			// cells.
			return FillBudgetData(stg, budgetDataCel, 0, 0);
		}

		/// <summary>
		/// 单元(项目、指标、三组口径)期间 from 到 to 的值之和：执行数不分版本，预算数按版本
		/// </summary>
		private decimal StoredValue(bool fact, string versionCode, DataRow cell, int from, int to)
		{
			// The period range is clipped to 1..12; for example, from 0 to 14 becomes
			// fPeriod1..fPeriod12. Each term is wrapped in isnull so a null month counts as zero
			// instead of making the row's sum NULL.
			ArrayList periods = new ArrayList();
			for (int p = Math.Max(from, 1); p <= Math.Min(to, 12); p++)
				periods.Add("isnull(fPeriod" + p + ",0)");
			// When the range is empty, because from > to or it lies outside 1..12, the result is 0
			// and no query is run.
			if (periods.Count == 0)
				return 0;
			ArrayList values = new ArrayList(new object[] { cell["cItemCode"], cell["cTargetCode"] });
			string where = " where cItemCode=@p0 and cTargetCode=@p1";
			// The caliber pairs take @p2/@p3, @p4/@p5 and @p6/@p7, after the item and target at
			// @p0/@p1. Nulls on both sides compare as ''.
			for (int i = 1; i <= 3; i++)
			{
				where += " and isnull(cCaliberKey" + i + ",'')=@p" + values.Count + " and isnull(cCaliberCode" + i + ",'')=@p" + (values.Count + 1);
				values.Add(Str(cell["cCaliberKey" + i]));
				values.Add(Str(cell["cCaliberCode" + i]));
			}
			// Fact values are not split by version; only budget values add the version, as @p8.
			if (!fact)
			{
				where += " and cVersionCode=@p" + values.Count;
				values.Add(versionCode);
			}
			object value = Scalar("select sum(" + string.Join("+", (string[])periods.ToArray(typeof(string))) + ") from " + (fact ? "BG_FormFactDatas" : "BG_FormBGDatas") + where, values.ToArray());
			return value == null || value == DBNull.Value ? 0 : Convert.ToDecimal(value);
		}

		/// <summary>
		/// 预算表在机构的单元格(表的构成不随版本变)
		/// </summary>
		public SELSARO.U8.Budget.BO.MakingData.BudgetDataCell GetCoordinateConstitute(string VersionCode, string formCode, string OrganCode, bool p3)
		{
			// The structure is read by StaticFormQueryAccess inside this object's transaction,
			// with only the form and organ passed on.
			return new StaticFormQueryAccess(LoginInfo, Transaction).GetStructure(formCode, OrganCode);
		}

		/// <summary>
		/// 上报的预算表状态：版本中上报机构在该类预算表上的状态行，带表名
		/// </summary>
		public SELSARO.U8.Budget.BO.MakingData.FormData BudgetAuditingUp(string versionCode, string sendOrgCode, SELSARO.U8.Budget.BO.BGEnum.FormType p2)
		{
			SELSARO.U8.Budget.BO.MakingData.FormData data = new SELSARO.U8.Budget.BO.MakingData.FormData();
			// The join to BG_Form adds each form's name and type and limits the rows to the asked
			// form type, ordered by form code.
			FillInto(data.BG_State, "select s.*, f.cFormName, f.iFormType from BG_State s inner join BG_Form f on s.cFormCode=f.cFormCode"
				+ " where s.cVersionCode=@p0 and s.cOrganCode=@p1 and f.iFormType=@p2 order by s.cFormCode", versionCode, sendOrgCode, (int)p2);
			return data;
		}

		/// <summary>
		/// 分析表的汇总单元格：表中项目或某组口径编码为『SUM』的单元格(行列位置、期间)，带表的周期 cPeriod
		/// </summary>
		public System.Data.DataSet GetAnalySumData(string formCode)
		{
			DataSet result = new DataSet();
			// Null caliber columns come back as '' and a null iPeriod as 0. The '『SUM』' marker is
			// parameter @p1 and is matched against the item code or any of the three caliber
			// codes.
			result.Tables.Add(Query("select q.cItemCode, q.cTargetCode, isnull(q.cCaliberKey1,'') as cCaliberKey1, isnull(q.cCaliberCode1,'') as cCaliberCode1,"
				+ " isnull(q.cCaliberKey2,'') as cCaliberKey2, isnull(q.cCaliberCode2,'') as cCaliberCode2, isnull(q.cCaliberKey3,'') as cCaliberKey3,"
				+ " isnull(q.cCaliberCode3,'') as cCaliberCode3, q.iRowPos, q.iColPos, isnull(q.iPeriod,0) as iPeriod, f.cPeriod"
				+ " from BG_MKV_QueryForm q inner join BG_Form f on q.cFormCode=f.cFormCode"
				+ " where q.cFormCode=@p0 and @p1 in (q.cItemCode, q.cCaliberCode1, q.cCaliberCode2, q.cCaliberCode3) order by q.iRowPos, q.iColPos", formCode, "『SUM』"));
			return result;
		}

		/// <summary>
		/// 上报的执行表状态：上报机构(调用者把它的上报机构传来)在执行预算表上的状态行，带表名
		/// </summary>
		public System.Data.DataTable ExecBudgetAuditingUp(string sendOrgCode)
		{
			// There is no version filter here, so state rows from every version are returned.
			return Query("select s.*, f.cFormName, f.iFormType from BG_State s inner join BG_Form f on s.cFormCode=f.cFormCode"
				+ " where s.cOrganCode=@p0 and f.iFormType=@p1 order by s.cFormCode", sendOrgCode, (int)SELSARO.U8.Budget.BO.BGEnum.FormType.Exec);
		}

		/// <summary>
		/// 下发的审批情况：版本中目的机构各预算表的状态行(带表名)，包成 Root/BG_FormData；没有时为 null
		/// </summary>
		public System.Xml.XmlDocument BudgetAuditingDown(object VersionCode, object DestinationOrgCode)
		{
			SELSARO.U8.Budget.BO.MakingData.FormData data = new SELSARO.U8.Budget.BO.MakingData.FormData();
			// Unlike BudgetAuditingUp, there is no form-type filter here.
			FillInto(data.BG_State, "select s.*, f.cFormName from BG_State s inner join BG_Form f on s.cFormCode=f.cFormCode"
				+ " where s.cVersionCode=@p0 and s.cOrganCode=@p1 order by s.cFormCode", Str(VersionCode), Str(DestinationOrgCode));
			if (data.BG_State.Rows.Count == 0)
				return null;
			return Package("BG_FormData", data, null, null);
		}

		/// <summary>
		/// 下发的预算数据：版本中目的机构录入表(按上传时的 NorReport 表类型)的数值与文本数据，包成 Root 下两节；没有时为 null
		/// </summary>
		public System.Xml.XmlDocument BudgetDataDown(object VersionCode, object DestinationOrgCode)
		{
			return DataDown(Str(VersionCode), Str(DestinationOrgCode), SELSARO.U8.Budget.BO.BGEnum.FormType.NorReport);
		}

		/// <summary>
		/// 下发的目标数据：版本中目的机构目标表的数值与文本数据，包成 Root 下两节；没有时为 null
		/// </summary>
		public System.Xml.XmlDocument GoalDataDown(object VersionCode, object DestinationOrgCode)
		{
			return DataDown(Str(VersionCode), Str(DestinationOrgCode), SELSARO.U8.Budget.BO.BGEnum.FormType.Aim);
		}

		private System.Xml.XmlDocument DataDown(string versionCode, string organCode, SELSARO.U8.Budget.BO.BGEnum.FormType formType)
		{
			// An empty form code makes GroupBudgetDataUp return numeric and text data sets rather
			// than cells, which the casts rely on.
			DataSet numbers = (DataSet)GroupBudgetDataUp(versionCode, "", organCode, SELSARO.U8.Budget.BO.BGEnum.BudgetDataType.Number, "BG_FormBGDatas", (int)formType);
			DataSet texts = (DataSet)GroupBudgetDataUp(versionCode, "", organCode, SELSARO.U8.Budget.BO.BGEnum.BudgetDataType.Text, "BG_FormBGTextDatas", (int)formType);
			// The result is null only when both sets are empty. Otherwise both sections are
			// packed, even when one of them is empty.
			if (numbers.Tables[0].Rows.Count == 0 && texts.Tables[0].Rows.Count == 0)
				return null;
			return Package("BG_FormBGDatas", numbers, "BG_FormBGTextDatas", texts);
		}

		/// <summary>
		/// 交换包：Root 下依次为各节，每节是一个数据集的 XML(导入方按节的次序读)
		/// </summary>
		private static System.Xml.XmlDocument Package(string name1, DataSet data1, string name2, DataSet data2)
		{
			// Root gets the first section, and then the second one only when data2 is not null.
			// BudgetAuditingDown relies on this to send a single section.
			System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
			doc.LoadXml("<Root/>");
			SELSARO.U8.Budget.SystemFramework.Utility.XmlFunction.XmlAppendChild(doc, doc.DocumentElement, name1, data1.GetXml());
			if (data2 != null)
				SELSARO.U8.Budget.SystemFramework.Utility.XmlFunction.XmlAppendChild(doc, doc.DocumentElement, name2, data2.GetXml());
			return doc;
		}

		/// <summary>
		/// 导入收到的数据：预算表状态(给出时)、数值与文本数据；已有的同版本、同表、同机构数据先删去
		/// </summary>
		public bool BudgetDataImport(SELSARO.U8.Budget.BO.BGEnum.FormType formType, SELSARO.U8.Budget.BO.MakingData.FormData dsForm, SELSARO.U8.Budget.BO.MakingData.BudgetData dsBGFormData, SELSARO.U8.Budget.BO.MakingData.BudgetDataText dsBGText, string formCode, string sendOrgCode)
		{
			// NorReport rows are written into the fact tables (BG_FormFactDatas,
			// BG_FormFactTextDatas); every other form type goes into the budget tables.
			string numberTable = formType == SELSARO.U8.Budget.BO.BGEnum.FormType.NorReport ? "BG_FormFactDatas" : "BG_FormBGDatas";
			string textTable = formType == SELSARO.U8.Budget.BO.BGEnum.FormType.NorReport ? "BG_FormFactTextDatas" : "BG_FormBGTextDatas";
			InTransaction(delegate
			{
				// State rows are optional, but the numeric and text sets must both be given,
				// because their first tables are read.
				if (dsForm != null)
					ImportRows("BG_State", dsForm.BG_State);
				ImportRows(numberTable, dsBGFormData.Tables[0]);
				ImportRows(textTable, dsBGText.Tables[0]);
			});
			return true;
		}

		/// <summary>
		/// 行按版本、预算表、机构替换到表里
		/// </summary>
		private void ImportRows(string table, DataTable rows)
		{
			// The table's old rows are deleted once per version, form and organ key, the first
			// time the key is seen. Without that, a later row of the same batch would delete the
			// rows already inserted. The "'" separator keeps "A" + "BC" distinct from "AB" + "C".
			Hashtable done = new Hashtable();
			foreach (DataRow row in rows.Rows)
			{
				if (row.RowState == DataRowState.Deleted)
					continue;
				string key = Str(row["cVersionCode"]) + "'" + Str(row["cFormCode"]) + "'" + (rows.Columns.Contains("cOrganCode") ? Str(row["cOrganCode"]) : "");
				if (!done.Contains(key))
				{
					// Tables without cOrganCode are replaced by version and form only.
					if (rows.Columns.Contains("cOrganCode"))
						Execute("delete from " + table + " where cVersionCode=@p0 and cFormCode=@p1 and cOrganCode=@p2", row["cVersionCode"], row["cFormCode"], row["cOrganCode"]);
					else
						Execute("delete from " + table + " where cVersionCode=@p0 and cFormCode=@p1", row["cVersionCode"], row["cFormCode"]);
					done[key] = true;
				}
				Insert(table, row);
			}
		}

		/// <summary>
		/// 条件表达式(调用者拼好的 Select 条件)要比较的数值列：fPeriodNumber 为各单元 fPeriod 的数值(不是数时为空)
		/// </summary>
		public void DealConditionExpression(System.Data.DataTable p0)
		{
			// The column is added only once, so the method can be called again on the same table.
			if (!p0.Columns.Contains("fPeriodNumber"))
				p0.Columns.Add("fPeriodNumber", typeof(decimal));
			foreach (DataRow row in p0.Rows)
			{
				if (row.RowState == DataRowState.Deleted)
					continue;
				decimal number;
				// fPeriod is parsed with NumberStyles.Float and the table's Locale; for example,
				// "12.5" gives 12.5, while "abc" or an empty value gives DBNull.
				row["fPeriodNumber"] = decimal.TryParse(Str(row["fPeriod"]), System.Globalization.NumberStyles.Float, p0.Locale, out number) ? (object)number : DBNull.Value;
			}
		}

		/// <summary>
		/// 调整行的原值换成单元在版本中存着的预算数
		/// </summary>
		public void FillRegulateData(SELSARO.U8.Budget.BO.Regulatebills bills, string versionCode)
		{
			bills.DOldValue = GetRegulateData(bills, versionCode);
		}

		public void GroupBudgetDataImport(SELSARO.U8.Budget.BO.MakingData.BudgetData dsBGFormData, SELSARO.U8.Budget.BO.MakingData.BudgetDataText dsBGText)
		{
			// Each set goes to the base Save; the group goal import below does the same.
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
			// This writes "" into the person column chosen by state p3.
			SetPerson(versionCode, formCode, organCode, p3, "");
		}

		/// <summary>
		/// 表(BG_State)在状态 state 的经手人：1 编制人，2 提交人，其余为审核人
		/// </summary>
		private void SetPerson(string versionCode, string formCode, string organCode, int state, string person)
		{
			// State 1 maps to cOrganizer and 2 to cSubmit; any other value, such as 3, maps to
			// cAuditor. A null person is stored as "".
			string column = state == 1 ? "cOrganizer" : state == 2 ? "cSubmit" : "cAuditor";
			Execute("update BG_State set " + column + "=@p3 where cVersionCode=@p0 and cFormCode=@p1 and cOrganCode=@p2", versionCode, formCode, organCode, person ?? "");
		}

		public void SetFormAdjustData(bool isCaliber, bool isInsert, bool isAll, string itemTargets)
		{
			// The four arguments are passed to the base Remove as column-name and value pairs.
			Remove("bIsCaliber", isCaliber, "bIsInsert", isInsert, "bIsAll", isAll, "cItemTargets", itemTargets);
		}

		public void SetFormListPerson(string postVersionCode, string postFormCode, string postOrganCode, int p3, string auditing)
		{
			SetPerson(postVersionCode, postFormCode, postOrganCode, p3, auditing);
		}

		/// <summary>
		/// 流程中经手的人，按状态 Check 记为提交人或审核人；BG_State 没有备注列，Remark 不记
		/// </summary>
		public void SetMakingPerson(string Version, string Form, string Organ, string Remark, object Check, object UserName)
		{
			// Check goes through Convert.ToInt32 and UserName through Str before SetPerson picks
			// the column.
			SetPerson(Version, Form, Organ, Convert.ToInt32(Check), Str(UserName));
		}

		public bool IsArchiveUsed(string key, string name)
		{
			// The check runs over BG_FormBGDatas with no item list, so the whole archive key is
			// checked.
			return CaliberUsed("BG_FormBGDatas", "档案[" + name + "]已被预算数据使用", key, null);
		}

		public bool IsArchiveItemsUsed(string key, ArrayList itemCodes)
		{
			// The same check is limited to the given member codes.
			return CaliberUsed("BG_FormBGDatas", "档案[" + key + "]的成员已被预算数据使用", key, itemCodes);
		}
	}
}

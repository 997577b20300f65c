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
	/// Budget making access. It writes budget and fact data rows keyed by version, project,
	/// indicator and three caliber pairs, and keeps the making state of each form and organ in
	/// BG_State. The cell queries are handed to StaticFormQueryAccess with this object's login and
	/// transaction.
	/// </summary>
	public class MakingAccess : AccessBase
	{
		public MakingAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}

		public MakingAccess(string connectionString)
			: base(connectionString)
		{
		}
	
		public string ShareString { get; set; }

		/// <summary>
		/// Not read by the code of this class.
		/// </summary>
		public bool IsSaveAndDelOldData { get; set; }

		private const string DataKey = "cVersionCode=@p0 and cItemCode=@p1 and cTargetCode=@p2 and isnull(cCaliberKey1,'')=@p3 and isnull(cCaliberCode1,'')=@p4"
			+ " and isnull(cCaliberKey2,'')=@p5 and isnull(cCaliberCode2,'')=@p6 and isnull(cCaliberKey3,'')=@p7 and isnull(cCaliberCode3,'')=@p8";

		/// <summary>
		/// 口径编码放进 DataTable 过滤式的等号比较：单引号成对
		/// </summary>
		public string ReplaceSqlWildcard(string cCaliberCode3)
		{
			// null becomes an empty string, and a'b becomes a''b.
			return (cCaliberCode3 ?? "").Replace("'", "''");
		}

		/// <summary>
		/// 版本下预算表在机构的编制状态；state 为 -1、formCode 或 organCodes(可为逗号分隔、引号括起的多个)为空时不限
		/// </summary>
		public SELSARO.U8.Budget.BO.MakingData.StateData TableStateList(string dVer, int state, string Form, string sOrganCodes)
		{
			System.Collections.ArrayList values = new System.Collections.ArrayList();
			values.Add(dVer);
			string sql = "select * from BG_State where cVersionCode=@p0";
			if (state != -1)
			{
				// Each parameter number is read from values.Count before the value is added, so it
				// always matches its list position. With state 2 and form F1 the text ends
				// iState=@p1 and cFormCode=@p2, and values holds the version, 2 and F1.
				sql += " and iState=@p" + values.Count;
				values.Add(state);
			}
			if (!string.IsNullOrEmpty(Form))
			{
				sql += " and cFormCode=@p" + values.Count;
				values.Add(Form);
			}
			if (!string.IsNullOrEmpty(sOrganCodes))
				sql += " and cOrganCode in " + InList(SqlList(sOrganCodes), values);
			return States(sql + " order by cFormCode, cOrganCode", values.ToArray());
		}

		private SELSARO.U8.Budget.BO.MakingData.StateData States(string sql, params object[] values)
		{
			SELSARO.U8.Budget.BO.MakingData.StateData data = new SELSARO.U8.Budget.BO.MakingData.StateData();
			// Copies the query rows into the BG_State table of a new StateData.
			StaticFormQueryAccess.CopyRows(Query(sql, values), data.BG_State);
			return data;
		}

		/// <summary>
		/// 数据导入(集团下发等)：各表同键(版本、项目、指标、口径)的旧行换成新行
		/// </summary>
		private void Import(System.Data.DataSet ds, System.Data.SqlClient.SqlCommand cmd)
		{
			// Use(cmd) comes before any statement in the loop.
			Use(cmd);
			foreach (DataTable table in ds.Tables)
			{
				foreach (DataRow row in table.Rows)
				{
					// Rows of tables without both cItemCode and cTargetCode are inserted without
					// first deleting, so re-importing such a table adds the rows again.
					if (table.Columns.Contains("cItemCode") && table.Columns.Contains("cTargetCode"))
						Execute("delete from " + table.TableName + " where " + DataKey, KeyOf(row));
					Insert(table.TableName, row);
				}
			}
		}

		private static object[] KeyOf(DataRow row)
		{
			string[] names = { "cVersionCode", "cItemCode", "cTargetCode", "cCaliberKey1", "cCaliberCode1", "cCaliberKey2", "cCaliberCode2", "cCaliberKey3", "cCaliberCode3" };
			object[] key = new object[names.Length];
			for (int i = 0; i < names.Length; i++)
				key[i] = row.Table.Columns.Contains(names[i]) ? Str(row[names[i]]) : "";
			return key;
		}

		public bool BudgetAuditingImport(System.Data.DataSet ds, System.Data.SqlClient.SqlCommand cmd)
		{
			Import(ds, cmd);
			return true;
		}

		public bool BudgetDataImport(System.Data.DataSet ds, System.Data.SqlClient.SqlCommand cmd)
		{
			Import(ds, cmd);
			return true;
		}

		/// <summary>
		/// 删去版本的预算数据与编制状态
		/// </summary>
		public bool DelVersionData(string code)
		{
			InTransaction(delegate
			{
				// All three tables are cleared by version inside one InTransaction call, and the
				// method returns true after it.
				foreach (string table in new string[] { "BG_FormBGDatas", "BG_FormBGTextDatas", "BG_State" })
					Execute("delete from " + table + " where cVersionCode=@p0", code);
			});
			return true;
		}

		public bool ExecBudgetDataImport(System.Data.DataSet ds, System.Data.SqlClient.SqlCommand cmd)
		{
			Import(ds, cmd);
			return true;
		}

		/// <summary>
		/// 预算表在机构有该编制状态
		/// </summary>
		public bool FormIsExistOrgan(string versionCode, string formCode, string organCode, int state)
		{
			return Exists("select count(*) from BG_State where cVersionCode=@p0 and cFormCode=@p1 and cOrganCode=@p2 and iState=@p3", versionCode, formCode, organCode, state);
		}

		/// <summary>
		/// 版本(code)下没有提交过的预算表(formCode 为空时不限表)
		/// </summary>
		public bool FormIsNotSubmit(string code, string formCode)
		{
			// An empty or null form code turns the form filter off through @p1=''. Any state at or
			// above Submit counts as submitted.
			return !Exists("select count(*) from BG_State where cVersionCode=@p0 and (@p1='' or cFormCode=@p1) and iState>=@p2",
				code, formCode ?? "", (int)BGEnum.FormStatusEnum.Submit);
		}

		/// <summary>
		/// 预算表(为空时为任何表)在任何版本都没有提交过
		/// </summary>
		public bool FormIsNotSubmit(string formCode)
		{
			// Same test as the overload above, but across every version.
			return !Exists("select count(*) from BG_State where (@p0='' or cFormCode=@p0) and iState>=@p1", formCode ?? "", (int)BGEnum.FormStatusEnum.Submit);
		}

		/// <summary>
		/// 这些项目(引号括起、逗号分隔)都还没有提交的预算数；有时 ShareString 列出已提交的项目
		/// </summary>
		public bool FormulaState(string strItemList)
		{
			System.Collections.ArrayList values = new System.Collections.ArrayList();
			// The Submit state must be @p0, so it is added before InList appends the project
			// codes. Data rows join BG_State on form, version and cCaliberCode1 = organ.
			values.Add((int)BGEnum.FormStatusEnum.Submit);
			ArrayList items = Column(Query("select distinct d.cItemCode from BG_FormBGDatas d inner join BG_State s on d.cVersionCode=s.cVersionCode"
				+ " and d.cFormCode=s.cFormCode and isnull(d.cCaliberCode1,'')=s.cOrganCode where s.iState>=@p0 and d.cItemCode in " + InList(SqlList(strItemList), values)
				+ " order by d.cItemCode", values.ToArray()));
			// The submitted project codes are joined by newlines, and ShareString is empty when
			// none are found.
			ShareString = string.Join("\n", (string[])items.ToArray(typeof(string)));
			return items.Count == 0;
		}

		/// <summary>
		/// 项目的预算已下达到部门(BG_ItemDown: cItemCode, cDeptCode)
		/// </summary>
		public bool ItemIsDown(string citem)
		{
			return Exists("select count(*) from BG_ItemDown where cItemCode=@p0", citem);
		}

		public bool SaveBudgetData(SELSARO.U8.Budget.BO.MakingData.BudgetData bgData, SELSARO.U8.Budget.BO.MakingData.BudgetDataText bgDataText, string versionCode, string formCode, string organCode, int formType, string organizer)
		{
			// The data rows and the state row are written inside one InTransaction call. When the
			// update changes no state row, a new one is inserted in the Edit state with the
			// organizer and form type.
			InTransaction(delegate
			{
				SaveRows("BG_FormBGDatas", bgData.BG_FormBGDatas, versionCode, formCode);
				if (bgDataText != null)
					SaveRows("BG_FormBGTextDatas", bgDataText.BG_FormBGDatas, versionCode, formCode);
				if (Execute("update BG_State set cOrganizer=@p3 where cVersionCode=@p0 and cFormCode=@p1 and cOrganCode=@p2", versionCode, formCode, organCode, organizer ?? "") == 0)
					Execute("insert into BG_State (cVersionCode, cFormCode, cOrganCode, iState, cOrganizer, iFormType) values (@p0, @p1, @p2, @p3, @p4, @p5)",
						versionCode, formCode, organCode, (int)BGEnum.FormStatusEnum.Edit, organizer ?? "", formType);
			});
			return true;
		}

		/// <summary>
		/// 预算数据存入数据表：同键旧行换成新行，删掉的行删去
		/// </summary>
		private void SaveRows(string table, DataTable rows, string versionCode, string formCode)
		{
			foreach (DataRow row in rows.Rows)
			{
				DataRow current = row;
				if (row.RowState == DataRowState.Deleted)
				{
					// Field values of a row marked Deleted cannot be read, so RejectChanges brings
					// it back long enough for KeyOf. row.Delete then marks it deleted again, after
					// the stored row with that key is removed.
					row.RejectChanges();
					Execute("delete from " + table + " where " + DataKey, KeyOf(row));
					row.Delete();
					continue;
				}
				// Blank version and form codes are filled from the arguments only when those are
				// given. The overloads that pass null leave the rows as they are.
				if (versionCode != null && Str(row["cVersionCode"]) == "")
					row["cVersionCode"] = versionCode;
				if (formCode != null && rows.Columns.Contains("cFormCode") && Str(row["cFormCode"]) == "")
					row["cFormCode"] = formCode;
				// New rows get a fresh Guid in cFBDId when the column exists and is empty.
				if (rows.Columns.Contains("cFBDId") && row.IsNull("cFBDId"))
					row["cFBDId"] = Guid.NewGuid();
				// Saving replaces by key: any stored row with the same version, project, indicator
				// and calibers is deleted, then the row is inserted.
				Execute("delete from " + table + " where " + DataKey, KeyOf(current));
				Insert(table, current);
			}
		}

		public bool SaveBudgetData(SELSARO.U8.Budget.BO.MakingData.BudgetData bgData0)
		{
			InTransaction(delegate { SaveRows("BG_FormBGDatas", bgData0.BG_FormBGDatas, null, null); });
			return true;
		}

		public bool SaveBudgetData(SELSARO.U8.Budget.Common.Data.BudgetData bDataDs)
		{
			InTransaction(delegate { SaveRows("BG_FormBGDatas", bDataDs.Tables[0], null, null); });
			return true;
		}

		public bool SaveExecBudgetData(SELSARO.U8.Budget.BO.MakingData.BudgetData dsBGData, SELSARO.U8.Budget.BO.MakingData.BudgetDataText dsBGDataText)
		{
			InTransaction(delegate
			{
				SaveRows("BG_FormFactDatas", dsBGData.BG_FormBGDatas, null, null);
				if (dsBGDataText != null)
					SaveRows("BG_FormFactTextDatas", dsBGDataText.BG_FormBGDatas, null, null);
			});
			return true;
		}

		public bool SaveExecBudgetData(SELSARO.U8.Budget.BO.MakingData.BudgetData factData)
		{
			return SaveExecBudgetData(factData, null);
		}

		/// <summary>
		/// 预算表各单元格在机构、版本的预算数
		/// </summary>
		public SELSARO.U8.Budget.BO.MakingData.BudgetDataCell BudgetQuery(string versionCode, string formCode, string organCode)
		{
			// Budget cells are read from BG_FormBGDatas with period 0. The exec query passes a
			// null version and a real period instead.
			return new StaticFormQueryAccess(LoginInfo, Transaction).CellValues("BG_FormBGDatas", versionCode, formCode, organCode, 0);
		}

		/// <summary>
		/// 预算表各单元格在机构某期的执行数
		/// </summary>
		public SELSARO.U8.Budget.BO.MakingData.BudgetDataCell ExecBudgetQuery(string formCode, string organCode, int periodCode)
		{
			return new StaticFormQueryAccess(LoginInfo, Transaction).CellValues("BG_FormFactDatas", null, formCode, organCode, periodCode);
		}

		/// <summary>
		/// 预算表各单元格在集团下发数据中的数
		/// </summary>
		public SELSARO.U8.Budget.BO.MakingData.BudgetDataCell GroupBudgetQuery(string versionCode, string formCode, string organCode)
		{
			return new StaticFormQueryAccess(LoginInfo, Transaction).CellValues("BG_GroupFormBGDatas", versionCode, formCode, organCode, 0);
		}

		/// <summary>
		/// 版本下这些预算表(引号括起、逗号分隔)中状态满足条件(如 "&lt;3"、"&gt;=3")的
		/// </summary>
		public SELSARO.U8.Budget.BO.MakingData.StateData FormState(string versionCode, string formCodes, string stateCondition)
		{
			// The condition is spliced into the SQL text, so only one comparison operator followed
			// by an integer passes. >=3 is accepted, while =3 or 1=1 throws ArgumentException.
			if (!System.Text.RegularExpressions.Regex.IsMatch(stateCondition ?? "", @"^\s*(<|>|=|<=|>=|<>)\s*\d+\s*$"))
				throw new ArgumentException("状态条件不对: " + stateCondition);
			System.Collections.ArrayList values = new System.Collections.ArrayList();
			values.Add(versionCode);
			return States("select * from BG_State where cVersionCode=@p0 and iState" + stateCondition.Trim() + " and cFormCode in " + InList(SqlList(formCodes), values), values.ToArray());
		}

		public SELSARO.U8.Budget.BO.MakingData.StateData TableStateListAll(string versionCode)
		{
			return States("select * from BG_State where cVersionCode=@p0 order by cFormCode, cOrganCode", versionCode);
		}

		/// <summary>
		/// 各版本及其下这类预算表的编制状态
		/// </summary>
		public SELSARO.U8.Budget.BO.VersionData GetVersionStateList(int iFormType)
		{
			SELSARO.U8.Budget.BO.VersionData data = new SELSARO.U8.Budget.BO.VersionData();
			// The column is added only when the typed version table lacks it, so the copy below
			// has somewhere to put iState.
			if (!data.Tables[0].Columns.Contains("iState"))
				data.Tables[0].Columns.Add("iState", typeof(int));
			// For each version, iState is the highest state of any form of this form type, or 0
			// when that version has no such state row.
			StaticFormQueryAccess.CopyRows(Query("select v.*, isnull((select max(s.iState) from BG_State s where s.cVersionCode=v.cVersionCode and s.iFormType=@p0),0) as iState"
				+ " from BG_Version v order by v.cVersionCode", iFormType), data.Tables[0]);
			return data;
		}

		/// <summary>
		/// 项目(引号括起、逗号分隔)在版本的预算数据；filter 为调用方给出的附加条件
		/// </summary>
		public SELSARO.U8.Budget.Common.Data.BudgetData GetBudgetDataByItemList(string curitemcodelist, string cVersionCode, string strfilter1)
		{
			System.Collections.ArrayList values = new System.Collections.ArrayList();
			values.Add(cVersionCode);
			SELSARO.U8.Budget.Common.Data.BudgetData data = new SELSARO.U8.Budget.Common.Data.BudgetData();
			// strfilter1 is appended as-is after the in-list, and null adds nothing.
			StaticFormQueryAccess.CopyRows(Query("select * from BG_FormBGDatas where cVersionCode=@p0 and cItemCode in " + InList(SqlList(curitemcodelist), values)
				+ " " + (strfilter1 ?? ""), values.ToArray()), data.Tables[0]);
			return data;
		}

		/// <summary>
		/// 项目已下达的部门(引号括起、逗号分隔；没有时为 '')
		/// </summary>
		public string AlreadyDownItemDept(string citem)
		{
			ArrayList depts = Column(Query("select distinct cDeptCode from BG_ItemDown where cItemCode=@p0", citem));
			// With no departments the result is '' (a pair of quotes). Otherwise each code is
			// quoted with inner quotes doubled: D1 and D'2 give 'D1','D''2'.
			if (depts.Count == 0)
				return "''";
			string[] quoted = new string[depts.Count];
			for (int i = 0; i < quoted.Length; i++)
				quoted[i] = "'" + Str(depts[i]).Replace("'", "''") + "'";
			return string.Join(",", quoted);
		}

		/// <summary>
		/// 集团审核下发：版本在机构的状态
		/// </summary>
		public System.Data.DataSet BudgetAuditingDown(string versionCode, string OrganCode)
		{
			DataSet result = new DataSet();
			DataTable table = Query("select * from BG_State where cVersionCode=@p0 and cOrganCode=@p1", versionCode, OrganCode);
			table.TableName = "BG_State";
			result.Tables.Add(table);
			return result;
		}

		/// <summary>
		/// 参照版本的预算表在机构的数据
		/// </summary>
		public System.Data.DataSet BudgetConsultQuery(string oldSVersion, string sForm, string sOrgan)
		{
			DataSet result = new DataSet();
			// The budget data table of the reference version is copied, so the returned DataSet
			// owns its own table.
			result.Tables.Add(new StaticFormQueryAccess(LoginInfo, Transaction).GetBudgetData(sForm, sOrgan, oldSVersion).BG_FormBGDatas.Copy());
			return result;
		}

		/// <summary>
		/// 预算表一行(项目、指标)在机构的单元格
		/// </summary>
		public System.Data.DataSet GetSingleRowData(string formCode, string organCode, string itemCode1, string targetCode)
		{
			DataSet result = new DataSet();
			BO.MakingData.BudgetDataCell cells = new StaticFormQueryAccess(LoginInfo, Transaction).GetStructure(formCode, organCode);
			// Clone copies only the schema. Cells are then imported when the project matches and
			// either no indicator was given or the indicator matches too.
			DataTable rows = cells.Tables[0].Clone();
			foreach (DataRow cell in cells.Tables[0].Rows)
				if (Str(cell["cItemCode"]) == itemCode1 && (string.IsNullOrEmpty(targetCode) || Str(cell["cTargetCode"]) == targetCode))
					rows.ImportRow(cell);
			result.Tables.Add(rows);
			return result;
		}

		/// <summary>
		/// 前期数：表中前期指标(2 开头)的单元格，用规则给出的前期查询(053 ProduceSql)到前期账套库取数
		/// </summary>
		public void BudgetForepartQuery(string versionCode, string formCode, string organCode, SELSARO.U8.Budget.BO.MakingData.BudgetDataCell ds, object Release, string strDbName)
		{
			// The database name is spliced into the SQL text, so only letters, digits and
			// underscores are accepted.
			if (!System.Text.RegularExpressions.Regex.IsMatch(strDbName ?? "", @"^[A-Za-z0-9_]+$"))
				throw new ArgumentException("账套库名不对: " + strDbName);
			// The parameters are copied into T-SQL variables, and the form's query rows go into
			// the temp table #BG_QueryForm. The query that ProduceSql builds for the prior-period
			// database then reads from it, and the batch drops the table at the end.
			string sql = "declare @formCode nvarchar(60); set @formCode=@p0; declare @versionCode nvarchar(60); set @versionCode=@p1;"
				+ " declare @organCode nvarchar(60); set @organCode=@p2;\r\n"
				+ "select iRowPos, iColPos, cFormCode, cItemCode, iPeriod, cTargetCode, '' as cColumnCode, cCaliberKey1, cCaliberCode1, cCaliberKey2, cCaliberCode2,"
				+ " cCaliberKey3, cCaliberCode3, '' as cForeignCurrency into #BG_QueryForm from BG_MKV_QueryForm where cFormCode=@formCode;\r\n"
				+ new SELSARO.U8.Budget.Common.ProduceSql().ForepartQuery(strDbName, "#BG_QueryForm") + ";\r\ndrop table #BG_QueryForm";
			DataTable values = Query(sql, formCode, versionCode, organCode ?? "");
			// Each result is written into every cell of ds with the same row and column position.
			// Cells with no result keep their old fPeriod.
			foreach (DataRow value in values.Rows)
				foreach (DataRow cell in ds.Tables[0].Select("iRowPos=" + Convert.ToInt32(value["iRowPos"]) + " and iColPos=" + Convert.ToInt32(value["iColPos"])))
					cell["fPeriod"] = Str(value["fPeriod"]);
		}

		/// <summary>
		/// 删去预算表的预算数据与编制状态
		/// </summary>
		public void DelBudgetDataByForm(string formCode)
		{
			InTransaction(delegate
			{
				foreach (string table in new string[] { "BG_FormBGDatas", "BG_FormBGTextDatas", "BG_State" })
					Execute("delete from " + table + " where cFormCode=@p0", formCode);
			});
		}

		public void SaveBudgetData(SELSARO.U8.Budget.BO.MakingData.BudgetData budgetProgress, SELSARO.U8.Budget.BO.MakingData.BudgetDataText budgetProgressText)
		{
			InTransaction(delegate
			{
				SaveRows("BG_FormBGDatas", budgetProgress.BG_FormBGDatas, null, null);
				if (budgetProgressText != null)
					SaveRows("BG_FormBGTextDatas", budgetProgressText.BG_FormBGDatas, null, null);
			});
		}

		/// <summary>
		/// 记下预算表在机构的编制人(没有编制状态时建为编制中)
		/// </summary>
		public void SetFormOrganizer(string versionCode, string formCode, string organCode, int formType, string organizer)
		{
			if (Execute("update BG_State set cOrganizer=@p3 where cVersionCode=@p0 and cFormCode=@p1 and cOrganCode=@p2", versionCode, formCode, organCode, organizer ?? "") == 0)
				Execute("insert into BG_State (cVersionCode, cFormCode, cOrganCode, iState, cOrganizer, iFormType) values (@p0, @p1, @p2, @p3, @p4, @p5)",
					versionCode, formCode, organCode, (int)BGEnum.FormStatusEnum.Edit, organizer ?? "", formType);
		}

		/// <summary>
		/// 各行(版本、项目、指标、口径)填入已存预算数的十二期合计
		/// </summary>
		public void FillPeriodValues(DataTable data)
		{
			// Builds sum(fPeriod1) as fPeriod1 through sum(fPeriod12) as fPeriod12 for the select
			// list.
			string[] sums = new string[12];
			for (int i = 1; i <= 12; i++)
				sums[i - 1] = "sum(fPeriod" + i + ") as fPeriod" + i;
			string sql = "select " + string.Join(",", sums) + " from BG_FormBGDatas where cVersionCode=@p0 and cItemCode=@p1 and cTargetCode=@p2"
				+ " and isnull(cCaliberKey1,'')=@p3 and isnull(cCaliberCode1,'')=@p4 and isnull(cCaliberKey2,'')=@p5 and isnull(cCaliberCode2,'')=@p6"
				+ " and isnull(cCaliberKey3,'')=@p7 and isnull(cCaliberCode3,'')=@p8";
			foreach (DataRow row in data.Rows)
			{
				DataTable values = Query(sql, row["cVersionCode"], row["cItemCode"], row["cTargetCode"], Str(row["cCaliberKey1"]), Str(row["cCaliberCode1"]),
					Str(row["cCaliberKey2"]), Str(row["cCaliberCode2"]), Str(row["cCaliberKey3"]), Str(row["cCaliberCode3"]));
				// An aggregate with no group by always returns one row, so Rows[0] exists. When no
				// stored row matches, every sum is NULL and the columns get DBNull.
				for (int i = 1; i <= 12; i++)
					row["fPeriod" + i] = values.Rows[0]["fPeriod" + i];
			}
		}

		/// <summary>
		/// 预算表在机构的附件
		/// </summary>
		public SELSARO.U8.Budget.BO.MakingData.AccessoriesData GetAccessoriesData(string formCode, string organCode)
		{
			SELSARO.U8.Budget.BO.MakingData.AccessoriesData data = new SELSARO.U8.Budget.BO.MakingData.AccessoriesData();
			FillInto(data.Tables[SELSARO.U8.Budget.BO.MakingData.AccessoriesData.TableName], "select * from BG_Accessories where cFormCode=@p0 and cOrganCode=@p1 order by cFileName", formCode, organCode);
			return data;
		}

		public void SaveAccessoriesData(SELSARO.U8.Budget.BO.MakingData.AccessoriesData data)
		{
			InTransaction(delegate
			{
				// Each attachment replaces any stored one with the same form, organ and file name.
				foreach (DataRow row in data.Tables[SELSARO.U8.Budget.BO.MakingData.AccessoriesData.TableName].Rows)
				{
					Execute("delete from BG_Accessories where cFormCode=@p0 and cOrganCode=@p1 and cFileName=@p2", row["cFormCode"], row["cOrganCode"], row["cFileName"]);
					Insert("BG_Accessories", row);
				}
			});
		}

		public void DeleteAccessoriesData(SELSARO.U8.Budget.BO.MakingData.AccessoriesData data)
		{
			InTransaction(delegate
			{
				foreach (DataRow row in data.Tables[SELSARO.U8.Budget.BO.MakingData.AccessoriesData.TableName].Rows)
					Execute("delete from BG_Accessories where cFormCode=@p0 and cOrganCode=@p1 and cFileName=@p2", row["cFormCode"], row["cOrganCode"], row["cFileName"]);
			});
		}

		/// <summary>
		/// 表头信息：编制人、提交人、审核人；没有编制状态时为 null
		/// </summary>
		public Array GetFormHeadInfo(string versionCode, string formCode, string organCode)
		{
			DataTable table = Query("select cOrganizer, cSubmit, cAuditor from BG_State where cVersionCode=@p0 and cFormCode=@p1 and cOrganCode=@p2", versionCode, formCode, organCode);
			if (table.Rows.Count == 0)
				return null;
			// The order is organizer, submitter, auditor. Only the first matching state row is
			// used.
			return new string[] { Str(table.Rows[0][0]), Str(table.Rows[0][1]), Str(table.Rows[0][2]) };
		}

		/// <summary>
		/// 动态行预算表重新编制：删去该版本、机构的动态行数据
		/// </summary>
		public void ResetDynamicRowMaking(string versionCode, string formCode, string organCode)
		{
			InTransaction(delegate
			{
				// Data rows hold the organ code in cCaliberCode1, which the FormulaState join also
				// relies on. Only rows flagged bDynamic=1 are removed.
				Execute("delete from BG_FormBGDatas where cVersionCode=@p0 and cFormCode=@p1 and cCaliberCode1=@p2 and bDynamic=1", versionCode, formCode, organCode);
				Execute("delete from BG_FormBGTextDatas where cVersionCode=@p0 and cFormCode=@p1 and cCaliberCode1=@p2 and bDynamic=1", versionCode, formCode, organCode);
			});
		}

		/// <summary>
		/// 操作员编制到某状态(iState)的各机构，逗号分隔
		/// </summary>
		public string GetAllOrgan(string versionCode, string userId, int state)
		{
			ArrayList organs = Column(Query("select distinct cOrganCode from BG_State where cVersionCode=@p0 and cOrganizer=@p1 and iState=@p2 order by cOrganCode", versionCode, userId, state));
			// Returns an empty string when the operator has no organs in that state.
			return string.Join(",", (string[])organs.ToArray(typeof(string)));
		}

		/// <summary>
		/// 操作员可编制(或审核)的机构；all 为真时是全部机构(管理员)
		/// </summary>
		public DataSet GetAllOrgan(bool isFormAudit, out bool all)
		{
			// A null LoginInfo counts as not admin and queries with an empty user ID.
			all = LoginInfo != null && LoginInfo.IsAdmin;
			DataSet ds = new DataSet();
			if (all)
				ds.Tables.Add(Query("select cOrganCode, cOrganName from BG_Organ order by cOrganCode"));
			else
				ds.Tables.Add(Query("select cOrganCode, cOrganName from BG_Organ where cOrganCode in (select cDeptCode from BG_UserAuth where cUserID=@p0 and substring(cAuth,@p1,1)='1') order by cOrganCode",
					LoginInfo == null ? "" : LoginInfo.UserID, isFormAudit ? 6 : 2));
			return ds;
		}
	}
}

// Part of the budget data-access layer (see AccessBase.cs): a form's cells for the static query and
// making screens, and the data behind them. The cells (row, column, item, target, period, calibers) are
// the database's form view BG_MKV_QueryForm that the rules' own fore-period SQL reads (053 ProduceSql);
// the figures are BG_FormBGDatas (budget), BG_FormBGTextDatas (text), BG_FormFactDatas (execution),
// where the organ is the first caliber.
using System;
using System.Data;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.BO.MakingData;

namespace SELSARO.U8.Budget.Access
{
	public class StaticFormQueryAccess : AccessBase
	{
		private const string CellColumns = "cFormCode, cItemCode, cTargetCode, isnull(cCaliberKey1,'') as cCaliberKey1, isnull(cCaliberCode1,'') as cCaliberCode1,"
			+ " isnull(cCaliberKey2,'') as cCaliberKey2, isnull(cCaliberCode2,'') as cCaliberCode2, isnull(cCaliberKey3,'') as cCaliberKey3,"
			+ " isnull(cCaliberCode3,'') as cCaliberCode3, iColPos, iRowPos, isnull(iPeriodType,0) as iPeriodType, isnull(iPeriod,0) as iPeriod";

		/// <summary>
		/// 表里出现的项目、指标组的数据(下级项目也取，汇总要用)
		/// </summary>
		private const string OfForm = " exists (select 1 from BG_MKV_QueryForm q where q.cFormCode=@p0 and d.cItemCode like q.cItemCode + '%'"
			+ " and right(d.cTargetCode,3)=right(q.cTargetCode,3))";

		private const string OfOrgan = " and (@p1='' or isnull(d.cCaliberCode1,'') like @p1 + '%')";

		public StaticFormQueryAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}

		/// <summary>
		/// 逐行按列名抄入(类型由目标列转换)，目标没有的列不要
		/// </summary>
		internal static void CopyRows(DataTable source, DataTable target)
		{
			// Columns are matched by name, so source columns the target lacks are dropped. Null
			// cells are left at the new row's defaults. The assignment converts each value to the
			// target column's type.
			foreach (DataRow row in source.Rows)
			{
				DataRow copy = target.NewRow();
				foreach (DataColumn col in source.Columns)
					if (target.Columns.Contains(col.ColumnName) && !row.IsNull(col))
						copy[col.ColumnName] = row[col];
				target.Rows.Add(copy);
			}
			// After AcceptChanges the copied rows read as Unchanged rather than Added, as if they
			// had been filled from the database.
			target.AcceptChanges();
		}

		private BudgetData Data(string table, string where, params object[] values)
		{
			BudgetData data = new BudgetData();
			// Every result lands in BG_FormBGDatas of a BudgetData, whichever table was read.
			// Execution figures therefore take the budget layout and keep only the columns that
			// layout has.
			CopyRows(Query("select d.* from " + table + " d where" + where, values), data.BG_FormBGDatas);
			return data;
		}

		public BudgetData GetBudgetData(string formCode, string organCode, string versionCode)
		{
			// The parameters are @p0 form, @p1 organ (empty for all organs) and @p2 version.
			return Data("BG_FormBGDatas", OfForm + OfOrgan + " and d.cVersionCode=@p2", formCode, organCode ?? "", versionCode);
		}

		public BudgetData GetExecBudgetData(string formCode, string organCode, string VersionCode)
		{
			// Execution rows are read with no version filter.
			return Data("BG_FormFactDatas", OfForm + OfOrgan, formCode, organCode ?? "");
		}

		public BudgetDataText GetBudgetTextData(string formCode, string organCode, string VersionCode)
		{
			BudgetDataText data = new BudgetDataText();
			// The text figures go into a BudgetDataText, whose table is also named BG_FormBGDatas,
			// so they are copied here directly instead of through Data.
			CopyRows(Query("select d.* from BG_FormBGTextDatas d where" + OfForm + OfOrgan + " and d.cVersionCode=@p2", formCode, organCode ?? "", VersionCode),
				data.BG_FormBGDatas);
			return data;
		}

		/// <summary>
		/// 表的单元格(分析表的结构，口径不代入机构)
		/// </summary>
		public BudgetDataCell GetAnalyStructure(string formCode)
		{
			BudgetDataCell cells = new BudgetDataCell();
			// Ordering by row and then by column gives the cells in reading order, starting at the
			// top-left.
			CopyRows(Query("select " + CellColumns + " from BG_MKV_QueryForm where cFormCode=@p0 order by iRowPos, iColPos", formCode), cells.Tables[0]);
			return cells;
		}

		/// <summary>
		/// 机构的表单元格：不分机构的单元格(口径一为空)记作该机构的
		/// </summary>
		public BudgetDataCell GetStructure(string formCode, string organCode)
		{
			BudgetDataCell cells = GetAnalyStructure(formCode);
			// Only cells whose first caliber is empty take the organ; cells already bound to an
			// organ keep theirs. With a null or empty organCode the structure comes back exactly
			// as GetAnalyStructure built it.
			if (!string.IsNullOrEmpty(organCode))
			{
				foreach (DataRow row in cells.Tables[0].Rows)
				{
					if (Str(row["cCaliberCode1"]) == "")
					{
						row["cCaliberKey1"] = "Organ";
						row["cCaliberCode1"] = organCode;
					}
				}
				// AcceptChanges keeps the filled-in organ from showing as an edit of the loaded
				// rows.
				cells.AcceptChanges();
			}
			return cells;
		}

		public BudgetDataCell GetExecStructure(string formCode, string organCode)
		{
			// Execution uses the same cells, with the same organ filling, as budget.
			return GetStructure(formCode, organCode);
		}

		/// <summary>
		/// 单元格取所在期的数：数据表中版本(为 null 时不分版本)、项目、指标、口径都相同的行
		/// </summary>
		internal BudgetDataCell CellValues(string dataTable, string versionCode, string formCode, string organCode, int period)
		{
			// One query runs per cell, matching item, target and all three calibers exactly, with
			// nulls compared as ''. A form of 40 cells therefore costs 40 round trips.
			BudgetDataCell cells = GetStructure(formCode, organCode);
			string sql = "select * from " + dataTable + " where cItemCode=@p0 and cTargetCode=@p1 and isnull(cCaliberKey1,'')=@p2 and isnull(cCaliberCode1,'')=@p3"
				+ " and isnull(cCaliberKey2,'')=@p4 and isnull(cCaliberCode2,'')=@p5 and isnull(cCaliberKey3,'')=@p6 and isnull(cCaliberCode3,'')=@p7"
				+ (versionCode == null ? "" : " and cVersionCode=@p8");
			foreach (DataRow cell in cells.Tables[0].Rows)
			{
				// When versionCode is null, @p8 is bound to "" but the SQL has no @p8, so rows of
				// every version match and the first row returned is used.
				DataTable found = Query(sql, cell["cItemCode"], cell["cTargetCode"], cell["cCaliberKey1"], cell["cCaliberCode1"], cell["cCaliberKey2"],
					cell["cCaliberCode2"], cell["cCaliberKey3"], cell["cCaliberCode3"], versionCode ?? "");
				// A period above 0 overrides each cell's own iPeriod. Period 0 with a cell iPeriod
				// of 3 reads fPeriod3. Period 13, or a cell period of 0, falls outside 1..12 and
				// leaves fPeriod unset.
				int p = period > 0 ? period : Convert.ToInt32(cell["iPeriod"]);
				if (found.Rows.Count > 0 && p >= 1 && p <= 12)
					cell["fPeriod"] = Str(found.Rows[0]["fPeriod" + p]);
			}
			// fPeriod is not in CellColumns, so it has to come from the cell table's own schema
			// and stays empty where no figure was found.
			cells.AcceptChanges();
			return cells;
		}
	}
}

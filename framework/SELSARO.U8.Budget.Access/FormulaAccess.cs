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
	/// Built from a connection string alone, with no login or transaction. Covers item formulas in
	/// BG_Formula, item relations in Bg_ItemRelation, and the default balance calculation over
	/// budget data.
	/// </summary>
	public class FormulaAccess : AccessBase
	{
		public FormulaAccess(string connectionString)
			: base(connectionString)
		{
		}
	
		public string ShareString { get; set; }

		public SELSARO.U8.Budget.Common.Data.FormulaData GetFormulaDataByProjectID(string ItemId)
		{
			return ToDataSet<SELSARO.U8.Budget.Common.Data.FormulaData>(Find("cItemCode", ItemId));
		}

		/// <summary>
		/// 参考了该项目的项目关系
		/// </summary>
		public DataSet GetProjectRelationDataByRelationProjectID(string ItemId)
		{
			return ToDataSet<DataSet>(Query("select * from Bg_ItemRelation where cRelationItem=@p0 order by iOrder", ItemId));
		}

		/// <summary>
		/// 默认指标公式：项目在版本中的各余额指标族(指标编码第三位 1 期初、2 本期发生、3 累计发生、4 期末)按期间互推，
		/// 期初为上期期末，期末为期初加本期发生(没有本期发生指标时本期发生为期末减期初)，累计为本期发生之和；
		/// 只写进 alcode 中的指标(项目在预算表上的指标)，每组口径一行
		/// </summary>
		public bool CalcDefaultFormula(System.Collections.ArrayList alcode, ref  SELSARO.U8.Budget.Common.Data.BudgetData data, string sItemCode, string sVersionCode)
		{
			DataTable table = data.Tables[0];
			Hashtable families = new Hashtable();
			// A target code becomes a family key by replacing its third character with "?": for
			// example "AB3XY" becomes "AB?XY". Codes shorter than four characters are skipped.
			foreach (string target in alcode)
			{
				if (target.Length >= 4)
					families[target.Substring(0, 2) + "?" + target.Substring(3)] = true;
			}
			// Each family is calculated once, however many of its codes are in alcode.
			foreach (string family in families.Keys)
			{
				Hashtable calibers = new Hashtable();
				foreach (DataRow row in table.Rows)
				{
					string target = Str(row["cTargetCode"]);
					// Rows of other items or versions, deleted rows and rows from other families
					// are skipped. Rows with the same caliber overwrite each other, so the last
					// one stays as that caliber's sample.
					if (row.RowState != DataRowState.Deleted && Str(row["cItemCode"]) == sItemCode && Str(row["cVersionCode"]) == sVersionCode
						&& target.Length >= 4 && target.Substring(0, 2) + "?" + target.Substring(3) == family)
						calibers[CaliberOf(row)] = row;
				}
				foreach (DataRow sample in calibers.Values)
					CalcFamily(table, sample, family, alcode);
			}
			return true;
		}

		private static string CaliberOf(DataRow row)
		{
			// Joins the three caliber key and code pairs, each value followed by an apostrophe, so
			// keys K1..K3 with codes C1..C3 give "K1'C1'K2'C2'K3'C3'"; rows match only if all six
			// values match.
			string key = "";
			for (int i = 1; i <= 3; i++)
				key += Str(row["cCaliberKey" + i]) + "'" + Str(row["cCaliberCode" + i]) + "'";
			return key;
		}

		/// <summary>
		/// 一个指标族在 sample 这组口径上的四个指标按期间互推
		/// </summary>
		private static void CalcFamily(DataTable table, DataRow sample, string family, ArrayList alcode)
		{
			// Index 0 is not used, so rows[d] holds the row whose target has digit d in the
			// family's "?" position.
			DataRow[] rows = new DataRow[5];
			for (int d = 1; d <= 4; d++)
			{
				string target = family.Replace("?", d.ToString());
				foreach (DataRow row in table.Rows)
				{
					if (row.RowState != DataRowState.Deleted && Str(row["cTargetCode"]) == target && Str(row["cItemCode"]) == Str(sample["cItemCode"])
						&& Str(row["cVersionCode"]) == Str(sample["cVersionCode"]) && CaliberOf(row) == CaliberOf(sample))
						rows[d] = row;
				}
				// A member that has no row yet is added only if its code is in alcode. It copies
				// the sample's columns, takes the new target code and starts all twelve periods at
				// 0.
				if (rows[d] == null && alcode.Contains(target))
				{
					rows[d] = table.NewRow();
					rows[d].ItemArray = sample.ItemArray;
					rows[d]["cTargetCode"] = target;
					for (int p = 1; p <= 12; p++)
						rows[d]["fPeriod" + p] = 0m;
					table.Rows.Add(rows[d]);
				}
			}
			// If the "2" code is in alcode, the period change is read from that row and the
			// closing value is derived from it; otherwise the change is worked out as closing
			// minus opening.
			bool hasChange = alcode.Contains(family.Replace("?", "2"));
			decimal cumulative = 0;
			for (int p = 1; p <= 12; p++)
			{
				// From period 2 on, opening is the closing of the period before. Example: period 1
				// has opening 100 and change 20, so closing is 120; period 2 then opens at 120,
				// and with change 5 it closes at 125 and cumulative is 25.
				decimal opening = p > 1 && rows[4] != null ? Value(rows[4], p - 1) : Value(rows[1], p);
				if (rows[1] != null && rows[4] != null && p > 1)
					rows[1]["fPeriod" + p] = opening;
				decimal change = hasChange ? Value(rows[2], p) : Value(rows[4], p) - opening;
				if (rows[2] != null && !hasChange)
					rows[2]["fPeriod" + p] = change;
				if (rows[4] != null && hasChange)
					rows[4]["fPeriod" + p] = opening + change;
				// Cumulative starts at 0 in period 1 and adds each period's change, whether that
				// change was read or derived.
				cumulative += change;
				if (rows[3] != null)
					rows[3]["fPeriod" + p] = cumulative;
			}
		}

		private static decimal Value(DataRow row, int period)
		{
			// A missing row or a null period counts as 0, so a member with no row still takes part
			// in the sums.
			return row == null || row.IsNull("fPeriod" + period) ? 0m : Convert.ToDecimal(row["fPeriod" + period]);
		}

		/// <summary>
		/// 删除这些项目(ProjectData 的各行)的公式
		/// </summary>
		public bool DeleteFormulaDataByProjectData(SELSARO.U8.Budget.Common.Data.ProjectData data)
		{
			ArrayList codes = new ArrayList();
			// The cItemCode of every row is collected, so all their formulas are removed in one
			// Remove call.
			foreach (DataRow row in data.Rows)
				codes.Add(row["cItemCode"]);
			Remove("cItemCode", codes.ToArray());
			return true;
		}

		public bool DeleteFormulaDataByProjectIDAndFlag(string ProjectID, bool bFlag)
		{
			Remove("cItemCode", ProjectID, "bTypeFlag", bFlag);
			return true;
		}

		/// <summary>
		/// 是否有取数公式按预算机构(EntityUnit)口径
		/// </summary>
		public bool IsOrganUsedByFormula()
		{
			// One parameter fills all three caliber key columns, so a formula matches if any of
			// its three calibers is "EntityUnit".
			return Exists("select count(*) from BG_Formula where cCaliberKey1=@p0 or cCaliberKey2=@p0 or cCaliberKey3=@p0", "EntityUnit");
		}

		public bool UpdateFormulaData(SELSARO.U8.Budget.Common.Data.FormulaData data, SELSARO.U8.Budget.Common.Data.ProjectRelationData pdata)
		{
			// The formulas are saved first and the relations into Bg_ItemRelation second; this
			// method opens no transaction of its own.
			Save(data);
			SaveInto("Bg_ItemRelation", pdata);
			return true;
		}

		public bool UpdateFormulaData(SELSARO.U8.Budget.Common.Data.FormulaData data)
		{
			Save(data);
			return true;
		}

		/// <summary>
		/// 这些项目(调用者拼好的 'A','B' 列表)的公式
		/// </summary>
		public SELSARO.U8.Budget.Common.Data.FormulaData GetBgFormulaDataByItemList(string itemList)
		{
			// SqlList turns the caller's quoted list into values for the cItemCode lookup.
			return ToDataSet<SELSARO.U8.Budget.Common.Data.FormulaData>(Find("cItemCode", SqlList(itemList)));
		}

		/// <summary>
		/// 项目关系(Bg_ItemRelation)
		/// </summary>
		public SELSARO.U8.Budget.Common.Data.ProjectRelationData GetProjectRelationData()
		{
			return ToDataSet<SELSARO.U8.Budget.Common.Data.ProjectRelationData>(Query("select * from Bg_ItemRelation order by iOrder"));
		}

		public SELSARO.U8.Budget.Common.Data.ProjectRelationData GetProjectRelationDataBySourceProjectID(string sourceproject)
		{
			return ToDataSet<SELSARO.U8.Budget.Common.Data.ProjectRelationData>(Query("select * from Bg_ItemRelation where cSourceItem=@p0 order by iOrder", sourceproject));
		}

		/// <summary>
		/// 这些项目(调用者拼好的 'A','B' 列表)的公式中的项目与指标
		/// </summary>
		public System.Data.DataTable GetBgFormulaItemAndTargetByItemList(string itemList)
		{
			ArrayList values = new ArrayList();
			// InList fills values while the SQL string is being built; that argument is evaluated
			// before values.ToArray(), so the parameters are ready when the query runs.
			return Query("select distinct cItemCode, cTargetCode from BG_Formula where cItemCode in " + InList(SqlList(itemList), values), values.ToArray());
		}
	}
}

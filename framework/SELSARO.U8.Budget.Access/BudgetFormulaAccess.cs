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
	/// Budget formulas are stored per item code and target code. Through ICaliberArchiveUsed, this
	/// class also reports whether a caliber archive or its members are referenced by any formula.
	/// </summary>
	public class BudgetFormulaAccess : AccessBase, ICaliberArchiveUsed
	{
		public BudgetFormulaAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public SELSARO.U8.Budget.BO.BudgetFormulaCollection GetBudgetFormulas()
		{
			return ToCollection<SELSARO.U8.Budget.BO.BudgetFormulaCollection>(Find());
		}

		public SELSARO.U8.Budget.BO.BudgetFormulaCollection GetBudgetFormulasByItemCode(string itemCode)
		{
			return ToCollection<SELSARO.U8.Budget.BO.BudgetFormulaCollection>(Find("cItemCode", itemCode));
		}

		/// <summary>
		/// Runs the same unfiltered Find as GetBudgetFormulas, so both return every formula row.
		/// </summary>
		public SELSARO.U8.Budget.BO.BudgetFormulaCollection GetOnlyBudgetFormulas()
		{
			return ToCollection<SELSARO.U8.Budget.BO.BudgetFormulaCollection>(Find());
		}

		/// <summary>
		/// 预算表是填报表的项目指标组上有预算公式时为提示，否则为空
		/// </summary>
		public string IsHaveBudgetFormula(string formCode)
		{
			// A formula matches an input point of the form when the last three characters of its
			// target code equal cTargetGroup. For example, target "001002" matches group "002".
			// With top 1 and order by cItemCode, the lowest matching item code is chosen.
			object item = Scalar("select top 1 f.cItemCode from BG_BudgetFormula f inner join BG_FormItemTargetGroup g on f.cItemCode=g.cItemCode and right(f.cTargetCode, 3)=g.cTargetGroup"
				+ " where g.cFormCode=@p0 and g.bInput=1 order by f.cItemCode", formCode);
			// An empty string means nothing blocks deletion. Otherwise the message names the form
			// and the first matching item.
			return item == null || item == DBNull.Value ? "" : "预算表[" + formCode + "]上的项目[" + item + "]有预算公式，不能删除";
		}

		public System.Data.DataTable GetDataBySql(string sql)
		{
			return Query(sql);
		}

		public void DeleteByItemCode(string itemCode)
		{
			Remove("cItemCode", itemCode);
		}

		public void Update(string itemCode, SELSARO.U8.Budget.BO.BudgetFormulaCollection objs)
		{
			// Save is scoped by the item-code filter, so only that item's formulas are written.
			Save(objs, "cItemCode", itemCode);
		}

		public bool IsArchiveUsed(string key, string name)
		{
			// Passing null member codes checks the archive as a whole; IsArchiveItemsUsed passes
			// the member codes instead.
			return CaliberUsed("BG_BudgetFormula", "档案[" + name + "]已被预算公式使用", key, null);
		}

		public bool IsArchiveItemsUsed(string key, ArrayList itemCodes)
		{
			return CaliberUsed("BG_BudgetFormula", "档案[" + key + "]的成员已被预算公式使用", key, itemCodes);
		}

		/// <summary>
		/// 项目、指标的预算公式，没有时为 null
		/// </summary>
		public BudgetFormula GetBudgetFormulaByItemTargetCode(string itemCode, string targetCode)
		{
			// Requires an exact match on both codes, unlike IsHaveBudgetFormula, which matches
			// target groups by the last three characters.
			return ToEntity<BudgetFormula>(Query("select * from BG_BudgetFormula where cItemCode=@p0 and cTargetCode=@p1", itemCode, targetCode));
		}
	}
}

// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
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

		public SELSARO.U8.Budget.BO.BudgetFormulaCollection GetOnlyBudgetFormulas()
		{
			return ToCollection<SELSARO.U8.Budget.BO.BudgetFormulaCollection>(Find());
		}

		public string IsHaveBudgetFormula(string formCode)
		{
			return Str(First(Find("cFormCode", formCode)));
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
			Save(objs, "cItemCode", itemCode);
		}

		public bool IsArchiveUsed(string key, string name)
		{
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
			return ToEntity<BudgetFormula>(Query("select * from BG_BudgetFormula where cItemCode=@p0 and cTargetCode=@p1", itemCode, targetCode));
		}
	}
}

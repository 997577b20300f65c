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
	/// Project formula access, keyed by formula name cName.
	/// </summary>
	public class ItemformulaAccess : AccessBase
	{
		public ItemformulaAccess(LoginData login)
			: base(login)
		{
		}

		public ItemformulaAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public bool Contains(string name)
		{
			return Count("cName", name) > 0;
		}

		public SELSARO.U8.Budget.BO.Itemformula GetItemformula(string name)
		{
			return ToEntity<SELSARO.U8.Budget.BO.Itemformula>(Find("cName", name));
		}

		public SELSARO.U8.Budget.BO.ItemformulaCollection GetItemformulas()
		{
			return ToCollection<SELSARO.U8.Budget.BO.ItemformulaCollection>(Find());
		}

		/// <summary>
		/// 取数指标(BG_ItemFormulaTarget)中有这些项目指标的项目公式
		/// </summary>
		public SELSARO.U8.Budget.BO.ItemformulaCollection GetItemformulasByItemTarget(SELSARO.U8.Budget.BO.ItemTargetCollection items)
		{
			// Each project and indicator pair becomes one key, joined by a single quote. For
			// project A01 and indicator T1 the key is A01'T1. In SQL, '''' is a one-quote string,
			// so cItemCode + '''' + cTargetCode builds the same text for each row of
			// BG_ItemFormulaTarget.
			ArrayList keys = new ArrayList();
			foreach (ItemTarget item in items)
				keys.Add(item.ItemCode + "'" + item.TargetCode);
			ArrayList values = new ArrayList();
			// The in-list from InList appends its parameters to values, which starts empty, so the
			// list alone fills the parameters. Formulas match through cID = cFormulaID.
			return ToCollection<SELSARO.U8.Budget.BO.ItemformulaCollection>(Query("select * from BG_ItemFormula where cID in"
				+ " (select cFormulaID from BG_ItemFormulaTarget where cItemCode + '''' + cTargetCode in " + InList(keys, values) + ")", values.ToArray()));
		}

		public void Delete(string name)
		{
			Remove("cName", name);
		}

		public void Update(SELSARO.U8.Budget.BO.ItemformulaCollection objs)
		{
			Save(objs);
		}
	}
}

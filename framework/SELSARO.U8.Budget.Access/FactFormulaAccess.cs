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
	/// Fact formulas per item code. Through ICaliberArchiveUsed it also reports whether an archive,
	/// or some of its members, is used by fact formulas.
	/// </summary>
	public class FactFormulaAccess : AccessBase, ICaliberArchiveUsed
	{
		public FactFormulaAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public SELSARO.U8.Budget.BO.FactFormulaCollection GetFactFormulas()
		{
			return ToCollection<SELSARO.U8.Budget.BO.FactFormulaCollection>(Find());
		}

		public SELSARO.U8.Budget.BO.FactFormulaCollection GetFactFormulasByItemCode(string itemCode)
		{
			return ToCollection<SELSARO.U8.Budget.BO.FactFormulaCollection>(Find("cItemCode", itemCode));
		}

		public void DeleteByItemCode(string itemCode)
		{
			Remove("cItemCode", itemCode);
		}

		public void Update(string itemCode, SELSARO.U8.Budget.BO.FactFormulaCollection objs)
		{
			// Save gets the cItemCode column and value along with the collection.
			Save(objs, "cItemCode", itemCode);
		}

		public bool IsArchiveUsed(string key, string name)
		{
			// Passing null item codes makes CaliberUsed check the whole archive rather than chosen
			// members.
			return CaliberUsed("BG_FactFormula", "档案[" + name + "]已被执行数公式使用", key, null);
		}

		public bool IsArchiveItemsUsed(string key, ArrayList itemCodes)
		{
			// The item codes narrow the check to those members. The message names the key, because
			// no archive name is given here.
			return CaliberUsed("BG_FactFormula", "档案[" + key + "]的成员已被执行数公式使用", key, itemCodes);
		}
	}
}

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
	/// Access to the indicator rows that each project formula draws on.
	/// </summary>
	public class ItemformulatargetAccess : AccessBase
	{
		public ItemformulatargetAccess(LoginData login)
			: base(login)
		{
		}

		public ItemformulatargetAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}

		/// <summary>
		/// 项目公式(按名称)的取数指标
		/// </summary>
		public ItemformulatargetCollection GetItemformulatargetsByName(string formulaName)
		{
			// Formula rows are linked through cFormulaID = cID, and only the target columns come
			// back through select t.*.
			return ToCollection<ItemformulatargetCollection>(Query("select t.* from BG_ItemFormulaTarget t inner join BG_ItemFormula f on t.cFormulaID=f.cID where f.cName=@p0", formulaName));
		}
	}
}

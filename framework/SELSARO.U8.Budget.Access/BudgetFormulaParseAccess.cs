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
	/// Only writes parsed budget formulas as one collection; this class offers no read or delete
	/// methods.
	/// </summary>
	public class BudgetFormulaParseAccess : AccessBase
	{
		public BudgetFormulaParseAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public void Update(SELSARO.U8.Budget.BO.BudgetFormulaParseCollection BudgetFormulaParses)
		{
			// Save in AccessBase decides how rows of the collection are matched and replaced.
			Save(BudgetFormulaParses);
		}
	}
}

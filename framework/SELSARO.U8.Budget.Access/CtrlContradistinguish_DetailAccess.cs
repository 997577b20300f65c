// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class CtrlContradistinguish_DetailAccess : AccessBase
	{
		public CtrlContradistinguish_DetailAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		/// <summary>
		/// Returns the detail rows whose cID equals the given ID, built into a collection by
		/// ToCollection from the Find result.
		/// </summary>
		public SELSARO.U8.Budget.BO.CtrlContradistinguish_DetailCollection GetCtrlContradistinguish_Details(string ID)
		{
			return ToCollection<SELSARO.U8.Budget.BO.CtrlContradistinguish_DetailCollection>(Find("cID", ID));
		}

		/// <summary>
		/// Removes rows by cID, the same column GetCtrlContradistinguish_Details filters on.
		/// </summary>
		public void Delete(string ID)
		{
			Remove("cID", ID);
		}

		/// <summary>
		/// Writes the whole collection back through the base class's Save.
		/// </summary>
		public void Update(SELSARO.U8.Budget.BO.CtrlContradistinguish_DetailCollection CtrlContradistinguish_DetailCollection)
		{
			Save(CtrlContradistinguish_DetailCollection);
		}
	}
}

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
	/// Stores a form's formulas by id, with lookups, deletes and bulk saves by id or form code.
	/// </summary>
	public class FormformulaAccess : AccessBase
	{
		public FormformulaAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public bool Contains(string id)
		{
			return Count("cId", id) > 0;
		}

		public SELSARO.U8.Budget.BO.Formformula GetFormformula(string id)
		{
			return ToEntity<SELSARO.U8.Budget.BO.Formformula>(Find("cId", id));
		}

		public SELSARO.U8.Budget.BO.FormformulaCollection GetFormformulas()
		{
			return ToCollection<SELSARO.U8.Budget.BO.FormformulaCollection>(Find());
		}

		public SELSARO.U8.Budget.BO.FormformulaCollection GetFormformulasByForm(string cFormCode)
		{
			return ToCollection<SELSARO.U8.Budget.BO.FormformulaCollection>(Find("cFormCode", cFormCode));
		}

		public void Delete(string id)
		{
			Remove("cId", id);
		}

		/// <summary>
		/// Removes all formula rows that carry the form code, not just one.
		/// </summary>
		public void DeleteByFormCode(string formCode)
		{
			Remove("cFormCode", formCode);
		}

		public void Update(SELSARO.U8.Budget.BO.FormformulaCollection mobjs)
		{
			Save(mobjs);
		}
	}
}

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
	/// Links analysis forms (cFormCode) to organs (cOrganName); every lookup, delete and save here
	/// is keyed by the form code.
	/// </summary>
	public class AnalyOrganAccess : AccessBase
	{
		public AnalyOrganAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public bool HasAuth(string formCode, string OrganName)
		{
			// True once at least one row pairs this form with this organ name; an organ with no
			// such row has no access to the form.
			return Count("cFormCode", formCode, "cOrganName", OrganName) > 0;
		}

		public SELSARO.U8.Budget.BO.OrganCollection GetOrgansByFormCode(string formCode)
		{
			return ToCollection<SELSARO.U8.Budget.BO.OrganCollection>(Find("cFormCode", formCode));
		}

		public System.Collections.ArrayList GetFormOrganNames()
		{
			return Column(Find());
		}

		public void DeleteOrgan(string formCode)
		{
			Remove("cFormCode", formCode);
		}

		public void Update(SELSARO.U8.Budget.BO.FormOrganCollection objs, string keyCode)
		{
			// keyCode is passed with the column name cFormCode, so Save ties the saved rows to
			// that one form.
			Save(objs, "cFormCode", keyCode);
		}
	}
}

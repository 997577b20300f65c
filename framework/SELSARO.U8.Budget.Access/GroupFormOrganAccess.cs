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
	/// Read and save access for the links between forms and organs, using the table that the base
	/// class names.
	/// </summary>
	public class GroupFormOrganAccess : AccessBase
	{
		public GroupFormOrganAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public SELSARO.U8.Budget.BO.FormOrganCollection GetFormOrgans()
		{
			return ToCollection<SELSARO.U8.Budget.BO.FormOrganCollection>(Find());
		}

		public System.Collections.ArrayList GetOrgans(string formCode)
		{
			// TableName is spliced into the text and formCode goes as @p0. Column turns the
			// one-column result into a list of organ codes, one entry per row.
			return Column(Query("select cOrganCode from " + TableName + " where cFormCode=@p0", formCode));
		}

		public void Update(SELSARO.U8.Budget.BO.FormOrganCollection objFormOrgans)
		{
			Save(objFormOrgans);
		}

		public void UpdatePart(SELSARO.U8.Budget.BO.FormOrganCollection objFormOrgans)
		{
			Save(objFormOrgans);
		}
	}
}

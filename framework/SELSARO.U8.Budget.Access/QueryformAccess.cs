// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class QueryformAccess : AccessBase
	{
		public QueryformAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		/// <summary>
		/// True when the base class's Count finds at least one row whose cFormcode equals formcode.
		/// </summary>
		public bool Contains(string formcode)
		{
			return Count("cFormcode", formcode) > 0;
		}

		public SELSARO.U8.Budget.BO.CustomQueryFormContent GetQueryform(string formcode)
		{
			// Find selects rows by cFormcode, and ToEntity turns that result into a single
			// CustomQueryFormContent.
			return ToEntity<SELSARO.U8.Budget.BO.CustomQueryFormContent>(Find("cFormcode", formcode));
		}

		public void Delete(string formCode)
		{
			Remove("cFormCode", formCode);
		}

		public void Update(SELSARO.U8.Budget.BO.CustomQueryFormContent content)
		{
			// The whole content object goes to the base class's Save, with no key column given
			// here.
			Save(content);
		}
	}
}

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
	/// Reads and saves the hypothesis values of one budget form for a version and organ through the
	/// base class's Find, ToCollection and Save helpers; the class is built only with a transaction
	/// wrapper.
	/// </summary>
	public class MakingHypothesisAccess : AccessBase
	{
		public MakingHypothesisAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public SELSARO.U8.Budget.BO.MakingData.FormHypothesisValueCollection ReadHypothesisWhenSubmitAfter(string versionCode, string formCode, string organCode)
		{
			// The three column/value pairs filter by version, form and organ before the rows
			// become a FormHypothesisValueCollection.
			return ToCollection<SELSARO.U8.Budget.BO.MakingData.FormHypothesisValueCollection>(Find("cVersionCode", versionCode, "cFormCode", formCode, "cOrganCode", organCode));
		}

		public void SaveHypothesisWhenSubmit(SELSARO.U8.Budget.BO.MakingData.FormHypothesisValueCollection cols)
		{
			// The whole collection goes to the base Save in one call.
			Save(cols);
		}
	}
}

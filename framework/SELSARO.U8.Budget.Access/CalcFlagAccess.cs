// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class CalcFlagAccess : AccessBase
	{
		public CalcFlagAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public bool IsCalced(string versionCode, string organCode)
		{
			return Count("cVersionCode", versionCode, "cOrganCode", organCode) > 0;
		}

		public void SetCalcSucceed(string versionCode, string organCode)
		{
			Remove("cVersionCode", versionCode, "cOrganCode", organCode);
		}

		public void SetNeedCalcFlag()
		{
			Remove();
		}

		public void SetNeedCalcFlag(string mVersionCode)
		{
			Remove("cMVersionCode", mVersionCode);
		}
	}
}

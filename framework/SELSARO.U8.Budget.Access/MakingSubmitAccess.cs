// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class MakingSubmitAccess : AccessBase
	{
		public MakingSubmitAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public string ShareString { get; set; }

		public bool CancelSubmit(string sVersion, string formCode, string sOrgan, string timeStamp)
		{
			return Count("cVersion", sVersion, "cFormCode", formCode, "cOrgan", sOrgan, "cTimeStamp", timeStamp) > 0;
		}

		public bool CancelSubmitCheck(string versionCode, string strFormCodeString, string organCode)
		{
			return Count("cVersionCode", versionCode, "cFormCodeString", strFormCodeString, "cOrganCode", organCode) > 0;
		}

		public bool SubmitBudget(string versionCode, string formCode, string organCode, string timeStamp, string submit)
		{
			return Count("cVersionCode", versionCode, "cFormCode", formCode, "cOrganCode", organCode, "cTimeStamp", timeStamp, "cSubmit", submit) > 0;
		}

		public string SubmitCheckForInput(string versionCode, string formCode, string tableOrgan)
		{
			return Str(First(Find("cVersionCode", versionCode, "cFormCode", formCode, "cTableOrgan", tableOrgan)));
		}

		public System.Collections.ArrayList GetFormCodeListForBatchSubmit(string sOrganCodes)
		{
			return Column(Find("cOrganCodes", sOrganCodes));
		}
	}
}

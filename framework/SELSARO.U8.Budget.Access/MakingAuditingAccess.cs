// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class MakingAuditingAccess : AccessBase
	{
		public MakingAuditingAccess(LoginData login)
			: base(login)
		{
		}

		public MakingAuditingAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public string ShareString { get; set; }

		public bool AuditingCheck(string versionCode, string formBefore, string organCode)
		{
			return Count("cVersionCode", versionCode, "cFormBefore", formBefore, "cOrganCode", organCode) > 0;
		}

		public bool AuditingIdea(string versionCode, string formCode, string organCode, string idea, string timeStamp)
		{
			return Count("cVersionCode", versionCode, "cFormCode", formCode, "cOrganCode", organCode, "cIdea", idea, "cTimeStamp", timeStamp) > 0;
		}

		public bool BatchAuditing(string versionCode, string formCode, string organCode, string auditor, int iCount)
		{
			return Count("cVersionCode", versionCode, "cFormCode", formCode, "cOrganCode", organCode, "cAuditor", auditor, "iCount", iCount) > 0;
		}

		public bool CancelAuditing(string versionCode, string formCode, string organCode, string timeStamp)
		{
			return Count("cVersionCode", versionCode, "cFormCode", formCode, "cOrganCode", organCode, "cTimeStamp", timeStamp) > 0;
		}

		public bool CancelAuditingCheck(string versionCode, string formAfter, string organCode)
		{
			return Count("cVersionCode", versionCode, "cFormAfter", formAfter, "cOrganCode", organCode) > 0;
		}

		public bool DoAuditing(string versionCode, string formCode, string organCode, string timeStamp, string auditor)
		{
			return Count("cVersionCode", versionCode, "cFormCode", formCode, "cOrganCode", organCode, "cTimeStamp", timeStamp, "cAuditor", auditor) > 0;
		}

		public int BatchFormCount(string versionCode, string formCode, string organCode)
		{
			return Count("cVersionCode", versionCode, "cFormCode", formCode, "cOrganCode", organCode);
		}

		public System.Data.DataTable GetBatchAuditingList(string versionCode, string organCode)
		{
			return Find("cVersionCode", versionCode, "cOrganCode", organCode);
		}

		public System.Data.DataTable GetBatchCancelAuditingList(string versionCode, string organCode)
		{
			return Find("cVersionCode", versionCode, "cOrganCode", organCode);
		}
	}
}

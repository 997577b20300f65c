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
	/// Audit records are grouped per document, identified together by account, system and PKID.
	/// </summary>
	public class CtrlAuditInfoAccess : AccessBase
	{
		public CtrlAuditInfoAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		/// <summary>
		/// 单据(账套、系统、PKID)的审核记录是否已有
		/// </summary>
		public bool Contains(SELSARO.U8.Budget.BO.CtrlAuditInfo auditInfo)
		{
			return Count(Key(auditInfo)) > 0;
		}

		private static object[] Key(SELSARO.U8.Budget.BO.CtrlAuditInfo auditInfo)
		{
			// Builds alternating column names and values. Contains, both lookups, Delete and
			// Update all share it, so they use the same three-column key.
			return new object[] { "cAccountId", auditInfo.AccountId, "cSysId", auditInfo.SysId, "cPKID", auditInfo.PKID };
		}

		public SELSARO.U8.Budget.BO.CtrlAuditInfoCollection GetCtrlAuditInfos()
		{
			return ToCollection<SELSARO.U8.Budget.BO.CtrlAuditInfoCollection>(Find());
		}

		/// <summary>
		/// 单据(账套、系统、PKID)的审核记录
		/// </summary>
		public SELSARO.U8.Budget.BO.CtrlAuditInfoCollection GetCtrlAuditInfos(SELSARO.U8.Budget.BO.CtrlAuditInfo auditInfo)
		{
			return ToCollection<SELSARO.U8.Budget.BO.CtrlAuditInfoCollection>(Find(Key(auditInfo)));
		}

		public void Delete(SELSARO.U8.Budget.BO.CtrlAuditInfo auditInfo)
		{
			Remove(Key(auditInfo));
		}

		/// <summary>
		/// 每张单据的审核记录换成新的
		/// </summary>
		public void Update(SELSARO.U8.Budget.BO.CtrlAuditInfoCollection objs)
		{
			// All documents are saved in one transaction, so a failure leaves none half-written.
			InTransaction(delegate
			{
				foreach (CtrlAuditInfo info in objs.Values)
					Save(info, Key(info));
			});
		}
	}
}

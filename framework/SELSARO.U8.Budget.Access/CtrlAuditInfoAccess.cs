// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class CtrlAuditInfoAccess : AccessBase
	{
		public CtrlAuditInfoAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public bool Contains(SELSARO.U8.Budget.BO.CtrlAuditInfo auditInfo)
		{
			Save(auditInfo);
			return true;
		}

		public SELSARO.U8.Budget.BO.CtrlAuditInfoCollection GetCtrlAuditInfos()
		{
			return ToCollection<SELSARO.U8.Budget.BO.CtrlAuditInfoCollection>(Find());
		}

		public SELSARO.U8.Budget.BO.CtrlAuditInfoCollection GetCtrlAuditInfos(SELSARO.U8.Budget.BO.CtrlAuditInfo auditInfo)
		{
			return ToCollection<SELSARO.U8.Budget.BO.CtrlAuditInfoCollection>(Find());
		}

		public void Delete(SELSARO.U8.Budget.BO.CtrlAuditInfo auditInfo)
		{
			Save(auditInfo);
		}

		public void Update(SELSARO.U8.Budget.BO.CtrlAuditInfoCollection objs)
		{
			Save(objs);
		}
	}
}

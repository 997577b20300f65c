// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class CtrlContradistinguish_MasterAccess : AccessBase
	{
		public CtrlContradistinguish_MasterAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public SELSARO.U8.Budget.BO.CtrlContradistinguish_Master GetCtrlContradistinguish_Master(string AccountID, string CtrlArchiveKey)
		{
			return ToEntity<SELSARO.U8.Budget.BO.CtrlContradistinguish_Master>(Find("cAccountID", AccountID, "cCtrlArchiveKey", CtrlArchiveKey));
		}

		public SELSARO.U8.Budget.BO.CtrlContradistinguish_Master GetCtrlContradistinguish_MasterBudget(string cAccountID, string p1, string CaliberType)
		{
			return ToEntity<SELSARO.U8.Budget.BO.CtrlContradistinguish_Master>(Find("cAccountID", cAccountID, "cP1", p1, "cCaliberType", CaliberType));
		}

		public SELSARO.U8.Budget.BO.CtrlContradistinguish_MasterCollection GetCtrlContradistinguish_Masters(string AccountID)
		{
			return ToCollection<SELSARO.U8.Budget.BO.CtrlContradistinguish_MasterCollection>(Find("cAccountID", AccountID));
		}

		public void Delete(string cAccountID, string CtrlArchiveCode)
		{
			Remove("cAccountID", cAccountID, "cCtrlArchiveCode", CtrlArchiveCode);
		}

		public void Update(SELSARO.U8.Budget.BO.CtrlContradistinguish_MasterCollection ObjCtrlContradistinguish_MasterCollection)
		{
			Save(ObjCtrlContradistinguish_MasterCollection);
		}
	}
}

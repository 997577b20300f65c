// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class SynAccess : AccessBase
	{
		public SynAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public SELSARO.U8.Budget.BO.SynStyle GetSynStyle(string code)
		{
			return ToEntity<SELSARO.U8.Budget.BO.SynStyle>(Find("cCode", code));
		}

		public bool Delete(string synCode)
		{
			Remove("cSynCode", synCode);
			return true;
		}

		public bool Update(SELSARO.U8.Budget.BO.SynStyleCollection objs)
		{
			Save(objs);
			return true;
		}

		public bool UpdateMast(SELSARO.U8.Budget.BO.SynStyleCollection objs)
		{
			Save(objs);
			return true;
		}

		public SELSARO.U8.Budget.BO.SynStyleCollection SelectAll()
		{
			return ToCollection<SELSARO.U8.Budget.BO.SynStyleCollection>(Find());
		}
	}
}

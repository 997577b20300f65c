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
	/// Lists the keys defined for one workflow object by matching cObjID to the given value,
	/// returning them as a key collection.
	/// </summary>
	public class WF_ObjectKeyAccess : AccessBase
	{
		public WF_ObjectKeyAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public SELSARO.U8.Budget.BO.WF_ObjectKeyCollection GetWF_ObjectKeys(string p0)
		{
			return ToCollection<SELSARO.U8.Budget.BO.WF_ObjectKeyCollection>(Find("cObjID", p0));
		}
	}
}

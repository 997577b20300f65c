// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class ItemformulatargetAccess : AccessBase
	{
		public ItemformulatargetAccess(LoginData login)
			: base(login)
		{
		}

		public ItemformulatargetAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	}
}

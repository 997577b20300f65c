// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class GroupAccess : AccessBase
	{
		public GroupAccess(LoginData login)
			: base(login)
		{
		}

		public GroupAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}

		public GroupAccess(string connectionString)
			: base(connectionString)
		{
		}
	
		public SELSARO.U8.Budget.BO.GroupCollection GetGroups()
		{
			return ToCollection<SELSARO.U8.Budget.BO.GroupCollection>(Find());
		}
	}
}

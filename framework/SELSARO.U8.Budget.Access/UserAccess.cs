// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class UserAccess : AccessBase
	{
		public UserAccess(LoginData login)
			: base(login)
		{
		}

		public UserAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}

		public UserAccess(string connectionString)
			: base(connectionString)
		{
		}
	
		public SELSARO.U8.Budget.BO.UserCollection GetAllUsers()
		{
			return ToCollection<SELSARO.U8.Budget.BO.UserCollection>(Find());
		}

		public SELSARO.U8.Budget.BO.UserCollection GetUsers()
		{
			return ToCollection<SELSARO.U8.Budget.BO.UserCollection>(Find());
		}
	}
}

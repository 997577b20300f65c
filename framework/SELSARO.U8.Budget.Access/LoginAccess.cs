// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class LoginAccess : AccessBase
	{
		public LoginAccess()
			: base((LoginData)null, null)
		{
		}

		public LoginAccess(LoginData login)
			: base(login)
		{
		}
	}
}

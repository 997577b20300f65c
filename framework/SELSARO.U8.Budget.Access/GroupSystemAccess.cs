// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class GroupSystemAccess : AccessBase
	{
		public GroupSystemAccess(LoginData login)
			: base(login)
		{
		}
	}
}

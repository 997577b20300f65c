// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class MakingReleaseAccess : AccessBase
	{
		public MakingReleaseAccess(LoginData login)
			: base(login)
		{
		}

		public MakingReleaseAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public SELSARO.U8.Budget.BO.BGEnum.FormType FormType { get; set; }

		public System.Data.DataTable GetExecuteVersion()
		{
			return Find();
		}
	}
}

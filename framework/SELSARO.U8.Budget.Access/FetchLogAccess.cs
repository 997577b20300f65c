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
	/// Saves fetch logs and reads them back newest first, ordered by dFetchDate.
	/// </summary>
	public class FetchLogAccess : AccessBase
	{
		public FetchLogAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public void Update(SELSARO.U8.Budget.BO.FetchLogCollection logs)
		{
			Save(logs);
		}

		public FetchLogCollection GetFetchLogs()
		{
			return ToCollection<FetchLogCollection>(Query("select * from BG_FetchLog order by dFetchDate desc"));
		}
	}
}

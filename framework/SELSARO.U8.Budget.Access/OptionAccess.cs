// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class OptionAccess : AccessBase
	{
		public OptionAccess(LoginData login)
			: base(login)
		{
		}

		public OptionAccess(string connectionString)
			: base(connectionString)
		{
		}
	
		public string ShareString { get; set; }

		public int GetAuditAuth()
		{
			object value = First(Find());
			return value == null || value == DBNull.Value ? (int)0 : Convert.ToInt32(value);
		}

		public bool ClearData(int iType)
		{
			Remove("iType", iType);
			return true;
		}

		public bool SetAuditAuth(SELSARO.U8.Budget.Common.BGEnum.AuditAuthEnum p0, System.Data.SqlClient.SqlCommand cmd)
		{
			Use(cmd);
			Save(p0);
			return true;
		}
	}
}

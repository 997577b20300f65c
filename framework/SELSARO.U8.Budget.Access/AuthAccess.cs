// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class AuthAccess : AccessBase
	{
		public AuthAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}

		/// <summary>
		/// 权限体系(BG_Auth)中某类(1 预算编制、2 预算执行、3 预算项目)的权限，按位次排
		/// </summary>
		public ArrayList GetAuths(int authType)
		{
			ArrayList auths = new ArrayList();
			foreach (DataRow row in Query("select * from BG_Auth where iAuthType=@p0 order by iOrder", authType).Rows)
				auths.Add(ToObject<Auth>(row));
			return auths;
		}
	}
}

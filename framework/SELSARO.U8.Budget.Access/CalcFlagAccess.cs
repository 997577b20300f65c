// Part of the budget data-access layer (see AccessBase.cs): whether the budget data of a version and
// organ is calculated (BG_CalcFlag: cVersionCode, cOrganCode, bCalced). Saving or receiving data marks
// it as needing calculation; a successful calculation marks it calculated.
using System;
using System.Collections.Generic;
using System.Data;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class CalcFlagAccess : AccessBase
	{
		public CalcFlagAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}

		/// <summary>
		/// 没有待计算的标记
		/// </summary>
		public bool IsCalced(string versionCode, string organCode)
		{
			return !Exists("select count(*) from BG_CalcFlag where cVersionCode=@p0 and cOrganCode=@p1 and bCalced=0", versionCode, organCode);
		}

		public void SetCalcSucceed(string versionCode, string organCode)
		{
			SetFlag(versionCode, organCode, true);
		}

		/// <summary>
		/// 全部版本、机构都要重新计算
		/// </summary>
		public void SetNeedCalcFlag()
		{
			Execute("update BG_CalcFlag set bCalced=0");
		}

		public void SetNeedCalcFlag(string versionCode)
		{
			Execute("update BG_CalcFlag set bCalced=0 where cVersionCode=@p0", versionCode);
		}

		public void SetNeedCalcFlag(string versionCode, string organCode)
		{
			SetFlag(versionCode, organCode, false);
		}

		private void SetFlag(string versionCode, string organCode, bool calced)
		{
			if (Execute("update BG_CalcFlag set bCalced=@p2 where cVersionCode=@p0 and cOrganCode=@p1", versionCode, organCode, calced) == 0)
				Execute("insert into BG_CalcFlag (cVersionCode, cOrganCode, bCalced) values (@p0, @p1, @p2)", versionCode, organCode, calced);
		}

		public IList<CalcFlag> GetCalcFlagList(string versionCode)
		{
			List<CalcFlag> list = new List<CalcFlag>();
			foreach (DataRow row in Query("select cVersionCode, cOrganCode, bCalced from BG_CalcFlag where cVersionCode=@p0 order by cOrganCode", versionCode).Rows)
			{
				CalcFlag flag = new CalcFlag();
				flag.VersionCode = Str(row["cVersionCode"]);
				flag.OrganCode = Str(row["cOrganCode"]);
				flag.BeCalced = Convert.ToBoolean(row["bCalced"]);
				list.Add(flag);
			}
			return list;
		}
	}
}

// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class ArchiveAccess : AccessBase
	{
		public ArchiveAccess(string connectionString)
			: base(connectionString)
		{
		}

		public ArchiveAccess(SqlCommand command)
			: base(command)
		{
		}
	
		public SELSARO.U8.Budget.BO.Archive GetArchive(string strGroupArchiveKey)
		{
			return ToEntity<SELSARO.U8.Budget.BO.Archive>(Find("cKey", strGroupArchiveKey));
		}

		public object GetArchiveKey(string p0)
		{
			return First(Find("cP0", p0));
		}

		public object GetForeignCurrencyContra(string p0)
		{
			return First(Find("cP0", p0));
		}

		public SELSARO.U8.Budget.Common.Data.Archive[] GetArchives()
		{
			return ToEntity<SELSARO.U8.Budget.Common.Data.Archive[]>(Find());
		}

		public System.Data.DataTable GetArchiveContraByChild(System.Data.DataTable dtUnionCode)
		{
			return Find();
		}

		public System.Data.DataTable GetArchiveItemName(string caliberKey1, string[] codes1)
		{
			return Find("cCaliberKey1", caliberKey1, "cCodes1", codes1);
		}

		public System.Data.DataTable GetChildArchiveData(string sArckey1, string p1)
		{
			return Find("cArckey1", sArckey1, "cP1", p1);
		}

		public System.Data.DataTable GetGroupArchiveItemName(string caliberKey1, string[] codes1)
		{
			return Find("cCaliberKey1", caliberKey1, "cCodes1", codes1);
		}

		public System.Data.DataTable GetItemBigSortContra()
		{
			return Find();
		}
	}
}

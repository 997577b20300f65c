// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class FactFetchAccess : AccessBase
	{
		public FactFetchAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public bool FetchIsbDefFormula(string strTargetGroup)
		{
			return Count("cTargetGroup", strTargetGroup) > 0;
		}

		public long FetchCtrlFactByBgItems(int beginPeriod, int endPeriod, SELSARO.U8.Budget.BO.ItemCollection iCol)
		{
			Save(iCol, "iBeginPeriod", beginPeriod, "iEndPeriod", endPeriod);
			return default(long);
		}

		/// <summary>
		/// 这些项目的取数构成
		/// </summary>
		public SELSARO.U8.Budget.BO.FactFetchStructureCollection GetFactFetchStructures(SELSARO.U8.Budget.BO.ItemCollection iCol)
		{
			return ToCollection<SELSARO.U8.Budget.BO.FactFetchStructureCollection>(Find("cItemCode", iCol.ItemCodes.ToArray()));
		}

		/// <summary>
		/// 这些项目的取数构成，给出机构时只取该机构(口径 1)的
		/// </summary>
		public SELSARO.U8.Budget.BO.FactFetchStructureCollection GetFactFetchStructures(SELSARO.U8.Budget.BO.ItemCollection items, string organFilter)
		{
			if (organFilter == "")
				return GetFactFetchStructures(items);
			return ToCollection<SELSARO.U8.Budget.BO.FactFetchStructureCollection>(Find("cItemCode", items.ItemCodes.ToArray(), "cCaliberCode1", organFilter));
		}

		/// <summary>
		/// 取数前让 SQL Server 放掉缓存的执行计划
		/// </summary>
		public void ReleaseSqlServerMemory()
		{
			Execute("dbcc freeproccache");
		}
	}
}

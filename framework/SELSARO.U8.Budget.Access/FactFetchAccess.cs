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

		public SELSARO.U8.Budget.BO.FactFetchStructureCollection GetFactFetchStructures(SELSARO.U8.Budget.BO.ItemCollection iCol)
		{
			return ToCollection<SELSARO.U8.Budget.BO.FactFetchStructureCollection>(Find());
		}

		public SELSARO.U8.Budget.BO.FactFetchStructureCollection GetFactFetchStructures(SELSARO.U8.Budget.BO.ItemCollection items, string organFilter)
		{
			return ToCollection<SELSARO.U8.Budget.BO.FactFetchStructureCollection>(Find("cOrganFilter", organFilter));
		}

		public void ReleaseSqlServerMemory()
		{
			Remove();
		}
	}
}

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
	/// Fact-fetch helpers. They check formula existence per target group, sync control facts into
	/// form facts, list fetch structures, and clear the server plan cache.
	/// </summary>
	public class FactFetchAccess : AccessBase
	{
		public FactFetchAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public bool FetchIsbDefFormula(string strTargetGroup)
		{
			// True when any row has this cTargetGroup.
			return Count("cTargetGroup", strTargetGroup) > 0;
		}

		/// <summary>
		/// 同步控制实际数：这些项目按控制规则拆分到的实际数(BG_CtrlFactDatas)的起止期间写进预算执行数(BG_FormFactDatas)，
		/// 已有的单元改写这些期间，没有的新增；返回改写与新增的行数
		/// </summary>
		public long FetchCtrlFactByBgItems(int beginPeriod, int endPeriod, SELSARO.U8.Budget.BO.ItemCollection iCol)
		{
			// InList adds the item codes as parameters to values, so the same values array must go
			// to both statements.
			ArrayList values = new ArrayList();
			string items = InList(iCol.ItemCodes, values);
			ArrayList sets = new ArrayList();
			ArrayList periods = new ArrayList();
			// Builds one assignment and one column name per period. For periods 3 to 5 this gives
			// fPeriod3=c.fPeriod3, fPeriod4=c.fPeriod4 and fPeriod5=c.fPeriod5.
			for (int p = beginPeriod; p <= endPeriod; p++)
			{
				sets.Add("fPeriod" + p + "=c.fPeriod" + p);
				periods.Add("fPeriod" + p);
			}
			// When beginPeriod is greater than endPeriod there are no columns, and returning 0
			// avoids an update with an empty SET.
			if (periods.Count == 0)
				return 0;
			// A cell matches on item, target and all three caliber key/code pairs; isnull makes
			// null and empty string compare equal.
			string cell = "f.cItemCode=c.cItemCode and f.cTargetCode=c.cTargetCode";
			for (int i = 1; i <= 3; i++)
				cell += " and isnull(f.cCaliberKey" + i + ",'')=isnull(c.cCaliberKey" + i + ",'') and isnull(f.cCaliberCode" + i + ",'')=isnull(c.cCaliberCode" + i + ",'')";
			string calibers = "cItemCode, cTargetCode, cCaliberKey1, cCaliberCode1, cCaliberKey2, cCaliberCode2, cCaliberKey3, cCaliberCode3, ";
			string columns = string.Join(", ", (string[])periods.ToArray(typeof(string)));
			long count = 0;
			InTransaction(delegate
			{
				// The update runs first, so the insert's not-exists test skips cells that already
				// exist. In the reverse order, newly inserted rows would be updated as well. The
				// two affected counts are added together.
				count += Execute("update f set " + string.Join(", ", (string[])sets.ToArray(typeof(string))) + " from BG_FormFactDatas f inner join BG_CtrlFactDatas c on " + cell
					+ " where c.cItemCode in " + items, values.ToArray());
				// New rows get newid() as cFFDID and copy only the chosen period columns.
				count += Execute("insert into BG_FormFactDatas (cFFDID, " + calibers + columns + ") select newid(), " + calibers + columns
					+ " from BG_CtrlFactDatas c where c.cItemCode in " + items + " and not exists (select 1 from BG_FormFactDatas f where " + cell + ")", values.ToArray());
			});
			return count;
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
			// An empty filter falls back to all structures of the items. A null filter is not
			// equal to "" and goes to the filtered query.
			if (organFilter == "")
				return GetFactFetchStructures(items);
			return ToCollection<SELSARO.U8.Budget.BO.FactFetchStructureCollection>(Find("cItemCode", items.ItemCodes.ToArray(), "cCaliberCode1", organFilter));
		}

		/// <summary>
		/// 取数前让 SQL Server 放掉缓存的执行计划
		/// </summary>
		public void ReleaseSqlServerMemory()
		{
			// DBCC FREEPROCCACHE empties the plan cache of the whole SQL Server instance, not only
			// this database.
			Execute("dbcc freeproccache");
		}
	}
}

// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public partial class CustomArchiveAccess : AccessBase, ICaliberArchiveAccess, ICaliberArchiveUsed, IReference
	{
		public CustomArchiveAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public bool ContainArchiveItems(string Key, System.Collections.ArrayList keys, out  System.Collections.ArrayList noExistItemCode)
		{
			noExistItemCode = default(System.Collections.ArrayList);
			Save(keys, "cKey", Key);
			return true;
		}

		public bool ContainItems(string cKey)
		{
			return Count("cKey", cKey) > 0;
		}

		public bool IsArchiveNameUsedByOther(SELSARO.U8.Budget.BO.Archive archive)
		{
			Save(archive);
			return true;
		}

		public SELSARO.U8.Budget.BO.ArchiveColumnCollection GetArchiveColumns(string arcKey)
		{
			return ToCollection<SELSARO.U8.Budget.BO.ArchiveColumnCollection>(Find("cArcKey", arcKey));
		}

		public SELSARO.U8.Budget.BO.ArchiveColumnData GetArchiveColumnData(string arcKey, SELSARO.U8.Budget.BO.ArchiveItemCollection p1, System.Collections.ArrayList p2)
		{
			return ToEntity<SELSARO.U8.Budget.BO.ArchiveColumnData>(Find("cArcKey", arcKey));
		}

		public SELSARO.U8.Budget.BO.ArchiveColumnData GetArchiveColumnData(string Key)
		{
			return ToEntity<SELSARO.U8.Budget.BO.ArchiveColumnData>(Find("cKey", Key));
		}

		public SELSARO.U8.Budget.BO.ArchiveItemCollection GetArchiveItems(string cKey, SELSARO.U8.Budget.BO.ArchiveItemCollection items)
		{
			return ToCollection<SELSARO.U8.Budget.BO.ArchiveItemCollection>(Find("cKey", cKey));
		}

		public SELSARO.U8.Budget.BO.ArchiveItemCollection GetEndArchiveItems(string SortKey)
		{
			return ToCollection<SELSARO.U8.Budget.BO.ArchiveItemCollection>(Find("cSortKey", SortKey));
		}

		public string IsUsedAsSortCode(string Key, System.Collections.ArrayList parentItemCodes)
		{
			Save(parentItemCodes, "cKey", Key);
			return "";
		}

		public string[] GetDownItemCodes(string Key)
		{
			return (string[])Column(Find("cKey", Key)).ToArray(typeof(string));
		}

		public System.Collections.ArrayList GetArchiveBySortKey(string cKey)
		{
			return Column(Find("cKey", cKey));
		}

		public System.Collections.ArrayList GetReservedKeys()
		{
			return Column(Find());
		}

		public void DeleteArchive(string cKey)
		{
			Remove("cKey", cKey);
		}

		public void DeleteArchiveItems(string cKey, SELSARO.U8.Budget.BO.ArchiveItemCollection items)
		{
			Save(items, "cKey", cKey);
		}

		public void SaveArchive(SELSARO.U8.Budget.BO.Archive archive, SELSARO.U8.Budget.BO.ArchiveColumnCollection objNewColumns)
		{
			Save(archive);
			Save(objNewColumns);
		}

		public void SaveArchive(SELSARO.U8.Budget.BO.Archive archive)
		{
			Save(archive);
		}

		public void SaveArchiveColumnData(SELSARO.U8.Budget.BO.Archive archive, SELSARO.U8.Budget.BO.ArchiveColumnData ColumnData)
		{
			Save(archive);
			Save(ColumnData);
		}

		public void SaveArchiveItems(string Key, SELSARO.U8.Budget.BO.ArchiveItemCollection SavingItems)
		{
			Save(SavingItems, "cKey", Key);
		}

		public void UpdateColumnOrder(string Key, string ColumnCode, string p2)
		{
			Remove("cKey", Key, "cColumnCode", ColumnCode, "cP2", p2);
		}
	}
}

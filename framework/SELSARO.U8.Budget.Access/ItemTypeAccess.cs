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
	/// Project type access over BG_ItemType. As an IReference it serves code and name lookups for
	/// that table.
	/// </summary>
	public class ItemTypeAccess : AccessBase, IReference
	{
		public ItemTypeAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public bool Contains(string itemtypecode)
		{
			// True when at least one row has this type code.
			return Count("cItemtypecode", itemtypecode) > 0;
		}

		public SELSARO.U8.Budget.BO.ItemType GetItemType(string itemtypecode)
		{
			return ToEntity<SELSARO.U8.Budget.BO.ItemType>(Find("cItemtypecode", itemtypecode));
		}

		/// <summary>
		/// 下发的项目类型及其各级上级
		/// </summary>
		public SELSARO.U8.Budget.BO.ItemTypeCollection GetDownItemTypes(SELSARO.U8.Budget.BO.ItemTypeCollection itemTypes)
		{
			// The codes taken from the collection's keys are widened with their parent codes, so
			// ancestors come back with the types asked for.
			return ToCollection<SELSARO.U8.Budget.BO.ItemTypeCollection>(Find("cItemTypeCode", CodesWithParents(itemTypes.Keys)));
		}

		public SELSARO.U8.Budget.BO.ItemTypeCollection GetItemTypes()
		{
			return ToCollection<SELSARO.U8.Budget.BO.ItemTypeCollection>(Find());
		}

		public SELSARO.U8.Budget.BO.ItemTypeCollection GetLastItemTypes()
		{
			// Runs the same unfiltered Find as GetItemTypes.
			return ToCollection<SELSARO.U8.Budget.BO.ItemTypeCollection>(Find());
		}

		public void ConvertGroupItemTypesToCustom()
		{
			ConvertSourceToCustom();
		}

		public void Delete(string ItemTypeCode)
		{
			Remove("cItemTypeCode", ItemTypeCode);
		}

		public void Update(SELSARO.U8.Budget.BO.ItemTypeCollection itemTypes)
		{
			Save(itemTypes);
		}

		public ArrayList GetMatchedItems(string cKey, QueryCondition condition)
		{
			return MatchedItems("BG_ItemType", "cItemTypeCode", "cItemTypeName", condition, "");
		}

		public CodeName GetCodeName(string cKey, string text)
		{
			// Code and name lookup on BG_ItemType through its code and name columns.
			return CodeNameOf("BG_ItemType", "cItemTypeCode", "cItemTypeName", text, "");
		}
	}
}

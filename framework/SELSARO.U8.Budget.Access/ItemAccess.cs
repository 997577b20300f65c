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
	/// Project (item) access over BG_Item. Project codes are hierarchical by prefix, so a child's
	/// code starts with its parent's code.
	/// </summary>
	public class ItemAccess : AccessBase, IReference
	{
		public ItemAccess(LoginData login)
			: base(login)
		{
		}

		public ItemAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		/// <summary>
		/// 项目是否都还存在；已被删除的放进 existItems
		/// </summary>
		public bool Contains(SELSARO.U8.Budget.BO.ItemCollection Items, out  SELSARO.U8.Budget.BO.ItemCollection existItems)
		{
			// Collects the projects whose code no longer has a row. The result is true only when
			// none were collected, which includes an empty input.
			existItems = new SELSARO.U8.Budget.BO.ItemCollection();
			foreach (Item item in Items)
			{
				if (!Contains(item.ItemCode))
					existItems.Add(item);
			}
			return existItems.Count == 0;
		}

		public bool Contains(string code)
		{
			// True when at least one row has this code.
			return Count("cItemCode", code) > 0;
		}

		/// <summary>
		/// 项目有没有下级(编码以它开头的项目)
		/// </summary>
		public bool IsHasChild(string cItemCode)
		{
			// Prefix match: for code 01, codes 0101 and 010203 count while 01 itself is excluded
			// by the second condition. Any LIKE wildcard characters in the code keep their
			// meaning.
			return Exists("select count(*) from BG_Item where cItemCode like @p0 and cItemCode<>@p1", cItemCode + "%", cItemCode);
		}

		public SELSARO.U8.Budget.BO.Item GetItem(string cItemCode)
		{
			return ToEntity<SELSARO.U8.Budget.BO.Item>(Find("cItemCode", cItemCode));
		}

		/// <summary>
		/// 项目的各级下级
		/// </summary>
		public SELSARO.U8.Budget.BO.ItemCollection GetChildItem(string cItemCode)
		{
			// Same prefix rule as IsHasChild, so all levels below are returned, not just the
			// direct children, sorted by code.
			return ToCollection<SELSARO.U8.Budget.BO.ItemCollection>(Query("select * from BG_Item where cItemCode like @p0 and cItemCode<>@p1 order by cItemCode", cItemCode + "%", cItemCode));
		}

		/// <summary>
		/// 下发的项目及其各级上级
		/// </summary>
		public SELSARO.U8.Budget.BO.ItemCollection GetDownItems(SELSARO.U8.Budget.BO.ItemCollection bgItems)
		{
			// The requested codes are widened to include their parents before the lookup, so the
			// result also carries the ancestors of each project.
			return ToCollection<SELSARO.U8.Budget.BO.ItemCollection>(Find("cItemCode", CodesWithParents(bgItems.ItemCodes)));
		}

		public SELSARO.U8.Budget.BO.ItemCollection GetItems()
		{
			return ToCollection<SELSARO.U8.Budget.BO.ItemCollection>(Find());
		}

		public SELSARO.U8.Budget.BO.ItemCollection GetItems(System.Collections.ArrayList itemCodes)
		{
			// The code list is turned into an array for Find.
			return ToCollection<SELSARO.U8.Budget.BO.ItemCollection>(Find("cItemCode", itemCodes.ToArray()));
		}

		public void ConvertGroupItemsToCustom()
		{
			ConvertSourceToCustom();
		}

		public void Delete(string itemcode)
		{
			Remove("cItemcode", itemcode);
		}

		public void Update(SELSARO.U8.Budget.BO.ItemCollection items)
		{
			Save(items);
		}

		public ArrayList GetMatchedItems(string cKey, QueryCondition condition)
		{
			return MatchedItems("BG_Item", "cItemCode", "cItemName", condition, "");
		}

		public CodeName GetCodeName(string cKey, string text)
		{
			return CodeNameOf("BG_Item", "cItemCode", "cItemName", text, "");
		}
	}
}

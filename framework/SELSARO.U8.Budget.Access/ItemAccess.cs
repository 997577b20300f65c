// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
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
	
		public bool Contains(SELSARO.U8.Budget.BO.ItemCollection Items, out  SELSARO.U8.Budget.BO.ItemCollection existItems)
		{
			existItems = default(SELSARO.U8.Budget.BO.ItemCollection);
			Save(Items);
			return true;
		}

		public bool Contains(string code)
		{
			return Count("cItemCode", code) > 0;
		}

		public bool IsHasChild(string cItemCode)
		{
			return Count("cItemCode", cItemCode) > 0;
		}

		public SELSARO.U8.Budget.BO.Item GetItem(string cItemCode)
		{
			return ToEntity<SELSARO.U8.Budget.BO.Item>(Find("cItemCode", cItemCode));
		}

		public SELSARO.U8.Budget.BO.ItemCollection GetChildItem(string cItemCode)
		{
			return ToCollection<SELSARO.U8.Budget.BO.ItemCollection>(Find("cItemCode", cItemCode));
		}

		public SELSARO.U8.Budget.BO.ItemCollection GetDownItems(SELSARO.U8.Budget.BO.ItemCollection bgItems)
		{
			return ToCollection<SELSARO.U8.Budget.BO.ItemCollection>(Find());
		}

		public SELSARO.U8.Budget.BO.ItemCollection GetItems()
		{
			return ToCollection<SELSARO.U8.Budget.BO.ItemCollection>(Find());
		}

		public SELSARO.U8.Budget.BO.ItemCollection GetItems(System.Collections.ArrayList itemCodes)
		{
			return ToCollection<SELSARO.U8.Budget.BO.ItemCollection>(Find());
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

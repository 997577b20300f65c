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
	/// Access to project relations, read and saved through the base class.
	/// </summary>
	public class ItemRelationAccess : AccessBase
	{
		public ItemRelationAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public SELSARO.U8.Budget.BO.ItemRelationCollection GetItemRelations()
		{
			return ToCollection<SELSARO.U8.Budget.BO.ItemRelationCollection>(Find());
		}

		public void ClearErrorRelation()
		{
			// Remove is called with no column filter here, while DeleteByLeftItemCode passes
			// cItemCode and a value.
			Remove();
		}

		public void DeleteByLeftItemCode(string itemCode)
		{
			Remove("cItemCode", itemCode);
		}

		public void Update(SELSARO.U8.Budget.BO.ItemRelationCollection relations)
		{
			Save(relations);
		}
	}
}

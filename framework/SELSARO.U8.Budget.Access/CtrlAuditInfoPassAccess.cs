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
	/// Pass records for control data, read by item code and removed by item, target group or target
	/// codes.
	/// </summary>
	public class CtrlAuditInfoPassAccess : AccessBase
	{
		public CtrlAuditInfoPassAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public bool Contains(string id)
		{
			return Count("cId", id) > 0;
		}

		public SELSARO.U8.Budget.BO.CtrlInfoPassDataCollection GetCtrlInfoPassData(string itemCode)
		{
			return ToCollection<SELSARO.U8.Budget.BO.CtrlInfoPassDataCollection>(Find("cItemCode", itemCode));
		}

		public SELSARO.U8.Budget.BO.CtrlInfoPassDataCollection GetCtrlInfoPassDatas()
		{
			return ToCollection<SELSARO.U8.Budget.BO.CtrlInfoPassDataCollection>(Find());
		}

		public void Delete(string cItemcode, string cTargetGroup)
		{
			// Removes only the rows that have both this item and this target group.
			Remove("cItemcode", cItemcode, "cTargetGroup", cTargetGroup);
		}

		public void Delete(string itemCode, System.Collections.ArrayList alDeleteId)
		{
			// The listed ids are passed as one array value for cTargetCode, within the given item.
			Remove("cItemCode", itemCode, "cTargetCode", alDeleteId.ToArray());
		}

		public void Delete(string itemCode)
		{
			// Removes every row of the item, whatever its target.
			Remove("cItemCode", itemCode);
		}

		public void Update(SELSARO.U8.Budget.BO.CtrlInfoPassDataCollection objs)
		{
			// Save in AccessBase decides how the collection's rows are matched and written.
			Save(objs);
		}
	}
}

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
	/// Each method passes column-name and value pairs to the base class's Find or Remove, and rows
	/// are matched on every pair given.
	/// </summary>
	public class SubjectContradistinguish_MasterAccess : AccessBase
	{
		/// <summary>
		/// This constructor takes no transaction; the second one takes the caller's
		/// TransactionWrapper.
		/// </summary>
		public SubjectContradistinguish_MasterAccess(LoginData login)
			: base(login)
		{
		}

		public SubjectContradistinguish_MasterAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		/// <summary>
		/// Matches on account, item and target group together.
		/// </summary>
		public SELSARO.U8.Budget.BO.SubjectContradistinguish_MasterCollection GetSubjectContradistinguish_Master(string AccountID, string itemCode, string targetGroup)
		{
			return ToCollection<SELSARO.U8.Budget.BO.SubjectContradistinguish_MasterCollection>(Find("cAccountID", AccountID, "cItemCode", itemCode, "cTargetGroup", targetGroup));
		}

		/// <summary>
		/// Matches on item and target group only, across all accounts.
		/// </summary>
		public SELSARO.U8.Budget.BO.SubjectContradistinguish_MasterCollection GetSubjectContradistinguish_MasterForItemTree(string cItemCode, string cTargetGroup)
		{
			return ToCollection<SELSARO.U8.Budget.BO.SubjectContradistinguish_MasterCollection>(Find("cItemCode", cItemCode, "cTargetGroup", cTargetGroup));
		}

		/// <summary>
		/// Matches every row for the item, whatever its account or target group.
		/// </summary>
		public SELSARO.U8.Budget.BO.SubjectContradistinguish_MasterCollection GetSubjectContradistinguish_MasterInOtherItemTree(string cItemCode)
		{
			return ToCollection<SELSARO.U8.Budget.BO.SubjectContradistinguish_MasterCollection>(Find("cItemCode", cItemCode));
		}

		/// <summary>
		/// Matches every row of the account.
		/// </summary>
		public SELSARO.U8.Budget.BO.SubjectContradistinguish_MasterCollection GetSubjectContradistinguish_Masters(string cAccountID)
		{
			return ToCollection<SELSARO.U8.Budget.BO.SubjectContradistinguish_MasterCollection>(Find("cAccountID", cAccountID));
		}

		public void Delete(string cAccountID, string itemCode, string targetGroup)
		{
			// Removes only the rows that match all three values.
			Remove("cAccountID", cAccountID, "cItemCode", itemCode, "cTargetGroup", targetGroup);
		}

		public void Update(SELSARO.U8.Budget.BO.SubjectContradistinguish_MasterCollection objs)
		{
			Save(objs);
		}
	}
}

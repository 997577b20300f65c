// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class CtrlContradistinguish_MasterAccess : AccessBase, ICaliberArchiveUsed
	{
		public CtrlContradistinguish_MasterAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		/// <summary>
		/// Looks up one master by account and control archive key, and ToEntity turns the Find
		/// result into a single entity.
		/// </summary>
		public SELSARO.U8.Budget.BO.CtrlContradistinguish_Master GetCtrlContradistinguish_Master(string AccountID, string CtrlArchiveKey)
		{
			return ToEntity<SELSARO.U8.Budget.BO.CtrlContradistinguish_Master>(Find("cAccountID", AccountID, "cCtrlArchiveKey", CtrlArchiveKey));
		}

		/// <summary>
		/// 控制账套中预算档案(口径类型)CaliberType 的对照；p1 为控制档案，空时不限
		/// </summary>
		public SELSARO.U8.Budget.BO.CtrlContradistinguish_Master GetCtrlContradistinguish_MasterBudget(string cAccountID, string p1, string CaliberType)
		{
			// A null p1 is passed as an empty string, which makes the @p1='' test true, so a null
			// or empty control archive key matches any cCtrlArchiveKey. For example, p1=null
			// leaves only the account and cBudgetArchiveKey filters in force.
			return ToEntity<SELSARO.U8.Budget.BO.CtrlContradistinguish_Master>(Query("select * from BG_CtrlContradistinguish_Master where cAccountID=@p0"
				+ " and (@p1='' or cCtrlArchiveKey=@p1) and cBudgetArchiveKey=@p2", cAccountID, p1 ?? "", CaliberType));
		}

		public SELSARO.U8.Budget.BO.CtrlContradistinguish_MasterCollection GetCtrlContradistinguish_Masters(string AccountID)
		{
			return ToCollection<SELSARO.U8.Budget.BO.CtrlContradistinguish_MasterCollection>(Find("cAccountID", AccountID));
		}

		public void Delete(string cAccountID, string CtrlArchiveCode)
		{
			Remove("cAccountID", cAccountID, "cCtrlArchiveCode", CtrlArchiveCode);
		}

		public void Update(SELSARO.U8.Budget.BO.CtrlContradistinguish_MasterCollection ObjCtrlContradistinguish_MasterCollection)
		{
			Save(ObjCtrlContradistinguish_MasterCollection);
		}

		public bool IsArchiveUsed(string key, string name)
		{
			// Used gets the message naming the archive together with a count query, bound to key,
			// of master rows that use the archive as their budget archive.
			return Used("档案[" + name + "]已被控制对照使用", "select count(*) from BG_CtrlContradistinguish_Master where cBudgetArchiveKey=@p0", key);
		}

		public bool IsArchiveItemsUsed(string key, ArrayList itemCodes)
		{
			// key goes in first so it binds to @p0, and the same list is handed to InList for the
			// member codes and then used as the query's arguments.
			ArrayList values = new ArrayList();
			values.Add(key);
			string codes = InList(itemCodes, values);
			// The join from details to their master through cMasterID=cID limits the count to
			// members of this budget archive.
			return Used("档案[" + key + "]的成员已被控制对照使用", "select count(*) from BG_CtrlContradistinguish_Detail d inner join BG_CtrlContradistinguish_Master m on d.cMasterID=m.cID"
				+ " where m.cBudgetArchiveKey=@p0 and d.cBudgetArchiveCode in " + codes, values.ToArray());
		}
	}
}

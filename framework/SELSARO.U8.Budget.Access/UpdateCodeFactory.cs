// Part of the budget data-access layer (see AccessBase.cs): when a coding scheme re-codes an archive,
// each package of data that refers to the archive's codes takes the new codes.
using System.Collections;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.SystemFramework;

namespace SELSARO.U8.Budget.Access
{
	/// <summary>
	/// 一类引用档案编码的数据：档案改编码时改为新编码
	/// </summary>
	public interface IUpdateCode
	{
		/// <summary>
		/// 档案 key 的编码按 oldToNew(旧编码到新编码)改
		/// </summary>
		void Update(string key, Hashtable oldToNew);
	}

	/// <summary>
	/// Every updater it creates gets the factory's login and the caller's TransactionWrapper, so
	/// updates for several packages share that wrapper.
	/// </summary>
	public class UpdateCodeFactory
	{
		private readonly LoginData mLogin;
		private readonly TransactionWrapper mTransaction;

		public UpdateCodeFactory(LoginData login, TransactionWrapper transaction)
		{
			mLogin = login;
			mTransaction = transaction;
		}

		public IUpdateCode GetUpdateCodeAccessInstance(BGEnum.UpdateCodeEnum package)
		{
			// A package not listed here throws AppException with the package name, so each new
			// enum member needs its own case.
			switch (package)
			{
				case BGEnum.UpdateCodeEnum.CustomArchivePackage:
					return new CustomArchiveCodeUpdate(mLogin, mTransaction);
				case BGEnum.UpdateCodeEnum.ItemPackage:
					return new CaliberCodeUpdate(mLogin, mTransaction);
				case BGEnum.UpdateCodeEnum.CrosscheckPackag:
					return new CrosscheckCodeUpdate(mLogin, mTransaction);
			}
			throw new AppException("UpdateCode.NotSupported", package.ToString());
		}

		/// <summary>
		/// 自定义档案成员的分类编码与所属机构
		/// </summary>
		private class CustomArchiveCodeUpdate : AccessBase, IUpdateCode
		{
			public CustomArchiveCodeUpdate(LoginData login, TransactionWrapper transaction)
				: base(login, transaction)
			{
			}

			public void Update(string key, Hashtable oldToNew)
			{
				// Pairs are applied one at a time in Hashtable order. If a new code is also an old
				// code, such as A→B together with B→A, rows changed by one pair can be changed
				// again by another.
				foreach (DictionaryEntry code in oldToNew)
				{
					// cSortCode is rewritten only in items of archives whose cSortKey equals key.
					// With key "Organ", cOrganCode is also rewritten in items of every archive.
					Execute("update BG_CustomArchiveItem set cSortCode=@p2 where cSortCode=@p1 and cKey in (select cKey from BG_CustomArchive where cSortKey=@p0)", key, code.Key, code.Value);
					if (key == "Organ")
						Execute("update BG_CustomArchiveItem set cOrganCode=@p1 where cOrganCode=@p0", code.Key, code.Value);
				}
			}
		}

		/// <summary>
		/// 预算数据、执行数据与公式的口径编码
		/// </summary>
		private class CaliberCodeUpdate : AccessBase, IUpdateCode
		{
			/// <summary>
			/// Each listed table must have cCaliberKey1..3 and cCaliberCode1..3, because the
			/// statement is built for slots 1 to 3.
			/// </summary>
			private static readonly string[] Tables = { "BG_FormBGDatas", "BG_FormFactDatas", "BG_BudgetFormula", "BG_FactFormula", "BG_RefFormula" };

			public CaliberCodeUpdate(LoginData login, TransactionWrapper transaction)
				: base(login, transaction)
			{
			}

			public void Update(string key, Hashtable oldToNew)
			{
				foreach (DictionaryEntry code in oldToNew)
					foreach (string table in Tables)
						for (int i = 1; i <= 3; i++)
							Execute("update " + table + " set cCaliberCode" + i + "=@p2 where cCaliberKey" + i + "=@p0 and cCaliberCode" + i + "=@p1", key, code.Key, code.Value);
			}
		}

		/// <summary>
		/// 控制对照中的预算档案编码
		/// </summary>
		private class CrosscheckCodeUpdate : AccessBase, IUpdateCode
		{
			public CrosscheckCodeUpdate(LoginData login, TransactionWrapper transaction)
				: base(login, transaction)
			{
			}

			public void Update(string key, Hashtable oldToNew)
			{
				// Detail rows change only under masters whose cBudgetArchiveKey equals key.
				foreach (DictionaryEntry code in oldToNew)
					Execute("update BG_CtrlContradistinguish_Detail set cBudgetArchiveCode=@p2 where cBudgetArchiveCode=@p1"
						+ " and cMasterID in (select cID from BG_CtrlContradistinguish_Master where cBudgetArchiveKey=@p0)", key, code.Key, code.Value);
			}
		}
	}
}

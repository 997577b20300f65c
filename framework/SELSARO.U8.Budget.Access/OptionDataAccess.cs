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
	/// Reads and writes option rows by cName through the base helpers. It also clears budget data:
	/// by kind, rows whose form or version is gone, or downloaded forms.
	/// </summary>
	public class OptionDataAccess : AccessBase
	{
		public OptionDataAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public SELSARO.U8.Budget.BO.OptionData GetOptionData(string name)
		{
			// Find and ToEntity are given the cName filter to build a single OptionData.
			return ToEntity<SELSARO.U8.Budget.BO.OptionData>(Find("cName", name));
		}

		public SELSARO.U8.Budget.BO.OptionDataCollection GetOptionDatas()
		{
			return ToCollection<SELSARO.U8.Budget.BO.OptionDataCollection>(Find());
		}

		public bool Contains(string name)
		{
			return Count("cName", name) > 0;
		}

		/// <summary>
		/// 清除数据(类别见 OptionAccess.ClearData)，在调用者的事务里
		/// </summary>
		public void ClearDataAccess(int p0)
		{
			// The OptionAccess shares this object's login and transaction. A false result is
			// turned into an AppException carrying its reason.
			OptionAccess access = new OptionAccess(LoginInfo, Transaction);
			if (!access.ClearData(p0))
				throw new AppException(access.ShareString, 0);
		}

		public void Delete(string name)
		{
			Remove("cName", name);
		}

		public void Update(SELSARO.U8.Budget.BO.OptionDataCollection objs)
		{
			Save(objs);
		}

		/// <summary>
		/// 上次清除导入数据不成功的原因
		/// </summary>
		public string ShareString { get; set; }

		/// <summary>
		/// 清除没有预算表或机构的废弃预算数据
		/// </summary>
		public void ClearWasteBudgetData()
		{
			InTransaction(delegate
			{
				// This deletes numeric and text rows whose form is no longer in BG_Form or whose
				// version is no longer in BG_Version.
				foreach (string table in new string[] { "BG_FormBGDatas", "BG_FormBGTextDatas" })
					Execute("delete from " + table + " where cFormCode not in (select cFormCode from BG_Form) or cVersionCode not in (select cVersionCode from BG_Version)");
			});
		}

		/// <summary>
		/// 清除导入(集团下发)的数据：有本地编制状态的数据时不清除
		/// </summary>
		public bool ClearImport()
		{
			// The clear is refused when any downloaded form has a state number above UnEdit.
			if (Exists("select count(*) from BG_State s inner join BG_Form f on s.cFormCode=f.cFormCode where f.iSource=@p0 and s.iState>@p1",
				(int)BGEnum.SourceEnum.Download, (int)BGEnum.FormStatusEnum.UnEdit))
			{
				ShareString = "导入的预算表已有编制数据，不能清除";
				return false;
			}
			InTransaction(delegate
			{
				// Only the numeric and text data and the BG_Form rows of downloaded forms are
				// deleted here; BG_State and the form's part tables are left.
				Execute("delete from BG_FormBGDatas where cFormCode in (select cFormCode from BG_Form where iSource=@p0)", (int)BGEnum.SourceEnum.Download);
				Execute("delete from BG_FormBGTextDatas where cFormCode in (select cFormCode from BG_Form where iSource=@p0)", (int)BGEnum.SourceEnum.Download);
				Execute("delete from BG_Form where iSource=@p0", (int)BGEnum.SourceEnum.Download);
			});
			ShareString = "";
			return true;
		}
	}
}

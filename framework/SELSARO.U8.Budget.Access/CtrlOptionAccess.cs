// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class CtrlOptionAccess : AccessBase
	{
		public CtrlOptionAccess(LoginData login)
			: base(login)
		{
		}

		public CtrlOptionAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public bool Contains(string sysid)
		{
			// True when at least one row has this cSysid.
			return Count("cSysid", sysid) > 0;
		}

		public SELSARO.U8.Budget.BO.CtrlObjectCollection GetCtrlObjects()
		{
			// Find with no filter reads every control object row, while the overload below
			// restricts them to one account.
			return ToCollection<SELSARO.U8.Budget.BO.CtrlObjectCollection>(Find());
		}

		public SELSARO.U8.Budget.BO.CtrlObjectCollection GetCtrlObjects(string cAccountID)
		{
			return ToCollection<SELSARO.U8.Budget.BO.CtrlObjectCollection>(Find("cAccountID", cAccountID));
		}

		/// <summary>
		/// 控制选项换成给出的：受控对象(XML，BG_CtrlOption)、控制版本(逗号分隔的版本编码，BG_CtrlVersion)与控制账套(BG_CtrlAccount)；
		/// 成功为空串
		/// </summary>
		public string Update(string sCtrlObjectsXML, string lstVersion, SELSARO.U8.Budget.BO.CtrlAccountCollection objCtrlAccountCollection)
		{
			CtrlObjectCollection ctrlObjects = new CtrlObjectCollection();
			// The XML is parsed before the transaction block, so a parse failure happens before
			// any delete runs.
			ctrlObjects.ReadXml(sCtrlObjectsXML);
			// All three tables are emptied and refilled inside one InTransaction block, so
			// options, versions and accounts are replaced together.
			InTransaction(delegate
			{
				Execute("delete from BG_CtrlOption");
				SaveInto("BG_CtrlOption", ctrlObjects);
				Execute("delete from BG_CtrlVersion");
				// A null list counts as empty, and codes are trimmed with blank entries skipped,
				// so "A, ,B" inserts A and B.
				foreach (string versionCode in (lstVersion ?? "").Split(','))
				{
					if (versionCode.Trim() != "")
						Execute("insert into BG_CtrlVersion (cVersionCode, cStamp) values (@p0, @p1)", versionCode.Trim(), NewStamp());
				}
				Execute("delete from BG_CtrlAccount");
				SaveInto("BG_CtrlAccount", objCtrlAccountCollection);
			});
			// Returns the empty string whenever the block completes.
			return "";
		}

		/// <summary>
		/// 有已启用的控制规则
		/// </summary>
		public bool CheckForCtrlRuleStart()
		{
			// Exists gets a count query, and the result is true when any rule has bStartCtrl=1.
			return Exists("select count(*) from BG_CtrlRulesMaster where bStartCtrl=1");
		}
	}
}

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
			return Count("cSysid", sysid) > 0;
		}

		public SELSARO.U8.Budget.BO.CtrlObjectCollection GetCtrlObjects()
		{
			return ToCollection<SELSARO.U8.Budget.BO.CtrlObjectCollection>(Find());
		}

		public SELSARO.U8.Budget.BO.CtrlObjectCollection GetCtrlObjects(string cAccountID)
		{
			return ToCollection<SELSARO.U8.Budget.BO.CtrlObjectCollection>(Find("cAccountID", cAccountID));
		}

		public string Update(string sCtrlObjectsXML, string lstVersion, SELSARO.U8.Budget.BO.CtrlAccountCollection objCtrlAccountCollection)
		{
			Save(objCtrlAccountCollection, "cCtrlObjectsXML", sCtrlObjectsXML, "cLstVersion", lstVersion);
			return "";
		}

		/// <summary>
		/// 有已启用的控制规则
		/// </summary>
		public bool CheckForCtrlRuleStart()
		{
			return Exists("select count(*) from BG_CtrlRulesMaster where bStartCtrl=1");
		}
	}
}

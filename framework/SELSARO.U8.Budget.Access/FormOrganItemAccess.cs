// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class FormOrganItemAccess : AccessBase
	{
		public FormOrganItemAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public bool UpdateState(System.Collections.Hashtable h)
		{
			Save(h);
			return true;
		}

		public SELSARO.U8.Budget.BO.FormOrganItemCollection GetAllFormOrganItemByOrgan(string organCode)
		{
			return ToCollection<SELSARO.U8.Budget.BO.FormOrganItemCollection>(Find("cOrganCode", organCode));
		}

		public SELSARO.U8.Budget.BO.FormOrganItemCollection GetDownFormOrganItems(System.Collections.ArrayList formCodes, string sDestinationOrgCode)
		{
			return ToCollection<SELSARO.U8.Budget.BO.FormOrganItemCollection>(Find("cDestinationOrgCode", sDestinationOrgCode));
		}

		public SELSARO.U8.Budget.BO.FormOrganItemCollection GetFormOrganItemByForm(string formCode)
		{
			return ToCollection<SELSARO.U8.Budget.BO.FormOrganItemCollection>(Find("cFormCode", formCode));
		}

		public System.Collections.ArrayList GetNeedHideItems(string formCode, string organCode)
		{
			return Column(Find("cFormCode", formCode, "cOrganCode", organCode));
		}

		public void Add(System.Collections.ArrayList alAdd)
		{
			Save(alAdd);
		}

		public void Del(System.Collections.ArrayList alDel)
		{
			Save(alDel);
		}
	}
}

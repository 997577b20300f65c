// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class CtrlFactDatasAccess : AccessBase
	{
		public CtrlFactDatasAccess(LoginData login)
			: base(login)
		{
		}

		public CtrlFactDatasAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public SELSARO.U8.Budget.BO.CtrlFactDatasCellStructure GetCtrlFactDatasCellStructureFromDB(string cItemCode, string cTargetGroup)
		{
			return ToEntity<SELSARO.U8.Budget.BO.CtrlFactDatasCellStructure>(Find("cItemCode", cItemCode, "cTargetGroup", cTargetGroup));
		}

		public SELSARO.U8.Budget.BO.CtrlFactDatasCollection GetCtrlFactDatass(string cItemCode, string cTargetGroup)
		{
			return ToCollection<SELSARO.U8.Budget.BO.CtrlFactDatasCollection>(Find("cItemCode", cItemCode, "cTargetGroup", cTargetGroup));
		}

		public string GetCtrlReportData(string OuterXml)
		{
			return Str(First(Find("cOuterXml", OuterXml)));
		}

		public string GetFactDatasForListForm(string formCode)
		{
			return Str(First(Find("cFormCode", formCode)));
		}

		public void Delete(string cItemCode, string cTargetGroup)
		{
			Remove("cItemCode", cItemCode, "cTargetGroup", cTargetGroup);
		}

		public void Update(SELSARO.U8.Budget.BO.CtrlFactDatasCollection objCtrlFactDatasCollection)
		{
			Save(objCtrlFactDatasCollection);
		}
	}
}

// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class ControlRuleAccess : AccessBase
	{
		public ControlRuleAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public SELSARO.U8.Budget.BO.CtrlRuleCollection GetAllCtrlRule()
		{
			return ToCollection<SELSARO.U8.Budget.BO.CtrlRuleCollection>(Find());
		}

		public string DelCtrlRule(string cItemcode, string cTargetGroup, string tStamp, bool p3)
		{
			Remove("cItemcode", cItemcode, "cTargetGroup", cTargetGroup, "cTStamp", tStamp, "bP3", p3);
			return default(string);
		}

		public string IsCtrlRuleStart(string cItemcode, string cTargetGroup)
		{
			return Str(First(Find("cItemcode", cItemcode, "cTargetGroup", cTargetGroup)));
		}

		public string SetCtrlRuleStart(string cItemcode, string cTargetGroup, string bStart, string tStamp)
		{
			return Str(First(Find("cItemcode", cItemcode, "cTargetGroup", cTargetGroup, "cStart", bStart, "cTStamp", tStamp)));
		}
	}
}

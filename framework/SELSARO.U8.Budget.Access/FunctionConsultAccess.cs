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
	/// Loads the parameter references of a function together with the values defined for those
	/// references.
	/// </summary>
	public class FunctionConsultAccess : AccessBase
	{
		public FunctionConsultAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}

		/// <summary>
		/// 函数的参数参照(BG_FunctionConsult)及各参照的取值(BG_DefConsult)
		/// </summary>
		public FunctionConsultData GetFunctionConsultDataByFuncName(string funcName)
		{
			FunctionConsultData data = new FunctionConsultData();
			FillInto(data.Tables[FunctionConsultData.FunctionConsult_Table], "select * from BG_FunctionConsult where cFuncName=@p0 order by iOrder", funcName);
			// The subquery limits BG_DefConsult to the consult keys used by the function's own
			// parameters, and reuses the same funcName parameter.
			FillInto(data.Tables[FunctionConsultData.DefConsult_Table], "select * from BG_DefConsult where cKey in (select cConsultKey from BG_FunctionConsult where cFuncName=@p0)", funcName);
			return data;
		}
	}
}

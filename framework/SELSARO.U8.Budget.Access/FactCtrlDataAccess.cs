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
	/// Reads the fact data structure for one item code and target code pair.
	/// </summary>
	public class FactCtrlDataAccess : AccessBase
	{
		public FactCtrlDataAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public SELSARO.U8.Budget.BO.Alert.FactDataStructure GetFactDataStructure(string ItemCode, string cTargetCode)
		{
			// Find filters on two column/value pairs, and ToDataSet loads the result into the
			// typed FactDataStructure dataset.
			return ToDataSet<SELSARO.U8.Budget.BO.Alert.FactDataStructure>(Find("cItemCode", ItemCode, "cTargetCode", cTargetCode));
		}
	}
}

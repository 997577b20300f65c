// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class AlertSetAccess : AccessBase
	{
		public AlertSetAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public SELSARO.U8.Budget.BO.Alert.AlertFormulas GetAlertFormulas()
		{
			return ToCollection<SELSARO.U8.Budget.BO.Alert.AlertFormulas>(Find());
		}

		public SELSARO.U8.Budget.BO.Alert.AlertFormulas GetAlertFormulas(string cItemCode, string cTargetCode)
		{
			return ToCollection<SELSARO.U8.Budget.BO.Alert.AlertFormulas>(Find("cItemCode", cItemCode, "cTargetCode", cTargetCode));
		}

		public SELSARO.U8.Budget.BO.Alert.AlertFormulas GetAlertFormulas(string SourceName)
		{
			return ToCollection<SELSARO.U8.Budget.BO.Alert.AlertFormulas>(Find("cSourceName", SourceName));
		}

		public SELSARO.U8.Budget.BO.Alert.AlertFormulas GetAlertFormulas(System.Xml.XmlDocument doc)
		{
			return ToCollection<SELSARO.U8.Budget.BO.Alert.AlertFormulas>(Find());
		}

		public void DeleteAlertFormula(string[] alertIds)
		{
			Remove("cAlertIds", alertIds);
		}

		public void Update(SELSARO.U8.Budget.BO.Alert.AlertFormulas updateFormulas)
		{
			Save(updateFormulas);
		}

		public void ValidityData(SELSARO.U8.Budget.BO.Alert.AlertFormulas updateFormulas)
		{
			Save(updateFormulas);
		}
	}
}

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
	/// Alert-formula access: each method is one call to an AccessBase helper, and the readers turn
	/// the rows they get into an AlertFormulas collection.
	/// </summary>
	public class AlertSetAccess : AccessBase
	{
		public AlertSetAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public SELSARO.U8.Budget.BO.Alert.AlertFormulas GetAlertFormulas()
		{
			// No filter, so every alert formula in the table is returned.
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

		/// <summary>
		/// 来源不在 doc 所列(根下各元素的文字)之中的预警公式
		/// </summary>
		public SELSARO.U8.Budget.BO.Alert.AlertFormulas GetAlertFormulas(System.Xml.XmlDocument doc)
		{
			ArrayList names = new ArrayList();
			// Every child node of the root adds its InnerText, whatever its node type, so a
			// comment or text node under the root also becomes an excluded source name.
			foreach (System.Xml.XmlNode node in doc.DocumentElement.ChildNodes)
				names.Add(node.InnerText);
			ArrayList values = new ArrayList();
			// With no names the where clause is dropped and all formulas come back; otherwise
			// values is handed to InList and then passed to Query as the parameters, so its
			// placeholders and values stay in step.
			return ToCollection<SELSARO.U8.Budget.BO.Alert.AlertFormulas>(Query("select * from " + TableName
				+ (names.Count == 0 ? "" : " where cSourceName not in " + InList(names, values)), values.ToArray()));
		}

		public void DeleteAlertFormula(string[] alertIds)
		{
			Remove("cAlertID", alertIds);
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

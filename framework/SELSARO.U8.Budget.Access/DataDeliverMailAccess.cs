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
	/// Reads and writes mail-delivery records keyed by the column cId. Each method passes a column
	/// name and value to a base-class helper instead of building SQL here.
	/// </summary>
	public class DataDeliverMailAccess : AccessBase
	{
		public DataDeliverMailAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}
	
		public SELSARO.U8.Budget.SystemFramework.DataExchange.DataDeliverMail GetDataDeliverMail(string id)
		{
			// Find selects the rows whose cId equals id, and ToEntity turns the result into a
			// single DataDeliverMail.
			return ToEntity<SELSARO.U8.Budget.SystemFramework.DataExchange.DataDeliverMail>(Find("cId", id));
		}

		public SELSARO.U8.Budget.SystemFramework.DataExchange.DataDeliverMailCollection GetDataDeliverMails()
		{
			return ToCollection<SELSARO.U8.Budget.SystemFramework.DataExchange.DataDeliverMailCollection>(Find());
		}

		public bool Contains(string id)
		{
			// True when Count finds at least one row with this cId, so several rows with the same
			// id also give true.
			return Count("cId", id) > 0;
		}

		public void Delete(string id)
		{
			Remove("cId", id);
		}

		public void Update(object objs)
		{
			// The object goes to Save as it is, with no type check here.
			Save(objs);
		}
	}
}

// Part of the budget data-access layer (see AccessBase.cs).
using System;
using System.Collections;
using System.Data;
using System.Data.SqlClient;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class HypothesisAccess : AccessBase
	{
		public HypothesisAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}

		public HypothesisAccess(string connectionString)
			: base(connectionString)
		{
		}
	
		public string ShareString { get; set; }

		public bool Contains(string hypcode)
		{
			return Count("cHypcode", hypcode) > 0;
		}

		public bool IsEntityUnitUsedByHyp()
		{
			return Count() > 0;
		}

		public SELSARO.U8.Budget.BO.Hypothesis GetHypothesis(string hypcode)
		{
			return ToEntity<SELSARO.U8.Budget.BO.Hypothesis>(Find("cHypcode", hypcode));
		}

		public SELSARO.U8.Budget.BO.HypothesisCollection GetHypothesiss()
		{
			return ToCollection<SELSARO.U8.Budget.BO.HypothesisCollection>(Find());
		}

		public System.Data.DataSet GetDownHypData()
		{
			DataSet result = new DataSet();
			result.Tables.Add(Find());
			return result;
		}

		public void ConvertGroupHypothesisesToCustom()
		{
			ConvertSourceToCustom();
		}

		public void Delete(string hypcode)
		{
			Remove("cHypcode", hypcode);
		}

		public void ReceiveDownHypData(System.Data.SqlClient.SqlCommand cmd, System.Data.DataSet dataset)
		{
			Use(cmd);
			Save(dataset);
		}

		public void Update(SELSARO.U8.Budget.BO.HypothesisCollection hypCollection)
		{
			Save(hypCollection);
		}
	}
}

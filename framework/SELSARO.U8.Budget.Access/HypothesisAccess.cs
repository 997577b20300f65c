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
	/// Hypothesis access, keyed by cHypcode. As an IReference it also serves code and name lookups
	/// on BG_Hypothesis.
	/// </summary>
	public class HypothesisAccess : AccessBase, IReference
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
			// True when at least one row has this code.
			return Count("cHypcode", hypcode) > 0;
		}

		/// <summary>
		/// 是否有假设按预算机构(EntityUnit)口径
		/// </summary>
		public bool IsEntityUnitUsedByHyp()
		{
			// The same parameter @p0 is compared with all three caliber key columns, so a
			// hypothesis counts if EntityUnit is in any of them.
			return Exists("select count(*) from BG_Hypothesis where cCaliberKey1=@p0 or cCaliberKey2=@p0 or cCaliberKey3=@p0", "EntityUnit");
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
			// Wraps the whole hypothesis table in a new DataSet as its only table.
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
			// Use(cmd) is called before Save, so the given command is in place before the dataset
			// is written.
			Use(cmd);
			Save(dataset);
		}

		public void Update(SELSARO.U8.Budget.BO.HypothesisCollection hypCollection)
		{
			Save(hypCollection);
		}

		/// <summary>
		/// 假设的一行，没有时为 null
		/// </summary>
		public DataRow GetHypDataRow(string hypCode)
		{
			DataTable table = Query("select * from BG_Hypothesis where cHypCode=@p0", hypCode);
			// Only the first row is returned. An unknown code gives null, which GetHypothesisValue
			// checks for.
			return table.Rows.Count == 0 ? null : table.Rows[0];
		}

		/// <summary>
		/// 参照用的假设列表(XML)
		/// </summary>
		public string GetHypReferenceData()
		{
			DataSet ds = new DataSet("HypothesisData");
			DataTable table = Query("select cHypCode, cHypName, iGrade, bEnd, iHypType, cCaliberKey1, cCaliberKey2, cCaliberKey3 from BG_Hypothesis order by cHypCode");
			// GetXml uses the DataSet name and table name as element names, so the XML has
			// HypothesisData as root and one BG_Hypothesis element per row.
			table.TableName = "BG_Hypothesis";
			ds.Tables.Add(table);
			return ds.GetXml();
		}

		/// <summary>
		/// 各行(cHypCode)填上假设的值与类型
		/// </summary>
		public DataTable GetHypothesisValue(DataTable table)
		{
			// Columns are added only if missing, so the call works both on bare tables and on
			// tables already filled once.
			if (!table.Columns.Contains("fHypValue"))
				table.Columns.Add("fHypValue", typeof(double));
			if (!table.Columns.Contains("iHypType"))
				table.Columns.Add("iHypType", typeof(int));
			foreach (DataRow row in table.Rows)
			{
				// Runs one query per row. Rows whose code is not found keep their previous values,
				// which is DBNull in a column just added.
				DataRow hyp = GetHypDataRow(Str(row["cHypCode"]));
				if (hyp != null)
				{
					row["fHypValue"] = hyp["fHypValue"];
					row["iHypType"] = hyp["iHypType"];
				}
			}
			return table;
		}

		public ArrayList GetMatchedItems(string cKey, QueryCondition condition)
		{
			return MatchedItems("BG_Hypothesis", "cHypCode", "cHypName", condition, "");
		}

		public CodeName GetCodeName(string cKey, string text)
		{
			return CodeNameOf("BG_Hypothesis", "cHypCode", "cHypName", text, "");
		}
	}
}

// The form-state data set of the budget entities (part 096, SELSARO.U8.Budget.BO), missing from the
// part; written from its callers and compiled into that assembly.
using System;
using System.Collections;
using System.Data;

namespace SELSARO.U8.Budget.BO.MakingData
{
	/// <summary>
	/// 预算表状态数据集：表BG_State
	/// </summary>
	[Serializable]
	public class StateData : DataSet
	{
		/// <summary>
		/// Holds one typed table, BG_State, with six string columns and four int columns, built in
		/// the constructor and exposed as a property. The table's overrides make every row a
		/// BG_StateRow, although only cOrganCode and iState have typed properties; the other
		/// columns are read by name.
		/// </summary>
		private BG_StateDataTable mTable;

		public StateData()
		{
			mTable = new BG_StateDataTable();
			Tables.Add(mTable);
		}

		public BG_StateDataTable BG_State
		{
			get { return mTable; }
		}

		[Serializable]
		public class BG_StateDataTable : DataTable, IEnumerable
		{
			public BG_StateDataTable()
				: base("BG_State")
			{
				foreach (string name in new string[] { "cFormCode", "cOrganCode", "cVersionCode", "cOrganizer", "cSubmit", "cAuditor" })
					Columns.Add(name, typeof(string));
				foreach (string name in new string[] { "iState", "iFormOrder", "iSource", "iFormType" })
					Columns.Add(name, typeof(int));
			}

			public int Count
			{
				get { return Rows.Count; }
			}

			public BG_StateRow this[int index]
			{
				get { return (BG_StateRow)Rows[index]; }
			}

			/// <summary>
			/// Makes NewRow and loaded rows BG_StateRow, so the indexer's cast holds.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new BG_StateRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(BG_StateRow);
			}

			protected override DataTable CreateInstance()
			{
				// Clone and Copy get a table with the same columns and row class through this.
				return new BG_StateDataTable();
			}

			public IEnumerator GetEnumerator()
			{
				return Rows.GetEnumerator();
			}
		}

		public class BG_StateRow : DataRow
		{
			internal BG_StateRow(DataRowBuilder builder)
				: base(builder)
			{
			}

			public string cOrganCode { get { return Convert.ToString(this["cOrganCode"]); } set { this["cOrganCode"] = value; } }
			/// <summary>
			/// Convert.ToInt32 throws on a DBNull iState, while cOrganCode reads DBNull as an empty
			/// string.
			/// </summary>
			public int iState { get { return Convert.ToInt32(this["iState"]); } set { this["iState"] = value; } }
		}
	}
}

// The typed budget-data set that the budget data entities derive from (part 096,
// SELSARO.U8.Budget.BO), missing from the part; written from its callers and compiled into that assembly.
using System;
using System.Collections;
using System.Data;

namespace SELSARO.U8.Budget.BO.MakingData
{
	/// <summary>
	/// 预算数据原型：表BG_FormBGDatas，每行一个项目、指标及口径的十二期数据
	/// </summary>
	[Serializable]
	public class BudgetDataAntetype : DataSet
	{
		/// <summary>
		/// Holds one typed table, BG_FormBGDatas, created in the constructor and exposed through a
		/// property; its rows carry version, form, item and target codes, three caliber key/code
		/// pairs and twelve double period values. The table overrides the DataTable row factory so
		/// that every row it makes, including rows from NewRow and from Clone, is a
		/// BG_FormBGDatasRow, which lets callers cast rows and read typed properties. Period values
		/// have no typed properties and are reached by column name, fPeriod1 to fPeriod12.
		/// </summary>
		private BG_FormBGDatasDataTable mTable;

		public BudgetDataAntetype()
		{
			mTable = new BG_FormBGDatasDataTable();
			// Adding the table here makes it the set's only table from construction on.
			Tables.Add(mTable);
		}

		public BG_FormBGDatasDataTable BG_FormBGDatas
		{
			get { return mTable; }
		}

		[Serializable]
		public class BG_FormBGDatasDataTable : DataTable, IEnumerable
		{
			public BG_FormBGDatasDataTable()
				: base("BG_FormBGDatas")
			{
				// Column count: one Guid, ten strings, a short, an int, a bool and twelve period
				// doubles, 26 in all.
				Columns.Add("cFBDId", typeof(Guid));
				foreach (string name in new string[] { "cVersionCode", "cFormCode", "cItemCode", "cTargetCode", "cCaliberKey1", "cCaliberCode1", "cCaliberKey2", "cCaliberCode2", "cCaliberKey3", "cCaliberCode3" })
					Columns.Add(name, typeof(string));
				Columns.Add("iPeriodType", typeof(short));
				Columns.Add("iRowID", typeof(int));
				Columns.Add("bDynamic", typeof(bool));
				// Twelve monthly slots; seasonal and yearly data reuse some of them through the
				// period mapping in DataConvert.
				for (int i = 1; i <= 12; i++)
					Columns.Add("fPeriod" + i, typeof(double));
			}

			public int Count
			{
				get { return Rows.Count; }
			}

			public BG_FormBGDatasRow this[int index]
			{
				get { return (BG_FormBGDatasRow)Rows[index]; }
			}

			public DataColumn fPeriod1Column
			{
				get { return Columns["fPeriod1"]; }
			}

			public BG_FormBGDatasRow NewBG_FormBGDatasRow()
			{
				return (BG_FormBGDatasRow)NewRow();
			}

			/// <summary>
			/// DataTable calls this for every new row, so NewRow and loaded rows come back as
			/// BG_FormBGDatasRow; without it the casts in the indexer and in NewBG_FormBGDatasRow
			/// would throw.
			/// </summary>
			protected override DataRow NewRowFromBuilder(DataRowBuilder builder)
			{
				return new BG_FormBGDatasRow(builder);
			}

			protected override Type GetRowType()
			{
				return typeof(BG_FormBGDatasRow);
			}

			/// <summary>
			/// Clone and Copy build their new table through this, keeping the typed columns and the
			/// row class.
			/// </summary>
			protected override DataTable CreateInstance()
			{
				return new BG_FormBGDatasDataTable();
			}

			/// <summary>
			/// Enumeration walks Rows, which includes rows marked Deleted.
			/// </summary>
			public IEnumerator GetEnumerator()
			{
				return Rows.GetEnumerator();
			}
		}

		public class BG_FormBGDatasRow : DataRow
		{
			/// <summary>
			/// Internal, so rows are built only through the table's NewRowFromBuilder.
			/// </summary>
			internal BG_FormBGDatasRow(DataRowBuilder builder)
				: base(builder)
			{
			}

			/// <summary>
			/// The Guid cast throws InvalidCastException when the cell is DBNull.
			/// </summary>
			public Guid cFBDId { get { return (Guid)this["cFBDId"]; } set { this["cFBDId"] = value; } }
			/// <summary>
			/// Convert.ToString turns a DBNull cell into an empty string, so unset codes read as
			/// "".
			/// </summary>
			public string cVersionCode { get { return Convert.ToString(this["cVersionCode"]); } set { this["cVersionCode"] = value; } }
			public string cFormCode { get { return Convert.ToString(this["cFormCode"]); } set { this["cFormCode"] = value; } }
			public string cItemCode { get { return Convert.ToString(this["cItemCode"]); } set { this["cItemCode"] = value; } }
			public string cTargetCode { get { return Convert.ToString(this["cTargetCode"]); } set { this["cTargetCode"] = value; } }
			public string cCaliberKey1 { get { return Convert.ToString(this["cCaliberKey1"]); } set { this["cCaliberKey1"] = value; } }
			public string cCaliberCode1 { get { return Convert.ToString(this["cCaliberCode1"]); } set { this["cCaliberCode1"] = value; } }
			public string cCaliberKey2 { get { return Convert.ToString(this["cCaliberKey2"]); } set { this["cCaliberKey2"] = value; } }
			public string cCaliberCode2 { get { return Convert.ToString(this["cCaliberCode2"]); } set { this["cCaliberCode2"] = value; } }
			public string cCaliberKey3 { get { return Convert.ToString(this["cCaliberKey3"]); } set { this["cCaliberKey3"] = value; } }
			public string cCaliberCode3 { get { return Convert.ToString(this["cCaliberCode3"]); } set { this["cCaliberCode3"] = value; } }
			/// <summary>
			/// Convert.ToInt16, ToInt32 and ToBoolean throw on a DBNull cell, so these three need
			/// their columns set before they are read.
			/// </summary>
			public short iPeriodType { get { return Convert.ToInt16(this["iPeriodType"]); } set { this["iPeriodType"] = value; } }
			public int iRowID { get { return Convert.ToInt32(this["iRowID"]); } set { this["iRowID"] = value; } }
			public bool bDynamic { get { return Convert.ToBoolean(this["bDynamic"]); } set { this["bDynamic"] = value; } }
		}
	}
}

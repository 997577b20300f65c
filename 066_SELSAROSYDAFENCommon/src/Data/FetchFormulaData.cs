using System;
using System.Data;
using System.Runtime.Serialization;

namespace SELSARO.SYDAFEN.Common.Data
{
	/// <summary>
	/// 取数公式数据类: a sample's U8 fetch formulas for a company (HB_FetchFormula table).
	/// </summary>
	[Serializable]
	[System.ComponentModel.DesignerCategory("Code")]
	public class FetchFormulaData : DataBase
	{
		public const string FETCHFORMULA_TABLE = "HB_FetchFormula";
		public const string FORMULAID          = "FormulaID";
		public const string SAMPLEID           = "SampleID";
		public const string FIRMCODE           = "FirmCode";
		public const string SHEETID            = "SheetID";
		public const string ROWKEYLOCATION     = "RowKeyLocation";
		public const string ROWKEYVALUE        = "RowKeyValue";
		public const string COLKEYLOCATION     = "ColKeyLocation";
		public const string COLKEYVALUE        = "ColKeyValue";
		public const string FORMULASTRING      = "FormulaString";
		public const string U8SERVICEGUID      = "U8ServiceGUID";

		public FetchFormulaData(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		public FetchFormulaData()
		{
			BuildDataTables();
		}

		private void BuildDataTables()
		{
			DataTable table = new DataTable(FETCHFORMULA_TABLE);
			DataColumnCollection columns = table.Columns;
			columns.Add(FORMULAID, typeof(int));
			columns.Add(SAMPLEID, typeof(int));
			columns.Add(FIRMCODE, typeof(string));
			columns.Add(SHEETID, typeof(int));
			columns.Add(ROWKEYLOCATION, typeof(int));
			columns.Add(ROWKEYVALUE, typeof(string));
			columns.Add(COLKEYLOCATION, typeof(int));
			columns.Add(COLKEYVALUE, typeof(string));
			columns.Add(FORMULASTRING, typeof(string));
			columns.Add(U8SERVICEGUID, typeof(string));
			Tables.Add(table);
		}
	}
}

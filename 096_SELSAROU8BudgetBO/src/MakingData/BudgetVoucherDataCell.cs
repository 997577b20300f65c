/*
 * A DataSet whose constructor creates one table, named BudgetVoucherDataCell, with a column for
 * each field constant. Callers address the table and its columns through these constants, so
 * changing a constant's value renames the column for every user. Most columns hold strings,
 * including the sequence, budget value, period type and period. The two id columns hold Guid
 * values, and the input and read-only flags hold bool.
 */
using System;
using System.Data;

namespace SELSARO.U8.Budget.BO.MakingData
{
	public class BudgetVoucherDataCell : System.Data.DataSet
	{
		/// <summary>
		/// TableName is both the table's name and the key for Tables[TableName].
		/// </summary>
		public const String TableName = "BudgetVoucherDataCell";
		public const String cBudgetDataID_Field = "cBudgetDataID";  
		public const String iSequence_Field = "iSequence";
		public const String cSummary_Field = "cSummary";
		public const String fBudgetValue_Field = "fBudgetValue"; 
		public const String cVoucherYear_Field = "cVoucherYear";
		public const String iPeriodType_Field = "iPeriodType";   
		public const String iPeriod_Field = "iPeriod";
		public const String cItemCode_Field = "cItemCode";
		public const String cTargetCode_Field = "cTargetCode";
		public const String bInput_Field = "bInput";
		public const String bReadOnly_Field = "bReadOnly";
		public const String CaliberKey1_Field   = "cCaliberKey1";
		public const String CaliberCode1_Field  = "cCaliberCode1";
		public const String CaliberKey2_Field   = "cCaliberKey2";
		public const String CaliberCode2_Field  = "cCaliberCode2";
		public const String CaliberKey3_Field   = "cCaliberKey3";
		public const String CaliberCode3_Field  = "cCaliberCode3";
		public const String cVoucherRowGUID_Field = "cVoucherRowGUID";

		public const String cCustomItem1_Field ="cCustomItem1";
		public const String cCustomItem2_Field ="cCustomItem2";
		public const String cCustomItem3_Field ="cCustomItem3";
		public const String cCustomItem4_Field ="cCustomItem4";
		public const String cCustomItem5_Field ="cCustomItem5";		
		public const String cCustomItem6_Field ="cCustomItem6";
		public const String cCustomItem7_Field ="cCustomItem7";
		public const String cCustomItem8_Field ="cCustomItem8";
		public const String cCustomItem9_Field ="cCustomItem9";
		public const String cCustomItem10_Field ="cCustomItem10";

		public BudgetVoucherDataCell()
		{
			// The table exists as soon as the object is built; calling BuildDataTables a second
			// time would throw on the duplicate table name.
			BuildDataTables();
		}

		private void BuildDataTables()
		{
			DataTable cell = new DataTable(TableName);
			DataColumnCollection columns = cell.Columns;

			// Column order follows these Add calls, so any access by column index depends on this
			// sequence.
			columns.Add(CaliberKey1_Field, typeof(string));
			columns.Add(CaliberCode1_Field, typeof(string));
			columns.Add(CaliberKey2_Field, typeof(string));
			columns.Add(CaliberCode2_Field, typeof(string));
			columns.Add(CaliberKey3_Field, typeof(string));
			columns.Add(CaliberCode3_Field, typeof(string));
			columns.Add(cBudgetDataID_Field, typeof(Guid));  
			columns.Add(iSequence_Field, typeof(string));
			columns.Add(cSummary_Field, typeof(string));
			// fBudgetValue is stored as text, so arithmetic needs a parse first, and sorting
			// compares strings: "10" sorts before "9".
			columns.Add(fBudgetValue_Field, typeof(string)); 
			columns.Add(cCustomItem1_Field,typeof(string));
			columns.Add(cCustomItem2_Field,typeof(string));
			columns.Add(cCustomItem3_Field,typeof(string));
			columns.Add(cCustomItem4_Field,typeof(string));
			columns.Add(cCustomItem5_Field,typeof(string));
			columns.Add(cCustomItem6_Field,typeof(string));
			columns.Add(cCustomItem7_Field,typeof(string));
			columns.Add(cCustomItem8_Field,typeof(string));
			columns.Add(cCustomItem9_Field,typeof(string));
			columns.Add(cCustomItem10_Field,typeof(string));
			columns.Add(cItemCode_Field, typeof(string));
			columns.Add(cTargetCode_Field, typeof(string));
			// Period type and period are also strings, so they compare as text in filters and
			// sorts.
			columns.Add(iPeriodType_Field, typeof(string));   
			columns.Add(iPeriod_Field, typeof(string));

			columns.Add(bInput_Field, typeof(bool));
			columns.Add(bReadOnly_Field, typeof(bool));
			columns.Add(cVoucherRowGUID_Field, typeof(Guid)); 

			// New rows get bInput true and bReadOnly false unless set; every other column defaults
			// to DBNull.
			columns[bInput_Field].DefaultValue = true;
			columns[bReadOnly_Field].DefaultValue = false;

			Tables.Add(cell);
		}
	}
}

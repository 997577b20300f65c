// Data sets of the older budget common layer (part 053, SELSARO.U8.Budget.Common.Data) that the
// part lacks, written from their callers in the rules (098) and compiled into that assembly.
using System;
using System.Data;

namespace SELSARO.U8.Budget.Common.Data
{
	/// <summary>
	/// 调整单：单头(RegulateInfoTable)与单身(RegulateContentTable，列由查询给出)
	/// </summary>
	public class RegulateData : DataSet
	{
		/// <summary>
		/// Builds three schema-only data sets for the rules: a regulate bill with a fixed header
		/// table and a column-less content table, a formula set of BG_Formula rows, and a
		/// table-authorization set. Public constants hold the table names so callers can reach each
		/// table by name; each constructor adds its tables at once, with no rows.
		/// </summary>
		public const string InfoTable = "RegulateInfoTable";
		public const string ContentTable = "RegulateContentTable";

		public RegulateData()
		{
			DataTable info = new DataTable(InfoTable);
			info.Columns.Add("cBillCode", typeof(string));
			// The regulate date is kept in a string column, so values are stored and compared as
			// text, not as dates.
			info.Columns.Add("dRegulateDate", typeof(string));
			info.Columns.Add("cFormCode", typeof(string));
			info.Columns.Add("cVersionCode", typeof(string));
			info.Columns.Add("cVersionName", typeof(string));
			info.Columns.Add("cOrganCode", typeof(string));
			info.Columns.Add("cDepName", typeof(string));
			info.Columns.Add("cOrganizer", typeof(string));
			info.Columns.Add("cSubmit", typeof(string));
			info.Columns.Add("iType", typeof(short));
			info.Columns.Add("cType", typeof(string));
			info.Columns.Add("iState", typeof(short));
			Tables.Add(info);
			// The content table gets no columns here; whatever fills it must bring its own schema.
			Tables.Add(new DataTable(ContentTable));
		}
	}

	/// <summary>
	/// 取数公式：每行一个项目指标的预算数(bTypeFlag=1)或执行数公式
	/// </summary>
	public class FormulaData : DataSet
	{
		public const string FormulaTable = "BG_Formula";

		public FormulaData()
		{
			DataTable table = new DataTable(FormulaTable);
			table.Columns.Add("cItemCode", typeof(string));
			table.Columns.Add("cTargetCode", typeof(string));
			table.Columns.Add("bTypeFlag", typeof(bool));
			table.Columns.Add("cExpression", typeof(string));
			table.Columns.Add("cCaliberKey1", typeof(string));
			table.Columns.Add("cCaliberKey2", typeof(string));
			table.Columns.Add("cCaliberKey3", typeof(string));
			Tables.Add(table);
		}
	}

	/// <summary>
	/// 预算表的用户授权：用户或用户组对某预算表的读写权
	/// </summary>
	public class TableAuthData : DataSet
	{
		/// <summary>
		/// The constant names the table both here and for callers looking it up in Tables.
		/// </summary>
		public const string AuthTable = "TableAuth";

		public TableAuthData()
		{
			DataTable table = new DataTable(AuthTable);
			table.Columns.Add("cUserId", typeof(string));
			table.Columns.Add("cACCode", typeof(string));
			table.Columns.Add("isUserGroup", typeof(int));
			table.Columns.Add("cBusObID", typeof(string));
			table.Columns.Add("cClassCode", typeof(string));
			table.Columns.Add("cFuncID", typeof(string));
			table.Columns.Add("IsDefault", typeof(bool));
			Tables.Add(table);
		}
	}
}

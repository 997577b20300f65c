/*
 * Defines a single-table DataSet of fetch templates: each row ties a sample ID to a sheet, a
 * column, a row and a content string, plus an IsAddTable flag. The parameterless constructor
 * builds the table; the serialization constructor leaves the layout to the base class.
 */
using System;
using System.Data;
using System.ComponentModel;
using System.Runtime.Serialization;
namespace SELSARO.SYDAFEN.Common.Data
{ 
	/// <summary>
	/// FetchTempleteData 的摘要说明。
	/// </summary>
	[Serializable()]
	[DesignerCategory("Code")]
	public class FetchTempleteData : DataBase
	{
		/// <summary>
		/// Deserialization path; BuildDataTables is not called here, so the table comes from what
		/// the base constructor restores.
		/// </summary>
		public FetchTempleteData(SerializationInfo info, StreamingContext context) 
			: 
			base(info, context) 
		{
		}

		public FetchTempleteData()
		{
			BuildDataTables();
		}

		#region 表名
		/// <summary>
		/// 取数公式表名。
		/// </summary>
		public const string FETCHTEMPLET_TABLE = "HB_FetchTemplete";
		#endregion

		#region 学段
		/// <summary>
		/// SAMPLE_ID
		/// </summary>
		public const string SAMPLE_ID	= "SampleID";
		/// <summary>
		/// IS_ADDTABLE
		/// </summary>
		public const string ISADDTABLE	= "IsAddTable";
		/// <summary>
		/// SHEET
		/// </summary>
		public const string SHEET	= "Sheet";
		/// <summary>
		/// COL
		/// </summary>
		public const string COL	= "Col";
		/// <summary>
		/// ROW
		/// </summary>
		public const string ROW	= "Row";
		/// <summary>
		/// CONTENT
		/// </summary>
		public const string CONTENT	= "Content";
	
		#endregion
		
		private void BuildDataTables()
		{

			DataTable tbl = new DataTable(FETCHTEMPLET_TABLE);
			DataColumnCollection cols=tbl.Columns;

			// Only SampleID is numeric; the flag, sheet, column and row are all strings, so row
			// and column values compare as text, where "10" sorts before "9".
			cols.Add(SAMPLE_ID,typeof(Int32));
			cols.Add(ISADDTABLE,typeof(string));
			cols.Add(SHEET,typeof(string));
			cols.Add(COL,typeof(string));
			cols.Add(ROW,typeof(string));
			cols.Add(CONTENT,typeof(string));

			this.Tables.Add(tbl);

		}//一个函数=一个表
	}
}

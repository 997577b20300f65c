/*
 * A DataSet subclass whose constructor builds two empty tables, BG_FunctionConsult with ten
 * columns and BG_DefConsult with five. Every table and column is named through the public
 * constants, so callers can refer to the same names. The two tables share the cFLID and
 * cConsultKey column names, but no primary key, relation or constraint links them, and the
 * constructor adds no rows.
 */
using System;
using System.Data;
using System.ComponentModel;

namespace SELSARO.U8.Budget.BO
{
	/// <summary>
	/// FunctionConsultData
	/// </summary>
	[Serializable()]
	[DesignerCategory("Code")]
	public class FunctionConsultData : DataSet 
	{
        public FunctionConsultData()
		{
			BuildDataTables();
		}
		
		#region 构造函数处理
		
		#region 表、字段名
		///<summary>
		///表名常数
		///</summary>
		public const string FunctionConsult_Table = "BG_FunctionConsult";
        public const string DefConsult_Table = "BG_DefConsult";
        
		///<summary>
		///列名常数
		///</summary>
		public const string cFlID_Field = "cFLID";
		public const string cFuncName_Field = "cFuncName";
		public const string iOrder_Field = "iOrder";
		public const string cParmName_Field = "cParmName";
		public const string iConsultType_Field = "iConsultType";
		public const string cConsultKey_Field = "cConsultKey";
        public const string cSupParmName_Field = "cSupParmName";
        public const string cKeyName_Field = "cKeyName";

        public const string cDefaultValue_Field = "cDefaultValue";
		public const string bEdit_Field = "bEdit";
        public const string cName_Field = "cName";
        public const string cValue_Field = "cValue";
        public const string cKey_Field = "cKey";
		#endregion
		
		/// <summary>
		/// Runs once, from the constructor. Calling it again would throw, because a DataSet rejects
		/// a second table with the same name.
		/// </summary>
		private void BuildDataTables()
		{
            DataTable dt = new DataTable(FunctionConsult_Table);
            DataColumnCollection columns = dt.Columns;
            columns.Add(cFlID_Field, typeof(String));
            columns.Add(cFuncName_Field, typeof(String));
            // iOrder is stored as a String, so sorting on it compares text: "10" sorts before "2".
            columns.Add(iOrder_Field, typeof(String));
            columns.Add(cParmName_Field, typeof(String));
            // iConsultType holds Int16 and bEdit holds Boolean; all other columns in both tables
            // are strings.
            columns.Add(iConsultType_Field, typeof(System.Int16));
            columns.Add(cConsultKey_Field, typeof(String));
            columns.Add(cSupParmName_Field, typeof(String));
            columns.Add(cKeyName_Field, typeof(String));
            columns.Add(cDefaultValue_Field, typeof(String));
            columns.Add(bEdit_Field, typeof(Boolean));
            Tables.Add(dt);
            dt = null;

            dt = new DataTable(DefConsult_Table);
            columns = dt.Columns;
            columns.Add(cFlID_Field, typeof(String));
            columns.Add(cConsultKey_Field, typeof(String));
            columns.Add(cName_Field, typeof(String));
            columns.Add(cValue_Field, typeof(String));
            columns.Add(cKey_Field, typeof(String));
            Tables.Add(dt);
		}
		#endregion		
	}
}

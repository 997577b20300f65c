/*
 * Builds an empty two-table schema for audit results: a header table with a ResultID column and an
 * item table whose rows carry the same ResultID column. The table and column names are published
 * as constants so other code can address them by name. The parameterless constructor creates both
 * tables. The serialization constructor leaves construction to the base class and does not call
 * BuildDataTables.
 */
using System;
using System.Data;
using System.Runtime.Serialization;

namespace SELSARO.SYDAFEN.Common.Data
{
	#region AuditResultData 事中审核结果数据类
	[Serializable]
	[System.ComponentModel.DesignerCategory("Code")]
	public class AuditResultData : DataBase 
	{

		#region 表名及字段名
		public const string AUDITRESULT_TABLE = "HB_AuditResult" ;
		public const string RESULT_ID		= "ResultID";
		public const string SAMPLE_ID		= "SampleID";
		public const string PERIOD			= "Period";
		public const string REPORT_TYPE		= "ReportType";
		public const string AUDIT_DATE		= "AuditDate";
		public const string ISPASS			= "IsPass";
		public const string DEAL_TYPE		= "DealType";
        public const string REFIRM_CODE     = "ReFirmCode";


		public const string AUDIT_RESULT_ITEM_TABLE = "HB_AuditResultItem" ;
		public const string ITEM_ID		= "ItemID";		
		public const string FORMULA_ID		= "FormulaID";
		public const string MSG_LAYER		= "MsgLayer";
		public const string MSG_CONTENT		= "MsgContent";


		public AuditResultData(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		#endregion

		public AuditResultData()
		{
			BuildDataTables();
		}

		/// <summary>
		/// Column order here sets positional indexes, so readers using Item[n] depend on it. No key
		/// or relation is declared between the two tables, so matching items to a header by
		/// ResultID is left to the caller.
		/// </summary>
		private void BuildDataTables()
		{
			//事中审核结果主表
			DataTable table = new DataTable(AUDITRESULT_TABLE) ;

			DataColumnCollection columns = table.Columns ;
			
			//结果ID
			columns.Add(RESULT_ID, typeof(int)); 

			//报表实例ID
			columns.Add(SAMPLE_ID, typeof(int)); 

			//报表期间
			columns.Add(PERIOD, typeof(string)) ;

			//报表类型
			columns.Add(REPORT_TYPE, typeof(string)) ;

			//审核时间
			columns.Add(AUDIT_DATE, typeof(string)) ;

			//是否通过
			columns.Add(ISPASS, typeof(string)) ;

			//处理类型
			columns.Add(DEAL_TYPE, typeof(string)) ;

			//当单位编码
			columns.Add(REFIRM_CODE, typeof(string)) ;

			Tables.Add(table);

			//事中审核结果明细表
			table = new DataTable(AUDIT_RESULT_ITEM_TABLE) ;

			columns = table.Columns;
			
			//明细ID
			columns.Add(ITEM_ID, typeof(int));
			
			//结果ID
			columns.Add(RESULT_ID, typeof(int));
			
			//审核公式ID
			columns.Add(FORMULA_ID, typeof(int));
			
			//信息层次
			columns.Add(MSG_LAYER, typeof(string)) ;

			//检查内容
			columns.Add(MSG_CONTENT, typeof(string)) ;



			Tables.Add(table);

		}
	}
	#endregion
}

using System;
using System.Data;

namespace SELSARO.U8.Budget.BO.MakingData
{
	/// <summary>
	/// 列表类，往表格里填写数据时用
	/// </summary>
	public class BudgetDataListCell:DataSet
	{
		#region Const Prop
		/// <summary>
		/// 代表数表名
		/// </summary>
		public const string TableName		= "BgListDatasCell";

		/// <summary>
		/// 代表GUID字段
		/// </summary>
		public const string GUID_Field = "cFBDId";
		/// <summary>
		/// 代表项目字段
		/// </summary>		
		public const string ItemCode_Field	= "cItemCode";
		/// <summary>
		/// 代表指标字段
		/// </summary>		
		public const string TargetCode_Field= "cTargetCode";
		/// <summary>
		/// 代表口径类1标识字段
		/// </summary>		
		public const string CaliberKey1_Field= "cCaliberKey1";
		/// <summary>
		/// 代表口径1类型编号 字段
		/// </summary>	
		public const string CaliberCode1_Field= "cCaliberCode1";
		/// <summary>
		/// 代表口径类2标识字段
		/// </summary>		
		public const string CaliberKey2_Field= "cCaliberKey2";
		/// <summary>
		/// 代表口径2类型编号 字段
		/// </summary>	
		public const string CaliberCode2_Field= "cCaliberCode2";
		/// <summary>
		/// 代表口径类3标识字段
		/// </summary>		
		public const string CaliberKey3_Field= "cCaliberKey3";
		/// <summary>
		/// 代表口径3类型编号 字段
		/// </summary>	
		public const string CaliberCode3_Field= "cCaliberCode3";
		/// <summary>
		/// 代表期间字段
		/// </summary>		
		public const string Period_Field	= "iPeriod";
		/// <summary>
		/// 代表期间类型字段
		/// </summary>	
		public const string PeriodType_Field	= "iPeriodType";
		/// <summary>
		/// 代表状态字段
		/// </summary>				
		public const string State_Field = "iState";
		/// <summary>
		/// 代表序时期间字段
		/// </summary>	
		public const string Order_Field = "iOrder";
		/// <summary>
		/// 代表文本字段
		/// </summary>		
		public const string IsText_Field = "bIsText";
		/// <summary>
		/// 代表提出人ID字段
		/// </summary>		
		public const string Organizer_Field = "cOrganizer";
		/// <summary>
		/// 代表主管ID字段
		/// </summary>		
		public const string Submitter_Field = "cSubmitter";
		/// <summary>
		/// 代表审核人ID字段
		/// </summary>		
		public const string Auditor_Field = "cAuditor";
		/// <summary>
		/// 代表季度数据字段
		/// </summary>		
        public const string fPeriod1_Field = "fPeriod1";
        /// <summary>
        /// 代表季度数据字段
        /// </summary>		
        public const string fPeriod2_Field = "fPeriod2";
        /// <summary>
        /// 代表季度数据字段
        /// </summary>		
        public const string fPeriod3_Field = "fPeriod3";
        /// <summary>
        /// 代表季度数据字段
        /// </summary>		
        public const string fPeriod4_Field = "fPeriod4";
        /// <summary>
        /// 代表季度数据字段
        /// </summary>		
        public const string fPeriod5_Field = "fPeriod5";
        /// <summary>
        /// 代表季度数据字段
        /// </summary>		
        public const string fPeriod6_Field = "fPeriod6";
        /// <summary>
        /// 代表季度数据字段
        /// </summary>		
        public const string fPeriod7_Field = "fPeriod7";
        /// <summary>
        /// 代表季度数据字段
        /// </summary>		
        public const string fPeriod8_Field = "fPeriod8";
        /// <summary>
        /// 代表季度数据字段
        /// </summary>		
        public const string fPeriod9_Field = "fPeriod9";
        /// <summary>
        /// 代表季度数据字段
        /// </summary>		
        public const string fPeriod10_Field = "fPeriod10";
        /// <summary>
        /// 代表季度数据字段
        /// </summary>		
        public const string fPeriod11_Field = "fPeriod11";
        /// <summary>
        /// 代表季度数据字段
        /// </summary>		
        public const string fPeriod12_Field = "fPeriod12"; 
        /// <summary>
        /// 代表合计数字段
        /// </summary>		
		public const string fPeriod_Field	= "fPeriod";
		/// <summary>
		/// 指明该数据是否可以直接输入，如果为false表明此指标是一个人工指标的日期序时指标
		/// </summary>
        public const string Input_Field = "bInput";
		/// <summary>
		/// 是否常量
		/// </summary>
		public const string Const_Field = "bConst";
		/// <summary>
		///  是否引用公式
		/// </summary>
		public const string RefFormula_Field = "bRefFormula";
		/// <summary>
		/// 是否只读
		/// </summary>
		public const string ReadOnly_Field = "bReadOnly";
		#endregion	
	
		/// <summary>
		/// 构造函数
		/// </summary>
		public BudgetDataListCell()
		{
			// The single table exists from construction, so callers can reach it through
			// Tables[TableName] at once.
			this.BuildDataTables();
		}
	
		/// <summary>
		/// 构建表
		/// </summary>
		private void BuildDataTables()
		{
			// Columns are added in a fixed order, and code that reads by position depends on that
			// order. Append new columns rather than inserting them.
			DataTable table = new DataTable(TableName);
			DataColumnCollection columns = table.Columns;
			// The row key is a Guid column, so values put in it must be Guid, not string.
			columns.Add(GUID_Field,typeof(Guid));
			columns.Add(ItemCode_Field,typeof(string));
			columns.Add(TargetCode_Field,typeof(string));
			columns.Add(CaliberKey1_Field,typeof(string));
			columns.Add(CaliberCode1_Field,typeof(string));
			columns.Add(CaliberKey2_Field,typeof(string));
			columns.Add(CaliberCode2_Field,typeof(string));
			columns.Add(CaliberKey3_Field,typeof(string));
			columns.Add(CaliberCode3_Field,typeof(string));
			// Period type, period and state are short. Assigning an int that is out of short range
			// fails when the row is set.
			columns.Add(PeriodType_Field,typeof(short));
			columns.Add(Period_Field,typeof(short));
			columns.Add(State_Field,typeof(short));
			columns.Add(IsText_Field,typeof(Boolean));
			columns.Add(Order_Field,typeof(int));
			columns.Add(Organizer_Field,typeof(string));
			columns.Add(Submitter_Field,typeof(string));
			columns.Add(Auditor_Field,typeof(string));
            // The twelve period values are held as strings, not numbers. Callers parse them when
            // they need arithmetic.
            columns.Add(fPeriod1_Field, typeof(string));
            columns.Add(fPeriod2_Field, typeof(string));
            columns.Add(fPeriod3_Field, typeof(string));
            columns.Add(fPeriod4_Field, typeof(string));
            columns.Add(fPeriod5_Field, typeof(string));
            columns.Add(fPeriod6_Field, typeof(string));
            columns.Add(fPeriod7_Field, typeof(string));
            columns.Add(fPeriod8_Field, typeof(string));
            columns.Add(fPeriod9_Field, typeof(string));
            columns.Add(fPeriod10_Field, typeof(string));
            columns.Add(fPeriod11_Field, typeof(string));
            columns.Add(fPeriod12_Field, typeof(string)); 
            // These flags mark whether a cell takes direct input, is a constant, uses a formula or
            // is read-only.
            columns.Add(Input_Field,typeof(Boolean));
			columns.Add(Const_Field,typeof(Boolean));
			columns.Add(RefFormula_Field,typeof(Boolean));
			columns.Add(ReadOnly_Field,typeof(Boolean));
			// The total column comes last, after the flags, even though its constant sits with the
			// period fields.
			columns.Add(fPeriod_Field,typeof(string));
			this.Tables.Add(table);
		}

	}
}

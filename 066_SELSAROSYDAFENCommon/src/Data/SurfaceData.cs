/*
 * Defines one table of report-instance attributes in which every column is a string, including the
 * ID and the version. The parameterless constructor builds the table, and the serialization
 * constructor relies on the base class.
 */
using System;
using System.Data;
using System.Runtime.Serialization;


namespace SELSARO.SYDAFEN.Common.Data
{
	#region SurfaceData 存放报表实例表属性
	[Serializable]
	[System.ComponentModel.DesignerCategory("Code")]
	public class SurfaceData : DataBase 
	{
		#region 表名及字段名

		public const string SURFACEDATA_TABLE = "Surface" ;

		public const string SURFACE_ID          = "SurfaceID";
        public const string STYPE               = "sType";
        /// <summary>
        /// PERIOD names the column "TypeValue", so code must use this constant, not the word
        /// Period, to reach the period column.
        /// </summary>
        public const string PERIOD              = "TypeValue";
		public const string OPERATOR_ID         = "OperatorID";   
		/// <summary>
		/// The column name carries a leading S: "SDealFirmCode".
		/// </summary>
		public const string DEAL_FIRM_CODE      = "SDealFirmCode";
		public const string REPORT_FIRM_CODE    = "ReportFirmCode";
		public const string REPORT_NOTE         = "ReportNote";
		public const string REPORT_FIRM_NAME    = "ReportFirmName";
		public const string VERSION             = "Version";
		public const string STIMESTAMP          = "STimeStamp";

		#endregion

		public SurfaceData(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		public SurfaceData()
		{
			BuildDataTables();
		}


		/// <summary>
		/// No key, default or constraint is set, so rows may repeat a SurfaceID and any column may
		/// hold DBNull.
		/// </summary>
		private void BuildDataTables()
		{
			DataTable table = new DataTable(SURFACEDATA_TABLE);

			DataColumnCollection columns = table.Columns;

			//对象编码
			columns.Add(SURFACE_ID, typeof(string)) ;

			//报表类型
			columns.Add(STYPE, typeof(string)); 

			//报表期间
			columns.Add(PERIOD, typeof(string)) ;
            
			//操作员编码
			columns.Add(OPERATOR_ID, typeof(string)); 

			//处理企业编码
			columns.Add(DEAL_FIRM_CODE, typeof(string)); 

			//上报企业编码
			columns.Add(REPORT_FIRM_CODE, typeof(string)); 

			//备注
			columns.Add(REPORT_NOTE, typeof(string)); 

			//上报企业名称
			columns.Add(REPORT_FIRM_NAME, typeof(string)); 

			//版本号
			columns.Add(VERSION,typeof(string));

			//时间戳
			columns.Add(STIMESTAMP, typeof(string)); 
            
			Tables.Add(table);


		}
		
	}
	#endregion
}

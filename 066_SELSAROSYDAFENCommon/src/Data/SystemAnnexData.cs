using System;
using System.Data;
using System.Web;
using System.ComponentModel;
using System.Runtime.Serialization;


namespace SELSARO.SYDAFEN.Common.Data
{
	/// <summary>
	/// 接口定义系统常量的数据类
	/// </summary>
	[Serializable]
	[DesignerCategory("Code")]
	public class SystemAnnexData : DataSet
	{
		/// <summary>
		/// Table and column names are public constants so callers can address the data without
		/// repeating string literals.
		/// </summary>
		public const String		SYSANNEX_TABLE="SystemAnnex";
		public const String		SYSANNEX_ID="ID";
		public const String		SYSANNEX_CHARVALUE="CharValue";
		public const String		SYSANNEX_NUMVALUE="NumValue";


		public SystemAnnexData()
		{
			BuildSysAnnexTable();
		}
		protected SystemAnnexData(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		private void BuildSysAnnexTable()
		{
			// Create new DataTable.
			DataTable table=new DataTable(SYSANNEX_TABLE);

			// Declare DataColumn variable.
			DataColumn column;

			// Create new DataColumn, set DataType, ColumnName and add to DataTable. 
			DataColumnCollection columns=table.Columns;
			
			column = columns.Add(SYSANNEX_ID,typeof(String));
			// Make the ID column the primary key column.
			table.PrimaryKey=new DataColumn[]	{column};

			column = columns.Add(SYSANNEX_CHARVALUE,typeof(String));
			// The numeric value is stored as Double; text values go in CharValue.
			column = columns.Add(SYSANNEX_NUMVALUE,typeof(Double));
			Tables.Add(table);
		}

	}
}

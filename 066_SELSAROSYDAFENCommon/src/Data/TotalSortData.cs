/*
 * Defines a summary grouping and its member firms as two tables joined by a relation. HB_TotalSort
 * holds one row per group with an auto-numbered ID, and HB_TotalSortSon lists the firms under a
 * group through TotalID. The parameterless constructor builds both tables and the relation, and
 * the serialization constructor relies on the base class.
 */
using System;
using System.Data;
using System.Runtime.Serialization;


namespace SELSARO.SYDAFEN.Common.Data
{
	#region TotalSortData 汇总数据类
	[Serializable]
	[System.ComponentModel.DesignerCategory("Code")]
	public class TotalSortData : DataBase 
	{
		#region 表名及字段名
		public const string TOTALSORT_TABLE = "HB_TotalSort"  ;


		public const string TOTAL_ID_MAIN = "ID"  ;
		public const string TOTAL_NAME = "TotalName"  ;
		public const string SAMPLE_ID = "SampleID"  ;
		public const string SAMPLE_GUID = "SampleGuid"  ;
		public const string SAMPLE_NAME = "SampleName"  ;
		public const string SAMPLE_TYPE = "SampleType"  ;
		public const string OPERFIRM_CODE = "OperFirmCode"  ;


		public const string TOTALSORT_SON_TABLE = "HB_TotalSortSon"  ;

		public const string TOTAL_ID_SON = "TotalID"  ;
		public const string FIRM_CODE = "FirmCode"  ;
		public const string FIRM_NAME = "FirmName"  ;
		#endregion

		public TotalSortData(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		public TotalSortData()
		{
			BuildDataTables();
		}


		private void BuildDataTables()
		{
			#region TOTALSORT_TABLE

			DataTable totalsorttable = new DataTable(TOTALSORT_TABLE); 


			DataColumnCollection columns = totalsorttable.Columns;
			DataColumn column;

			//ID
			column = columns.Add(TOTAL_ID_MAIN, typeof(int)); 
			// IDs start at 1 and rise by 1, so the first three new rows get 1, 2 and 3. The column
			// never accepts DBNull.
			column.AllowDBNull = false ; 
			column.AutoIncrement = true ; 
			column.AutoIncrementSeed = 1;
			column.AutoIncrementStep = 1;

			//总汇名称
			columns.Add(TOTAL_NAME, typeof(string)); 

			//报表编号
			columns.Add(SAMPLE_ID, typeof(string)); 

			//报表Guid
			columns.Add(SAMPLE_GUID, typeof(string)); 

			//报表名称
			columns.Add(SAMPLE_NAME, typeof(string)); 

			//报表类型
			columns.Add(SAMPLE_TYPE, typeof(string)); 

			//创建该报表的企业编码
			columns.Add(OPERFIRM_CODE, typeof(string)); 


			Tables.Add(totalsorttable);
			#endregion

			#region TOTALSORT_SON_TABLE

			DataTable totalsorttableson = new DataTable(TOTALSORT_SON_TABLE); 

			columns = totalsorttableson.Columns;

			//ID
			column = columns.Add(TOTAL_ID_SON, typeof(int)); 

			//企业编码
			columns.Add(FIRM_CODE, typeof(string)); 

			//企业名称
			columns.Add(FIRM_NAME, typeof(string)); 


			Tables.Add(totalsorttableson);

			DataRelation relationship;
			// The child side of the relation is the column variable, which at this point holds the
			// TotalID column assigned at the Add call above. Assigning another column to that
			// variable before this line would change which column is linked.
			relationship = Relations.Add(totalsorttable.Columns[TOTAL_ID_MAIN], 
				column);
			#endregion
		}
		
	}
	#endregion
}

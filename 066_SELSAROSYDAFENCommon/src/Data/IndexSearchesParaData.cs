/*
 * Builds the one-table dataset that stores search parameters. The parameterless constructor adds
 * an empty table with seventeen columns named by the constants at the end of the class, and the
 * serialization constructor leaves tables to the base. Most columns are strings, including
 * IndexID, FirmCode, TimeRange and the stamp. Only the parameter ID, SampleID and FirmSortID are
 * Int32, and ParaType is Int16.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.ComponentModel;

namespace SELSARO.SYDAFEN.Common.Data
{
	/// <summary>
	/// 指标查询参数集。
	/// </summary>
	[Serializable]
	[DesignerCategory("Code")]
	public class IndexSearchesParaData : DataBase
	{
		public IndexSearchesParaData()
		{
			this.BuildDataTables();
		}

		/// <summary>
		/// No tables are built here; whatever tables the object has come from the base
		/// constructor's deserialization.
		/// </summary>
		public IndexSearchesParaData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

		private void BuildDataTables()
		{
			DataTable dtIndexSearchesPara = new DataTable(INDEX_SEARCHES_PARA_TABLE);

			DataColumn dc;
			DataColumnCollection dcoll = dtIndexSearchesPara.Columns;

			dc = dcoll.Add(INDEX_SEARCHES_PARA_ID,typeof(Int32));
			dc = dcoll.Add(SEARCHES_TABLE_NAME,typeof(String));
			dc = dcoll.Add(ANALY_TYPE,typeof(String));
			dc = dcoll.Add(INDEX_SEARCHES_TYPE,typeof(String));
			dc = dcoll.Add(SEARCHES_TYPE_NAME,typeof(String));
			dc = dcoll.Add(SAMPLE_ID,typeof(Int32));
			dc = dcoll.Add(SAMPLE_NAME,typeof(String));
			dc = dcoll.Add(SAMPLE_TYPE,typeof(String));
			dc = dcoll.Add(FIRM_SPREAD_TYPE,typeof(String));
			dc = dcoll.Add(INDEX_ID,typeof(String));
			dc = dcoll.Add(FIRM_CODE,typeof(String));
			dc = dcoll.Add(FIRM_SORT,typeof(String));
			dc = dcoll.Add(TIME_RANGE,typeof(String));
			dc = dcoll.Add(AXES_IS_TOTAL,typeof(String));
			dc = dcoll.Add(INDEX_SEARCHES_PARA_STAMP,typeof(String));
			// ParaType is Int16, so stored values are converted to Int16 on assignment and values
			// outside the Int16 range make the setter throw.
			dc = dcoll.Add(PARA_TYPE,typeof(Int16));
            dc = dcoll.Add(FIRM_SORT_ID, typeof(Int32));
			this.Tables.Add(dtIndexSearchesPara);
		}

		/// <summary>
		/// Declaring constants after the method is legal in C#; these string values are the actual
		/// column names callers index by.
		/// </summary>
		public const string INDEX_SEARCHES_PARA_TABLE = "IndexSearchPara";
		public const string INDEX_SEARCHES_PARA_ID = "IndexSearchesParaID";
		public const string SEARCHES_TABLE_NAME = "SearchesTableName";
		public const string ANALY_TYPE = "AnalyType";
		public const string INDEX_SEARCHES_TYPE = "IndexSearchesType";
		public const string SEARCHES_TYPE_NAME = "SearchesTypeName";
		public const string SAMPLE_ID = "SampleID";
		public const string SAMPLE_NAME = "SampleName";
		public const string SAMPLE_TYPE = "SampleType";
		public const string FIRM_SPREAD_TYPE = "FirmSpreadType";
		public const string INDEX_ID = "IndexID";
		public const string FIRM_CODE = "FirmCode";
		public const string FIRM_SORT = "FirmSort";
		public const string TIME_RANGE = "TimeRange";
		public const string AXES_IS_TOTAL = "AxesIsTotal";
		public const string PARA_TYPE = "ParaType";
		public const string INDEX_SEARCHES_PARA_STAMP = "IndexSearchesParaStamp";
        public const string FIRM_SORT_ID = "FirmSortID";
    }
}

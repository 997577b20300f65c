using System;
using System.Data;
using System.Runtime.Serialization;

namespace SELSARO.SYDAFEN.Common.Data
{
	/// <summary>
	/// 取数参数数据类: where a company's U8 data are fetched from (FetchParameter table).
	/// </summary>
	[Serializable]
	[System.ComponentModel.DesignerCategory("Code")]
	public class FetchParameterData : DataBase
	{
		public const string FETCHPARAMETER_TABLE = "FetchParameter";
		public const string FETCHPARAMETERID     = "FetchParameterID";
		public const string APPSERVERNAME        = "AppServerName";
		public const string DATASOURCENAME       = "DataSourceName";
		public const string ACCID                = "AccID";
		public const string ACCDATE              = "AccDate";
		public const string FIRMCODE             = "FirmCode";
		public const string TIMESTAMP            = "TimeStamp";
		public const string FIRMNAME             = "FirmName";

		public FetchParameterData(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		public FetchParameterData()
		{
			BuildDataTables();
		}

		private void BuildDataTables()
		{
			DataTable table = new DataTable(FETCHPARAMETER_TABLE);
			DataColumnCollection columns = table.Columns;
			columns.Add(FETCHPARAMETERID, typeof(int));
			columns.Add(APPSERVERNAME, typeof(string));
			columns.Add(DATASOURCENAME, typeof(string));
			columns.Add(ACCID, typeof(string));
			columns.Add(ACCDATE, typeof(string));
			columns.Add(FIRMCODE, typeof(string));
			columns.Add(TIMESTAMP, typeof(string));
			columns.Add(FIRMNAME, typeof(string));
			Tables.Add(table);
		}
	}
}

using System;
using System.Data;
using System.Runtime.Serialization;

namespace SELSARO.SYDAFEN.Common.Data
{
	/// <summary>
	/// 报送公司列表数据类: the firms that report a sample in a period (ReportFirmList table); State marks them against another list.
	/// </summary>
	[Serializable]
	[System.ComponentModel.DesignerCategory("Code")]
	public class ReportFirmListData : DataBase
	{
		public const string REPORTFIRMLIST_TABLE = "ReportFirmList";
		public const string REPORTFIRMCODE       = "ReportFirmCode";
		public const string REPORTFIRMNAME       = "ReportFirmName";
		public const string PROCESSSTAMP         = "ProcessStamp";
		public const string STATE                = "State";

		public ReportFirmListData(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		public ReportFirmListData()
		{
			BuildDataTables();
		}

		private void BuildDataTables()
		{
			DataTable table = new DataTable(REPORTFIRMLIST_TABLE);
			DataColumnCollection columns = table.Columns;
			columns.Add(REPORTFIRMCODE, typeof(string));
			columns.Add(REPORTFIRMNAME, typeof(string));
			columns.Add(PROCESSSTAMP, typeof(string));
			columns.Add(STATE, typeof(string));
			Tables.Add(table);
		}
	}
}

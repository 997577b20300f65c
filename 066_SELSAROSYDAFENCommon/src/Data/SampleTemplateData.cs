using System;
using System.Data;
using System.Runtime.Serialization;

namespace SELSARO.SYDAFEN.Common.Data
{
	/// <summary>
	/// 表样模板数据类: sample templates (SampleTemplate table).
	/// </summary>
	[Serializable]
	[System.ComponentModel.DesignerCategory("Code")]
	public class SampleTemplateData : DataBase
	{
		public const string SAMPLETEMPLATE_TABLE = "SampleTemplate";
		public const string SAMPLETEMPLATEID     = "SampleTemplateID";
		public const string FIRMCODE             = "FirmCode";
		public const string TNAME                = "TName";
		public const string CELLCONTENT          = "CellContent";
		public const string TYPE                 = "Type";
		public const string CREATETIME           = "CreateTime";
		public const string TEMPLATESTAMP        = "TemplateStamp";

		public SampleTemplateData(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		public SampleTemplateData()
		{
			BuildDataTables();
		}

		private void BuildDataTables()
		{
			DataTable table = new DataTable(SAMPLETEMPLATE_TABLE);
			DataColumnCollection columns = table.Columns;
			columns.Add(SAMPLETEMPLATEID, typeof(int));
			columns.Add(FIRMCODE, typeof(string));
			columns.Add(TNAME, typeof(string));
			columns.Add(CELLCONTENT, typeof(byte[]));
			columns.Add(TYPE, typeof(string));
			columns.Add(CREATETIME, typeof(DateTime));
			columns.Add(TEMPLATESTAMP, typeof(string));
			Tables.Add(table);
		}
	}
}

using System;
using System.Data;
using System.Runtime.Serialization;

namespace SELSARO.SYDAFEN.Common.Data
{
	/// <summary>
	/// 公司数据类: the companies (Company table), as the HB_FM_* procedures return them.
	/// </summary>
	[Serializable]
	[System.ComponentModel.DesignerCategory("Code")]
	public class FirmData : DataBase
	{
		public const string COMPANY_TABLE = "Company";
		public const string FIRMCODE      = "cComCode";
		public const string FIRMABBNAME   = "cComAbbName";
		public const string FIRMNAME      = "cComName";

		public FirmData(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		public FirmData()
		{
			BuildDataTables();
		}

		private void BuildDataTables()
		{
			DataTable table = new DataTable(COMPANY_TABLE);
			DataColumnCollection columns = table.Columns;
			columns.Add(FIRMCODE, typeof(string));
			columns.Add(FIRMABBNAME, typeof(string));
			columns.Add(FIRMNAME, typeof(string));
			Tables.Add(table);
		}
	}
}

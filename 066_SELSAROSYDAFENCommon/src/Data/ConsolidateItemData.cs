using System;
using System.Data;
using System.Runtime.Serialization;

namespace SELSARO.SYDAFEN.Common.Data
{
	/// <summary>
	/// 合并科目数据类: consolidation items (ConsolidateItem table).
	/// </summary>
	[Serializable]
	[System.ComponentModel.DesignerCategory("Code")]
	public class ConsolidateItemData : DataBase
	{
		public const string CONSOLIDATEITEM_TABLE = "ConsolidateItem";
		public const string CONSOLIDATEITEMID     = "ConsolidateItemID";
		public const string CONSOLIDATEITEMCODE   = "ConsolidateItemCode";
		public const string FATHERCODE            = "FatherCode";
		public const string CONSOLIDATEITEMNAME   = "ConsolidateItemName";
		public const string SYSTEMNAME            = "SystemName";
		public const string CONSOLIDATEITEMTYPE   = "ConsolidateItemType";
		public const string TYPENAME              = "TypeName";
		public const string ISINCLUDE             = "IsInclude";
		public const string RATENAME              = "RateName";
		public const string STATUS                = "Status";
		public const string STAMP                 = "Stamp";

		public ConsolidateItemData(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		public ConsolidateItemData()
		{
			BuildDataTables();
		}

		private void BuildDataTables()
		{
			DataTable table = new DataTable(CONSOLIDATEITEM_TABLE);
			DataColumnCollection columns = table.Columns;
			columns.Add(CONSOLIDATEITEMID, typeof(int));
			columns.Add(CONSOLIDATEITEMCODE, typeof(string));
			columns.Add(FATHERCODE, typeof(string));
			columns.Add(CONSOLIDATEITEMNAME, typeof(string));
			columns.Add(SYSTEMNAME, typeof(string));
			columns.Add(CONSOLIDATEITEMTYPE, typeof(string));
			columns.Add(TYPENAME, typeof(string));
			columns.Add(ISINCLUDE, typeof(string));
			columns.Add(RATENAME, typeof(string));
			columns.Add(STATUS, typeof(string));
			columns.Add(STAMP, typeof(string));
			Tables.Add(table);
		}
	}
}

/// -----------------------------------------------------------------------------
/// <summary>
/// SampleStat类采用DataSet结构，涉及到SampleAssignStat表以及相关数据结构
/// 数据栏位的定义
/// </summary>
/// -----------------------------------------------------------------------------
namespace SELSARO.SYDAFEN.Common.Data
{
    using System;
    using System.Data;

    #region indhosp样本分配统计类型

    [Serializable, System.ComponentModel.DesignerCategory("Code")]
    public class SampleAssignStatData : DataBase
	{
		/// <summary>
		/// Table and column names for the sample-assignment statistics table; code that reads or
		/// fills the table uses these constants instead of literal names.
		/// </summary>
		public const string SAMPLE_ASSIGN_STAT_TABLE = "SampleAssignStat";
		public const string SAMPLE_ID = "SampleID";
		public const string SAMPLE_NAME = "SName";
		public const string STYPE = "SType";
		public const string FIRM_OF_ASSIGN_CODE = "FirmOfAssignCode";
		public const string FIRM_OF_ASSIGN_NAME = "FirmOfAssignName";
		public const string HYPO_FIRM_NAME = "Hypo_FirmName";
		public const string HYPO_FIRM_CODE = "Hypo_FirmCode";
		
		/// <summary>
		/// Message texts kept beside the column names; nothing in this class uses them.
		/// </summary>
		public const string INVALID_FIELD = "此字段无效！";
		public const string INVALID_FIELDS = "多个字段无效！";

		/// <summary>
		/// The serialization constructor passes everything to the base class and does not call
		/// BuildDataTables, so the table must come from the serialized data.
		/// </summary>
		public SampleAssignStatData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

		/// <summary>
		/// 构造函数
		/// 样本分配统计数据集的数据表
		/// </summary>
		public SampleAssignStatData()
		{
			BuildDataTables();
		}

		/// <summary>
		/// Creates one table named by SAMPLE_ASSIGN_STAT_TABLE with seven columns: SampleID as int
		/// and the rest as strings. Columns are added in this order, not the order the constants
		/// are declared in.
		/// </summary>
		private void BuildDataTables()
		{
			DataTable dt = new DataTable(SAMPLE_ASSIGN_STAT_TABLE);
			DataColumn dc;
			DataColumnCollection dcs = dt.Columns;
			dc = dcs.Add(SAMPLE_ID , typeof(int));
			dcs.Add(SAMPLE_NAME, typeof(string));
			dcs.Add(STYPE, typeof(string));
			dcs.Add(HYPO_FIRM_NAME, typeof(string));
			dcs.Add(HYPO_FIRM_CODE, typeof(string));
			dcs.Add(FIRM_OF_ASSIGN_CODE, typeof(string));
			dcs.Add(FIRM_OF_ASSIGN_NAME, typeof(string));
			this.Tables.Add(dt);
		}
	}
}
	#endregion

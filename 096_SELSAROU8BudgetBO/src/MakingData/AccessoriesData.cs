using System.Data;
namespace SELSARO.U8.Budget.BO.MakingData
{
	/// <summary>
	/// 附件数据数据集
	/// </summary>
	public class AccessoriesData :DataSet
	{
		#region Const Prop
		/// <summary>
		/// 代表视图名称
		/// </summary>
		public const string TableName = "BG_Accessories";
		/// <summary>
		/// 表头编码
		/// </summary>
		public const string FormCode_Field = "cFormCode";
		/// <summary>
		/// 表体编码
		/// </summary>
		public const string OrganCode_Field = "cOrganCode";
		/// <summary>
		/// 附件名称
		/// </summary>
		public const string FileName_Field = "cFileName";
		/// <summary>
		/// 上传人姓名
		/// </summary>
		public const string UpUserName_Field = "cUpUserName";
		/// <summary>
		/// 上传时间
		/// </summary>
		public const string UpDate_Field = "dUpDate";
		#endregion

		/// <summary>
		/// 构造函数
		/// </summary>
		public AccessoriesData()
		{
			// The attachment table is built at construction, so the data set is never empty of
			// tables.
			this.BuildDataTables();
		}
	
		/// <summary>
		/// 构建表
		/// </summary>
		private void BuildDataTables()
		{
			DataTable table = new DataTable(TableName);
			table.Columns.Add(FormCode_Field , typeof(string));
			table.Columns.Add(OrganCode_Field , typeof(string));
			table.Columns.Add(FileName_Field , typeof(string));
			table.Columns.Add(UpUserName_Field , typeof(string));
			// The upload time is kept as a string, so its format is whatever the filler writes.
			table.Columns.Add(UpDate_Field , typeof(string));
			this.Tables.Add(table);
		}
	}
}

using System.Data;

namespace SELSARO.SYDAFEN.Common.Util
{
	/// <summary>
	/// 数据集处理函数
	/// </summary>
	public class SYDAFENData
	{
		/// <summary>
		/// 将DataView按其排序和筛选后的行复制成一个新的DataTable
		/// </summary>
		public static DataTable ConvertDataViewToDataTable(DataView view)
		{
			return view.ToTable();
		}
	}
}

using System;
using System.Runtime.InteropServices;
namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	#region SqlStrToolType

	/// <summary>
	/// 查询方式
	/// </summary>
	[Serializable]
	[Guid("56AE2B9F-F487-481b-AE53-7BF2937668BA")]
	public enum SqlStrToolType
	{
		/// <summary>
		/// 手工维护
		/// </summary>
		Manual,
		/// <summary>
		/// 图形化工具
		/// </summary>
		GraphTool
	}
	#endregion SqlStrToolType

	#region Interface IChildQuerySetting

	/// <summary>
	/// IChildQuerySetting 的摘要说明。
	/// </summary>
	public interface IChildQuerySetting : IQuerySetting
	{
		/// <summary>
		/// Holds the SQL for a child query; the two flags control whether its results go into a
		/// temporary table and whether that table is shared.
		/// </summary>
		string SQLScript{get; set;}
		bool UseTempTable{get; set;}
		bool TempTableShared{get; set;}
	}
	#endregion Interface IChildQuerySetting
}

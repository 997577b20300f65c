using System;
using System.Runtime.InteropServices;
namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	#region Enum TableTypeEnum

	/// <summary>
	/// 表类型
	/// </summary>
	[Serializable]
	[Guid("483757F0-8C70-4fdb-87FF-C90BA43293BB")]
	public enum TableTypeEnum
	{
		/// <summary>
		/// 主表
		/// </summary>
		MainTable,
		/// <summary>
		/// 事实表
		/// </summary>
		FactTable,
		/// <summary>
		/// 维表
		/// </summary>
		DimensionalityTable,
		/// <summary>
		/// 未知 
		/// </summary>
		UnKnown
	}

	#endregion Enum TableTypeEnum
}

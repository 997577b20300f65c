using System;
using System.Runtime.InteropServices;

namespace UFIDA.U8.UAP.Services.BizDAE.DBServices.QueryServices
{
	#region Enum QueryActionEnum

	/// <summary>
	/// 加上Dirty Data 获取
	/// </summary>
	[Serializable]
	[Guid("8CC3D572-0B8B-4c6b-AA20-2778CA258282")]
	public enum QueryActionEnum
	{
		/// <summary>
		/// 获取数据
		/// </summary>
		GetData = 1,
		/// <summary>
		/// 获取脚本
		/// </summary>
		GetSqlScript = 2,
		/// <summary>
		/// 两者一起
		/// </summary>
		All = 3,
		/// <summary>
		/// 获取脏数据
		/// </summary>
		GetDirtyData = 4,
		// the names the proxies and clients use for the same actions
		Query = GetData,
		QueryData = GetData,
		Dynamic = GetData,
		Table = GetSqlScript,
		OnlyGetSqlScript = GetSqlScript,
		Metadata = All,
		Dirty = GetDirtyData
	}

	#endregion Enum QueryActionEnum
}

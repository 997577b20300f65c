using System;
namespace UFIDA.U8.UAP.Services.BizDAE.CacheServices
{
	#region Enum QueryTypeEnum

	/// <summary>
	/// 查询方式
	/// </summary>
	public enum QueryTypeEnum
	{
		/// <summary>
		/// 实体关系
		/// </summary>
		ER,
		/// <summary>
		/// SQL脚本
		/// </summary>
		SQL,
		/// <summary>
		/// 存储过程
		/// </summary>
		STOREPROCEDURE,
	}

	#endregion Enum QueryTypeEnum
}

using System;
using System.Runtime.InteropServices;
namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	#region Enum PropertyTypeEnum

	/// <summary>
	/// 属性类型
	/// </summary>
	[Serializable]
	[Guid("78CBDCEC-5217-48ce-B04F-1B35A145E8C9")]
	public enum PropertyTypeEnum
	{
		/// <summary>
		/// 计算属性
		/// </summary>
		CalcProperty,
		/// <summary>
		/// 物理属性
		/// </summary>
		PhysicsColumn,
		/// <summary>
		/// 枚举属性
		/// </summary>
		EnumProperty
	}
	#endregion Enum PropertyTypeEnum
}

using System;
using System.Runtime.InteropServices;

namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	/// <summary>
	/// 要查询列的来源类型
	/// </summary>
	[Serializable]
	[Guid("802E5515-7BC0-4a8f-A68C-A75532B50004")]
	public enum ERColumnSourceTypeEnum
	{
		/// <summary>
		/// 计算字段
		/// </summary>
		CalculateFormula,
		/// <summary>
		/// 属性字段
		/// </summary>
		Property
	}
}

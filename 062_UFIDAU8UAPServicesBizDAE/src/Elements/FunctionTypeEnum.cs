/*
 * Function kind, with Query as 0 and Persist as 1; both QueryFunction constructors set the
 * inherited type to Query.
 */
using System;
using System.Runtime.InteropServices;
using UFIDA.U8.UAP.Services.BizDAE;

namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	#region Enum FunctionTypeEnum

	/// <summary>
	/// 方法类型的枚举
	/// </summary>
	[Serializable]
	[Guid("9280386A-CC81-431f-A5BC-A37F253265A6")]
	public enum FunctionTypeEnum
	{
		Query,
		Persist
	}

	#endregion Enum FunctionTypeEnum
}

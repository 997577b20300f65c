/*
 * Declares a COM-exposed, serializable settings type for union merging that has no fields or
 * members beyond a public parameterless constructor.
 */
using System;
using System.Runtime.InteropServices;

namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	#region 列合并的选项设置
	/// <summary>
	/// 列合并的选项设置
	/// </summary>
	[Guid("0EBEFE0E-6FBB-4ebc-8B9F-6EB68E55EF47"),
	ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.UnionMergeSetting"),
	ClassInterface(ClassInterfaceType.AutoDual),
	Serializable]
	public class UnionMergeSetting
	{
		#region 构造函数
		/// <summary>
		/// A public parameterless constructor lets COM clients create instances through the ProgId.
		/// </summary>
		public UnionMergeSetting()
		{
		}
		#endregion 		
	}
	#endregion
}

/*
 * Declares a serializable, COM-visible type with only an empty parameterless constructor and no
 * fields or methods.
 */
using System;
using System.Runtime.InteropServices;

namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	/// <summary>
	/// 该类定义了union联结合并规范的具体内容
	/// </summary>
	[Serializable]
	[ClassInterface(ClassInterfaceType.AutoDual )]
	[Guid("4322A38F-B400-483c-B1D7-E93E5A575657")]
    [ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.UnionMergeRule")]
    public class UnionMergeRule
	{
		public UnionMergeRule()
		{
		}
	}
}

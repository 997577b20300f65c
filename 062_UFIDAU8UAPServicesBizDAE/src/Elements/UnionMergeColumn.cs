/*
 * Empty COM-visible, serializable class that declares no fields or behaviour beyond a public
 * parameterless constructor.
 */
using System;
using System.Runtime.InteropServices;

namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	/// <summary>
	/// UnionMergeColumn 的摘要说明。
	/// </summary>
    [ClassInterface(ClassInterfaceType.AutoDual)]
	[ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.UnionMergeColumn")]
	[Guid("80E12428-3486-44dd-8233-56828179E2C4")]	
	[Serializable]
	public class UnionMergeColumn
	{
		public UnionMergeColumn()
		{
		}
	}
}

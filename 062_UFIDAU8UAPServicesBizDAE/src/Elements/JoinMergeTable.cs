/*
 * Declares a serializable, COM-visible type whose only member is an empty parameterless
 * constructor, so it carries no data.
 */
using System;
using System.Runtime.InteropServices;
namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	/// <summary>
	/// 将两个或多个物理表的数据联结到一起，和经常在sql编程中使用的联结功能相同。
	/// </summary>
	[Serializable]	
	[ClassInterface(ClassInterfaceType.AutoDual )]
    [ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.JoinMergeTable")]
    [Guid("48447AA3-2321-47cd-8363-31BAAA4B1E60")]
	public class JoinMergeTable
	{
		public JoinMergeTable()
		{
		}
	}
}

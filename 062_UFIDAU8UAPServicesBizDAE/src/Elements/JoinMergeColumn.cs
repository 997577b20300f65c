/*
 * COM-visible, serializable class with only a parameterless constructor and no members.
 */
using System;
using System.Runtime.InteropServices;

namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	/// <summary>
	/// JoinMergeColumn 的摘要说明。
	/// </summary>
	[Serializable]
	[ClassInterface(ClassInterfaceType.AutoDual)]	
	[ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.JoinMergeColumn")]	
	[Guid("A5E2F9C0-47D7-4fd7-82DA-2D6E040E8018")]	
	public class JoinMergeColumn
	{
		public JoinMergeColumn()
		{
		}
	}
}

/*
 * Declares a COM-exposed, serializable settings type with no fields or members beyond a public
 * parameterless constructor.
 */
using System;
using System.Runtime.InteropServices;

namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	#region DataMerge同并数据的相关设置
	/// <summary>
	/// Merger节点的设置
	/// </summary>
	[Guid("034520F1-AD0A-4e5a-8080-1D84DCAE836C"),
	ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.DataMergeSetting"),
	ClassInterface(ClassInterfaceType.AutoDual),
	Serializable]
	public class DataMergeSetting
	{
		#region 构造函数
		/// <summary>
		/// A public parameterless constructor lets COM clients create instances through the ProgId.
		/// </summary>
		public DataMergeSetting()
		{
		}
		#endregion 		
	}
	#endregion
}

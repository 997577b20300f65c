/*
 * Defines no state or behavior beyond a public parameterless constructor and the COM registration
 * attributes.
 */
using System;
using System.Runtime.InteropServices;
namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	/// <summary>
	/// Summary description for ScriptProcessSetting.
	/// </summary>
	[Serializable]
	[Guid("5BAB11A7-EEA4-4a8c-ADA2-AFC8EBDFC693")]
	[ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.ScriptProcessSetting")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ScriptProcessSetting
	{
		public ScriptProcessSetting()
		{
		}
	}
}

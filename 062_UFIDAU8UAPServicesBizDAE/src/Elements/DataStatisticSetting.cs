/*
 * Holds no state or behavior; it exposes only a public parameterless constructor and its COM
 * registration attributes.
 */
using System;
using System.Runtime.InteropServices;

namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	/// <summary>
	/// Summary description for DataStatisticSetting.
	/// </summary>
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("AAD07051-B861-449b-B6C1-BB8FB71A9A38")]
	[ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.DataStatisticSetting")]
	[Serializable]
	public class DataStatisticSetting
	{

		public DataStatisticSetting()
		{}
	}
}

/*
 * Carries no fields or methods; only a public parameterless constructor plus COM registration
 * attributes are defined.
 */
using System;
using System.Runtime.InteropServices;

namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	/// <summary>
	/// Summary description for MergeSourceTable.
	/// </summary>
	[Guid("218F1F52-353A-4b55-9532-AF2A7A9A9066")]
	[ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.MergeSourceTable")]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Serializable]
	public class MergeSourceTable
	{

		public MergeSourceTable()
		{}
    }
}

using System;
using System.Runtime.InteropServices;


namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
	/// <summary>
	/// A PersistFunction instance is a function used to persist data.
	/// </summary>
	[Serializable]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	[Guid("160A70D7-C542-4e72-80CC-A4F3967569A3")]
	[ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.PersistFunction")]
	public class PersistFunction:Function
	{
        #region "Constructors"
        public PersistFunction()
		{
		}
        #endregion
	}
}

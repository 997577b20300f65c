/*
 * Declares a serializable, COM-visible class with a fixed Guid and ProgId and no members of its
 * own.
 */
using System;
using System.Runtime.InteropServices;
namespace UFIDA.U8.UAP.Services.BizDAE.Elements
{
    [Serializable]
    [Guid("6867DDEF-9E2E-4444-BB14-28CBD98EFCE8")]
    [ProgId("UFIDA.U8.UAP.Services.BizDAE.Elements.JoinMergeSetting")]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class JoinMergeSetting
    {
   }
}

using SelsaRo.U8.Framework.Resource;
using SelsaRo.U8.WELNOREN.DP.Exceptions;

namespace SelsaRo.U8.WELNOREN.DTF.Exceptions
{
    /// <summary>
    /// An imported document that cannot be read or does not fit the screen it is imported
    /// through; its message is a resource like the screens' own.
    /// </summary>
    public class U8MDTFException : U8MUIPException
    {
        public U8MDTFException(CResource message)
            : base(message)
        { }
    }
}

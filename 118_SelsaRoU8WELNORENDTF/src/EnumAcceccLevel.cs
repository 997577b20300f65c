/*
 * Four access levels numbered 0 to 3, from Public to Private.
 */
namespace SelsaRo.U8.WELNOREN.DTF
{
    /// <summary>
    /// 访问级别
    /// </summary>
    internal enum EnumAcceccLevel
    {
        Public = 0,
        Internal = 1,
        Protected = 2,
        Private = 3
    }

}

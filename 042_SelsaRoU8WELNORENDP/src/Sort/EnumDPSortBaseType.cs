/*
 * Two sort base kinds; Increment takes the value 2 by following Base.
 */
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.Exceptions;
using SelsaRo.U8.Framework.ContextSrv;


namespace SelsaRo.U8.WELNOREN.DP.Sort
{
    public enum EnumDPSortBaseType
    {
        Base = 1,
        Increment
    }
}

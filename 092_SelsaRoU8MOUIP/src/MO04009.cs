/*
 * Empty subclass; every behaviour is inherited from MO04007.
 */
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DP;


namespace SelsaRo.U8.MO.UIP
{
    public class MO04009:MO04007
    {
        public MO04009()
        { }
    }
}

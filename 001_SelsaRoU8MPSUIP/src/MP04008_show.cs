/*
 * Exposes the schedule pegging screen under its own class name, passing both the parameterless and
 * the module-name constructors straight to the base pegging class.
 */
using SelsaRo.U8.WELNOREN.DP;
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.Common;
using static SelsaRo.U8.WELNOREN.DP.DPObject;
using SelsaRo.U8.WELNOREN.DP.DisplayEnum;

namespace SelsaRo.U8.MPS.UIP
{
    public class MP04008_show : SelsaRo.U8.MPS.UIP.SchPegging.UIP_SchedulePegging
    {
        public MP04008_show()
            : base()
        {
        }

        public MP04008_show(string ModuleName)
            : base(ModuleName)
        {
        }


    }

}

/*
 * Two parameterless subclasses that expose the inherited schedule detail-part query and
 * demand-source behaviour under this screen's names.
 */
using SelsaRo.U8.MPS.UIP.ScheduleQuery;


namespace SelsaRo.U8.MPS.UIP
{
    public class MP04003_Detail : Schedule_DetailPartQuery
    {
        public MP04003_Detail()
        {
        }


    }

    public class MP04003_Detail_DemandSource : Schedule_DetailPartDemandSource
    {
        public MP04003_Detail_DemandSource()
        {

        }
    }
}

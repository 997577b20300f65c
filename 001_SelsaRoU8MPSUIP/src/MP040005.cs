/*
 * Declares two plugin classes that take all their behaviour from the schedule detail part query
 * and the plan project query; their constructors add nothing.
 */
using SelsaRo.U8.WELNOREN.BFDispatcher;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;
using SelsaRo.U8.WELNOREN.Common;
namespace SelsaRo.U8.MPS.UIP
{
    public class MP04005_SchPartQuery : SelsaRo.U8.MPS.UIP.ScheduleQuery.Schedule_DetailPartQuery
    {
        public MP04005_SchPartQuery()
        {

        }

    }

    ////插件：计划项目查询
    public class MP04005_PlanProject : SelsaRo.U8.MPS.UIP.ProjectQuery.UIP_PlanProject
    {
        public MP04005_PlanProject()
        {

        }
    }
}

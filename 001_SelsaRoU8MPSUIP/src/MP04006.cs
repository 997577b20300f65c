/*
 * A plugin class that reuses the plan project query without changes.
 */
using SelsaRo.U8.WELNOREN.BFDispatcher;
namespace SelsaRo.U8.MPS.UIP
{
    public class MP04006 : ProjectQuery.UIP_PlanProject
    {
        public MP04006()
        {
        }
    }
}

/*
 * Exposes the inherited plan-project query under this screen's own name.
 */
namespace SelsaRo.U8.MPS.UIP
{
    public class MP04003_PlanProject : ProjectQuery.UIP_PlanProject
    {
        public MP04003_PlanProject()
        {
        }
    }
}

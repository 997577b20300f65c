/*
 * Flow whose Start ignores the task and always returns a new TaskResult built from
 * "SalePhaseQuotaDel"; End does nothing.
 */
using SelsaRo.U8.Framework.UIProcess;
namespace SelsaRo.U8.CRM.UIP.Flow
{
    public class SalePhaseQuotaDelFlow : IFlow
    {
        #region IFlow 成员

        public TaskResult Start(Task task)
        {
            return new TaskResult("SalePhaseQuotaDel");
        }

        public void End()
        {
        }

        #endregion
    }
}

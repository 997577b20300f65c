/*
 * Flow whose Start always returns a new TaskResult built from "Sale"; End does nothing.
 */
using SelsaRo.U8.Framework.UIProcess;

namespace SelsaRo.U8.CRM.UIP.Flow
{
    public class SaleFlow : IFlow
    {
        #region IFlow 成员

        public TaskResult Start(Task task)
        {
            return new TaskResult("Sale");
        }

        public void End()
        {
        }

        #endregion
    }
}

/*
 * Flow whose Start always returns a new TaskResult built from "SaleFunnal"; End does nothing.
 */
using SelsaRo.U8.Framework.UIProcess;

namespace SelsaRo.U8.CRM.UIP.Flow
{
    public class SaleFunnalFlow : IFlow
    {
        #region IFlow 成员

        public TaskResult Start(Task task)
        {
            return new TaskResult("SaleFunnal");
        }

        public void End()
        {
        }

        #endregion
    }
}

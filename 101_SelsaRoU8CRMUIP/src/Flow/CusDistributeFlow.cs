/*
 * Flow whose Start always returns a new TaskResult built from "CusDistribute"; End does nothing.
 */
using SelsaRo.U8.Framework.UIProcess;

namespace SelsaRo.U8.CRM.UIP.Flow
{
    public class CusDistributeFlow : IFlow
    {
        #region IFlow 成员

        public TaskResult Start(Task task)
        {
            return new TaskResult("CusDistribute");
        }

        public void End()
        {
        }

        #endregion
    }
}

/*
 * Flow whose Start always returns a new TaskResult built from "Cust"; End does nothing.
 */
using SelsaRo.U8.Framework.UIProcess;
namespace SelsaRo.U8.CRM.UIP.Flow
{
    public class CusFlow : IFlow
    {
        #region IFlow 成员

        public TaskResult Start(Task task)
        {
            return new TaskResult("Cust");
        }

        public void End()
        {
        }

        #endregion
    }
}

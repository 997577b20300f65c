/*
 * Flow whose Start always returns a new TaskResult built from "Oppt"; End does nothing.
 */
using SelsaRo.U8.Framework.UIProcess;
namespace SelsaRo.U8.CRM.UIP.Flow
{
    public class OppFlow : IFlow
    {
        #region IFlow 成员

        public TaskResult Start(Task task)
        {
            return new TaskResult("Oppt");
        }

        public void End()
        {
        }

        #endregion
    }
}

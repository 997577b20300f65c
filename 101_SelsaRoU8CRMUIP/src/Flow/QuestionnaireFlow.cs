/*
 * Flow whose Start always returns a new TaskResult built from "Detail"; End does nothing.
 */
using SelsaRo.U8.Framework.UIProcess;

namespace SelsaRo.U8.CRM.UIP.Flow
{
    public class QuestionnaireFlow : IFlow
    {
        #region IFlow 成员

        public TaskResult Start(Task task)
        {
            return new TaskResult("Detail");
        }

        public void End()
        {
        }

        #endregion
    }
}

/*
 * Flow whose Start always returns a new TaskResult built from "QuestionaryAct"; End does nothing.
 */
using SelsaRo.U8.Framework.UIProcess;
namespace SelsaRo.U8.CRM.UIP.Flow
{
    public class QuestionaryActFlow : IFlow
    {
        #region IFlow 成员

        public TaskResult Start(Task task)
        {
            return new TaskResult("QuestionaryAct");
        }

        public void End()
        {
        }

        #endregion
    }
}

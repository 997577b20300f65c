/*
 * Flow whose Start ignores the task and always returns a new TaskResult built from "List"; End
 * does nothing.
 */
using System.Collections.Generic;
using SelsaRo.U8.Framework.UIProcess;

namespace SelsaRo.U8.CRM.UIP.Flow
{
    public class OppEvaluFlow : IFlow
    {
        #region IFlow 成员

        public TaskResult Start(Task task)
        {
            return new TaskResult("List");
        }

        public void End()
        {
        }

        #endregion
    }
}

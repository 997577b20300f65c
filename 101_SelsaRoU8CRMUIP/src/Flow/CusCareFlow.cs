/*
 * Flow whose Start writes the task ID to the debug log when debug logging is enabled and always
 * returns a new TaskResult built from "List"; End does nothing.
 */
using System.Collections.Generic;
using SelsaRo.U8.Framework.UIProcess;
using log4net;

namespace SelsaRo.U8.CRM.UIP.Flow
{
    public class CusCareFlow : IFlow
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(CusCareFlow));
        #region IFlow 成员

        public TaskResult Start(Task task)
        {
            if(log.IsDebugEnabled)
            {
                log.Debug("Executing the CusCareFlow.Start()");
                log.Debug("task.ID =: " + task.ID);
            }
            return new TaskResult("List");
        }

        public void End()
        {
        }

        #endregion
    }
}

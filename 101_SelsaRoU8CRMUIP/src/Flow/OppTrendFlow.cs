/*
 * Flow whose Start logs that it is running when debug logging is enabled, then always returns a
 * new TaskResult built from "List"; End does nothing.
 */
using System.Collections.Generic;
using SelsaRo.U8.Framework.UIProcess;
using log4net;

namespace SelsaRo.U8.CRM.UIP.Flow
{
    public class OppTrendFlow : IFlow
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(OppTrendFlow));
        #region IFlow 成员

        public TaskResult Start(Task task)
        {
            if(log.IsDebugEnabled)
            {
                log.Debug("Executing the OppTrendFlow.Start()");
            }
            return new TaskResult("List");
        }

        public void End()
        {
        }

        #endregion
    }
}

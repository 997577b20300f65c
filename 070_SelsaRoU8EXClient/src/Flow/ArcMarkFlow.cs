/*
 * Starts the shipping mark screen. Start copies ArcType as given and menuname in lower case from
 * the task, when present, then sets the state to Load. The other archive flows set LoadList
 * instead. End does nothing.
 */
using System;
using SelsaRo.U8.Framework.UIProcess;

namespace SelsaRo.U8.EX.Client.Flow
{
    /// <summary>
    /// 航运标志的流程管理
    /// </summary>
    public class ArcMarkFlow : IFlow
    {
        public ArcMarkFlow()
        {

        }

        /// <summary>
        /// 流程转入
        /// </summary>
        /// <param name="task"></param>
        /// <returns></returns>
        public TaskResult Start(Task task)
        {
            TaskResult result = new TaskResult();

            if (task.Contains("ArcType"))
            {
                result.Add("ArcType", task.GetProperty("ArcType").ToString());
            }

            if (task.Contains("menuname"))
            {
                result.Add("menuname", task.GetProperty("menuname").ToString().ToLower());
            }

            // Load rather than LoadList, unlike the sibling archive flows.
            result.State = "Load";

            return result;
        }

        public void End()
        {

        }
    }

}

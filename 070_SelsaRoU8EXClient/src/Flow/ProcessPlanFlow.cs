/*
 * Sends any task to the Load state and copies only menuname, in lower case, so the next state
 * receives a normalised menu name. End calls FlowBase.RemoveOption.
 */
using System;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.EX.Server.BusinessFacade;

namespace SelsaRo.U8.EX.Client.Flow
{
    public class ProcessPlanFlow : IFlow
    {
        /// <summary>
        /// 任务流开始
        /// </summary>
        /// <param name="task">初始参数任务实体</param>
        public TaskResult Start(Task task)
        {
            TaskResult result = new TaskResult();
            // When menuname is absent, the result carries no menuname entry at all.
            if (task.Contains("menuname"))
            {
                result.Add("menuname", task.GetProperty("menuname").ToString().ToLower());
            }
            result.State = "Load";
            return result;
        }

        /// <summary>
        /// 任务流结束
        /// </summary>
        public void End()
        {
            FlowBase.RemoveOption();
        }
    }
}

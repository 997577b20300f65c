/*
 * Sends every task to the Load state with a lower-cased menuname when one is given. Unlike most
 * flows here, End does nothing, so FlowBase.RemoveOption is not called when it finishes.
 */
using System;
using SelsaRo.U8.Framework.UIProcess;

namespace SelsaRo.U8.EX.Client.Flow
{
    public class SystemOptionFlow :IFlow
    {
        /// <summary>
        /// 任务流开始
        /// </summary>
        /// <param name="task">初始参数任务实体</param>
        public TaskResult Start(Task task)
        {
            TaskResult result = new TaskResult();
            if (task.Contains("menuname"))
            {
                // Lower-casing means "Option" and "option" reach the next state identically.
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
             
        }
    }
}

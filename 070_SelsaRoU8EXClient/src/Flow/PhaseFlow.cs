/*
 * Always opens the PhaseVoucher state and passes along a lower-cased copy of menuname when the
 * task has one. The log calls bracket each step of Start, and End calls FlowBase.RemoveOption.
 */
using System;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.EX.Common;

namespace SelsaRo.U8.EX.Client.Flow
{
    public class PhaseFlow : IFlow
    {
        /// <summary>
        /// 任务流开始
        /// </summary>
        /// <param name="task">初始参数任务实体</param>
        public TaskResult Start(Task task)
        {
            LogInfo.Log("Start begin");
            TaskResult result = new TaskResult();
            if (task.Contains("menuname"))
            {
                LogInfo.Log("Add begin");
                result.Add("menuname", task.GetProperty("menuname").ToString().ToLower());
                LogInfo.Log("Add end");
            }
            // The state is set unconditionally, so no task property changes the target.
            result.State = "PhaseVoucher";
            LogInfo.Log("Start end");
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

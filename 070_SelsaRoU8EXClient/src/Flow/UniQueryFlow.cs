/*
 * Passes every property of the task through under the same key and opens the UniQueryList state,
 * so the next state sees all the task's inputs.
 */
using SelsaRo.U8.Framework.UIProcess;

namespace SelsaRo.U8.EX.Client.Flow
{
    public class UniQueryFlow : IFlow
    {

        /// <summary>
        /// 任务流开始
        /// </summary>
        /// <param name="task">初始参数任务实体</param>
        public TaskResult Start(Task task)
        {
            TaskResult result = new TaskResult();
            foreach (object key in task.Keys)
            {
                // Values are copied as the objects GetProperty returns, without conversion; only
                // the keys are turned into strings.
                result.Add(key.ToString(), task.GetProperty(key.ToString()) );
            }
            result.State = "UniQueryList";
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

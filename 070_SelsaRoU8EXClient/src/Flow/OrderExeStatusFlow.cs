/*
 * Starts the order execution status screen by returning a result in the Load state, without
 * reading any value from the task. End does nothing.
 */
using SelsaRo.U8.Framework.UIProcess;

namespace SelsaRo.U8.EX.Client.Flow
{
    /// <summary>
    /// 订单执行状态维护
    /// </summary>
    public class OrderExeStatusFlow : IFlow
    {
        public OrderExeStatusFlow()
        {

        }

        /// <summary>
        /// 开始
        /// </summary>
        /// <param name="task"></param>
        /// <returns></returns>
        public TaskResult Start(Task task)
        {
            TaskResult result = new TaskResult();
            result.State = "Load";

            return result;
        }

        public void End()
        {

        }
    }
}

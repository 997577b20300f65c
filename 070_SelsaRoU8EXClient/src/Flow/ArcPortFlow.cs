/*
 * Starts the port screen. Start copies ArcType from the task as given, and menuname in lower case,
 * when they are present, and always sets the state to LoadList. End does nothing.
 */
using System;
using SelsaRo.U8.Framework.UIProcess;

namespace SelsaRo.U8.EX.Client.Flow
{
    /// <summary>
    /// 港口的流程管理
    /// </summary>
    public class ArcPortFlow : IFlow
    {
        public ArcPortFlow()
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
                // ArcType keeps its original case, unlike menuname.
                result.Add("ArcType", task.GetProperty("ArcType").ToString());
            }

            if (task.Contains("menuname"))
            {
                result.Add("menuname", task.GetProperty("menuname").ToString().ToLower());
            }

            result.State = "LoadList";

            return result;
        }

        public void End()
        {

        }
    }

}

/*
 * Routes a task to the ShowVoucher state and passes on objectId as a string. Only a Type of
 * uniquery, in any letter case, together with an ID adds the numeric ID; other types, or no Type
 * at all, open ShowVoucher without it.
 */
using System;
using SelsaRo.U8.Framework.UIProcess;

namespace SelsaRo.U8.EX.Client.Flow
{
    public class OuterVoucherFlow : IFlow
    {
        /// <summary>
        /// 任务流结束
        /// </summary>
        public void End()
        {
            FlowBase.RemoveOption();
        }

        /// <summary>
        /// 任务流开始
        /// </summary>
        /// <param name="task">初始参数任务实体</param>
        public TaskResult Start(Task task)
        {
            TaskResult result = new TaskResult();
            if (task.Contains("objectId"))
            {
               result.Add("objectId", task.GetProperty("objectId").ToString());
            }
            string menuName = string.Empty;
            if (task.Contains("Type"))
                menuName = task.GetProperty("Type").ToString().ToLower();
            switch (menuName)
            {
                case "uniquery":
                    // Without ID this case breaks without setting State, unlike the default
                    // branch.
                    if (task.Contains("ID"))
                    {
                        // Convert.ToInt32 throws for text that is not a whole number.
                        Int32 iUniqueID = Convert.ToInt32(task.GetProperty("ID"));
                        result.State = "ShowVoucher";
                        result.Add("ID", iUniqueID);
                        return result;
                    }
                    break;
                default:
                    result.State = "ShowVoucher";
                    break;
            }
            return result;
        }
    }
}

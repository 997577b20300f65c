/*
 * Chooses the UnConsignment screen state from a task's lower-cased Type and forwards objectId and
 * a lower-cased menuname. The list, audit and close types open the matching UnConsignmentList
 * states, and uniquery opens Voucher with an ID or GUID. Any other Type, or none, opens Voucher
 * plainly. End has an empty body and does not call FlowBase.RemoveOption.
 */
using System;
using SelsaRo.U8.Framework.UIProcess;

namespace SelsaRo.U8.EX.Client.Flow
{
    public class UnConsignmentFlow : IFlow
    {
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
            if (task.Contains("menuname"))
            {
                result.Add("menuname", task.GetProperty("menuname").ToString().ToLower());
            }
            // A missing Type keeps this empty, so the switch takes the default branch.
            string menuName = "";
            if (task.Contains("Type"))
                menuName = task.GetProperty("Type").ToString().ToLower();
            // The case labels are lower case because menuName was lower-cased, so "Close" selects
            // UnConsignmentListClose.
            switch (menuName)
            {
                case "list":
                    result.State = "UnConsignmentList";
                    break;
                case "audit":
                    result.State = "UnConsignmentListAudit";
                    break;
                case "close":
                    result.State = "UnConsignmentListClose";
                    break;
                case "uniquery":
                    // ID is preferred over GUID; Convert.ToInt32 throws on non-numeric text.
                    // Without either key, the case breaks and State stays unassigned.
                    if (task.Contains("ID"))
                    {
                        Int32 iUniqueID = Convert.ToInt32(task.GetProperty("ID"));
                        result.State = "Voucher";
                        result.Add("ID", iUniqueID);
                        return result;
                    }
                    else if (task.Contains("GUID"))
                    {
                        // GUID is passed on as a string without checking its format.
                        string UniqueID = Convert.ToString(task.GetProperty("GUID"));
                        result.State = "Voucher";
                        result.Add("GUID", UniqueID);
                        return result;
                    }
                    break;
                default:
                    result.State = "Voucher";
                    break;
            }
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

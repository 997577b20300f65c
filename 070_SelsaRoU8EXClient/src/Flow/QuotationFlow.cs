/*
 * Chooses the quotation screen state from a task's Type and forwards objectId and a lower-cased
 * menuname. The list, audit and close types open the matching QuotationList states. The uniquery
 * and helphistoryvoucher types open QuotationVoucher with the identifier the task supplies. Any
 * other Type, or none, opens QuotationVoucher without an identifier, and End calls
 * FlowBase.RemoveOption.
 */
using System;
using SelsaRo.U8.Framework.UIProcess;

namespace SelsaRo.U8.EX.Client.Flow
{
    public class QuotationFlow
        : IFlow
    {
        #region IFlow 成员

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
            // An empty default makes a task without Type fall to the default branch.
            string menuName = string.Empty;
            if (task.Contains("Type"))
                menuName = task.GetProperty("Type").ToString().ToLower();
            // Matching is done on the lower-cased Type, so "Audit" selects QuotationListAudit.
            switch (menuName)
            {
                case "list":
                    result.State = "QuotationList";
                    break;
                case "audit":
                    result.State = "QuotationListAudit";
                    break;
                case "close":
                    result.State = "QuotationListClose";
                    break;
                case "uniquery":
                    // ID is checked before GUID, so a task carrying both opens by the numeric ID.
                    // With neither, the case breaks and State is not assigned.
                    if (task.Contains("ID"))
                    {
                        Int32 iUniqueID = Convert.ToInt32(task.GetProperty("ID"));
                        result.State = "QuotationVoucher";
                        result.Add("ID", iUniqueID);
                        return result;
                    }
                    else if (task.Contains("GUID"))
                    {
                        string UniqueID = Convert.ToString(task.GetProperty("GUID"));
                        result.State = "QuotationVoucher";
                        result.Add("GUID", UniqueID);
                        return result;
                    }
                    break;
                case "helphistoryvoucher":
                    // Only the numeric ID is read here. The added TYPE entry carries the literal
                    // helphistoryvoucher, and without ID the case breaks with no State set.
                    if (task.Contains("ID"))
                    {
                        Int32 iUniqueID = Convert.ToInt32(task.GetProperty("ID"));
                        result.State = "QuotationVoucher";
                        result.Add("ID", iUniqueID);
                        result.Add("TYPE", "helphistoryvoucher");
                        return result;
                    }
                    break;

                default:
                    result.State = "QuotationVoucher";
                    break;
            }
            return result;
        }

        /// <summary>
        /// 任务流结束
        /// </summary>
        public void End()
        {
            // Runs after the flow finishes; the class keeps no fields of its own.
            FlowBase.RemoveOption();
        }

        #endregion IFlow 成员
    }
}

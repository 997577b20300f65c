/*
 * Chooses the UnInvoice screen state from a task's lower-cased Type and forwards objectId and a
 * lower-cased menuname. The list and audit types open the UnInvoiceList states, and uniquery opens
 * UnInvoiceVoucher with an ID or GUID. Every other Type, including none, opens UnInvoiceVoucher
 * without an identifier, and End calls FlowBase.RemoveOption.
 */
using System;
using SelsaRo.U8.Framework.UIProcess;

namespace SelsaRo.U8.EX.Client.Flow
{
    public class UnInvoiceFlow : IFlow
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
            string menuName = string.Empty;
            if (task.Contains("Type"))
                menuName = task.GetProperty("Type").ToString().ToLower();
            // There is no close case here, so a Type of "close" falls to the default
            // UnInvoiceVoucher.
            switch (menuName)
            {
                case "list":
                    result.State = "UnInvoiceList";
                    break;
                case "audit":
                    result.State = "UnInvoiceListAudit";
                    break;
                case "uniquery":
                    // ID wins when both ID and GUID are supplied. With neither, the case breaks
                    // without setting State.
                    if (task.Contains("ID"))
                    {
                        Int32 iUniqueID = Convert.ToInt32(task.GetProperty("ID"));
                        result.State = "UnInvoiceVoucher";
                        result.Add("ID", iUniqueID);
                        return result;
                    }
                    else if (task.Contains("GUID"))
                    {
                        string UniqueID = Convert.ToString(task.GetProperty("GUID"));
                        result.State = "UnInvoiceVoucher";
                        result.Add("GUID", UniqueID);
                        return result;
                    }
                    break;
                default:
                    result.State = "UnInvoiceVoucher";
                    break;
            }
            return result;
        }

        /// <summary>
        /// 任务流结束
        /// </summary>
        public void End()
        {
            // Called once the flow has ended.
            FlowBase.RemoveOption();
        }
    }
}

/*
 * Picks the stockup-packing screen state from a task's lower-cased Type and forwards objectId and
 * a lower-cased menuname. The list type opens StockupPackingList. The uniquery and
 * helphistoryvoucher types open Voucher only when an ID is present, and every other Type,
 * including none, opens Voucher directly. End calls FlowBase.RemoveOption.
 */
using System;
using SelsaRo.U8.Framework.UIProcess;

namespace SelsaRo.U8.EX.Client.Flow
{
    public class StockupPackingFlow : IFlow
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
            // An empty string here routes a task with no Type to the default Voucher state.
            string menuName = "";
            if (task.Contains("Type"))
                menuName = task.GetProperty("Type").ToString().ToLower();
            switch (menuName)
            {
                case "list":
                    result.State = "StockupPackingList";
                    break;
                case "uniquery":
                    // Only ID is checked; this flow has no GUID lookup, and without ID the case
                    // breaks with no State set.
                    if (task.Contains("ID"))
                    {
                        Int32 iUniqueID = Convert.ToInt32(task.GetProperty("ID"));
                        result.State = "Voucher";
                        result.Add("ID", iUniqueID);
                        // A second entry under the lower-case key id, with the fixed value 4, is
                        // added only in this uniquery branch.
                        result.Add("id", 4);
                        return result;
                    }
                    break;
                case "helphistoryvoucher":
                    // This case adds a TYPE entry of helphistoryvoucher next to the ID, and a task
                    // lacking ID leaves State unassigned.
                    if (task.Contains("ID"))
                    {
                        Int32 iUniqueID = Convert.ToInt32(task.GetProperty("ID"));
                        result.State = "Voucher";
                        result.Add("ID", iUniqueID);
                        result.Add("TYPE", "helphistoryvoucher");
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
            FlowBase.RemoveOption();
        }


    }
}

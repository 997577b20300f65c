/*
 * Maps an incoming task to the name of the order screen state to open and copies selected task
 * properties into the returned result. Start copies objectId and a lower-cased menuname, then
 * lower-cases the Type property and switches on it. List-style types pick one of the OrderList
 * states, while uniquery and helphistoryvoucher open OrderVoucher with the record identifier
 * attached. A missing or unrecognised Type also opens OrderVoucher, and End calls
 * FlowBase.RemoveOption.
 */
using System;
using SelsaRo.U8.Framework.UIProcess;
using SelsaRo.U8.EX.Common;

namespace SelsaRo.U8.EX.Client.Flow
{
    public class OrderFlow : IFlow
    {
        /// <summary>
        /// 任务流开始
        /// </summary>
        /// <param name="task">初始参数任务实体</param>
        public TaskResult Start(Task task)
        {
            // The try/finally writes the end log line even when a conversion below throws, for
            // example Convert.ToInt32 on a non-numeric ID.
            try
            {
                LogInfo.Log("efficiency test-OrderFolw.Start begin");
                TaskResult result = new TaskResult();
                if (task.Contains("objectId"))
                {
                    result.Add("objectId", task.GetProperty("objectId").ToString());
                }
                if (task.Contains("menuname"))
                {
                    result.Add("menuname", task.GetProperty("menuname").ToString().ToLower());
                }
                // Starting empty sends a task without a Type to the default branch, which opens
                // OrderVoucher.
                string menuName = string.Empty;
                if (task.Contains("Type"))
                    menuName = task.GetProperty("Type").ToString().ToLower();
                // Type is lower-cased first, so "List" and "LIST" both select OrderList, and the
                // case labels must stay lower case to match.
                switch (menuName)
                {
                    case "list":
                        result.State = "OrderList";
                        break;
                    case "audit":
                        result.State = "OrderListAudit";
                        break;
                    case "close":
                        result.State = "OrderListClose";
                        break;
                    case "lock":
                        result.State = "OrderListLock";
                        break;
                    case "change":
                        result.State = "OrderListChange";
                        break;
                    case "changeaudit":
                        result.State = "OrderListChangeAudit";
                        break;
                    case "produce":
                        result.State = "OrderListProduceMO";
                        break;
                    case "uniquery":
                        // ID takes priority over GUID when both are present. If neither is
                        // present, the case breaks without assigning State.
                        if (task.Contains("ID"))
                        {
                            Int32 iUniqueID = Convert.ToInt32(task.GetProperty("ID"));
                            result.State = "OrderVoucher";
                            result.Add("ID", iUniqueID);
                            return result;
                        }
                        else if (task.Contains("GUID"))
                        {
                            string UniqueID = Convert.ToString(task.GetProperty("GUID"));
                            result.State = "OrderVoucher";
                            result.Add("GUID", UniqueID );
                            return result;
                        }
                        break;
                    case "helphistoryvoucher":
                        // GUID is not consulted here. A TYPE entry of helphistoryvoucher is added
                        // next to the ID, and a task without ID breaks without setting State.
                        if (task.Contains("ID"))
                        {
                            Int32 iUniqueID = Convert.ToInt32(task.GetProperty("ID"));
                            result.State = "OrderVoucher";
                            result.Add("ID", iUniqueID);
                            result.Add("TYPE", "helphistoryvoucher");
                            return result;
                        }
                        break;

                    default:
                        result.State = "OrderVoucher";
                        break;
                }
                return result;
            }
            finally
            {
                LogInfo.Log("efficiency test-OrderFolw.Start end");
            }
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

/*
 * Maps an incoming task to the UI state for the fare screens. Start lower-cases the task's Type
 * and picks a state. The list and audit screens also get an object ID, while uniquery and
 * helphistoryvoucher pass an ID or GUID on to LoadVoucher. menuname is copied in lower case, and
 * End does nothing.
 */
using System;
using SelsaRo.U8.Framework.UIProcess;

namespace SelsaRo.U8.EX.Client
{
    /// <summary>
    /// 费用流程管理
    /// </summary>
    public class FareFlow:IFlow
    {
        public FareFlow()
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
            // Stays empty when Type is missing, which falls to the default case and loads a
            // voucher.
            string strType = "";

            if (task.Contains("Type"))
            {
                strType = task.GetProperty("Type").ToString().ToLower();
            }

            if (task.Contains("menuname"))
            {
                result.Add("menuname", task.GetProperty("menuname").ToString().ToLower());
            }

            int id1;
            string guid;
            int id2;
            // Example: Type "List" lower-cases to "list", giving state FareList with objectId
            // EX29List.
            switch (strType)
            {
                case "list":
                    result.State = "FareList";
                    result.Add("objectId", "EX29List");
                    break;
                case "audit":
                    result.State = "FareAudit";
                    result.Add("objectId", "EX29");
                    break;
                case "uniquery":
                    // ID is checked before GUID. Convert.ToInt32 throws if the ID value cannot be
                    // converted to an integer.
                    if (task.Contains("ID"))
                    {
                        id1 = Convert.ToInt32(task.GetProperty("ID"));
                        result.State = "LoadVoucher";
                        result.Add("ID", id1);
                        return result;
                    }
                    else if (task.Contains("GUID"))
                    {
                        guid = Convert.ToString(task.GetProperty("GUID"));
                        result.State = "LoadVoucher";
                        result.Add("GUID", guid);
                        return result;
                    }
                    // With neither ID nor GUID present, State is not assigned on this path.
                    break;
                case "helphistoryvoucher":
                    if (task.Contains("ID"))
                    {
                        id2 = Convert.ToInt32(task.GetProperty("ID"));
                        result.State = "LoadVoucher";
                        result.Add("ID", id2);
                        // Only an ID is accepted for a history voucher, not a GUID; TYPE marks the
                        // result as a history-voucher load.
                        result.Add("TYPE", "helphistoryvoucher");
                        return result;
                    }
                    break;
                default:
                    result.State = "LoadVoucher";
                    break;
            }
           
            return result;
        }

        public void End()
        {

        }
    }
}

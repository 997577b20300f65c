/*
 * Chooses the credit limit screen state from an incoming task. OptionType is checked first; when
 * it is present, Type is ignored. The case-sensitive OptionType selects CreditOpen or CreditAlter,
 * while the lower-cased Type selects a list, audit, change-audit or close state with its object
 * ID, or opens CreditOpen with an ID or GUID. End clears a server-side option.
 */
using System;
using SelsaRo.U8.Framework.UIProcess;

namespace SelsaRo.U8.EX.Client.Flow
{
    /// <summary>
    /// 应收账款信用额度及账期(出口)的流程
    /// </summary>
    public class CreditFlow : IFlow
    {
        public CreditFlow()
        {

        }

        public TaskResult Start(Task task)
        {
            TaskResult result = new TaskResult();

            if (task.Contains("menuname"))
            {
                result.Add("menuname", task.GetProperty("menuname").ToString().ToLower());
            }
            string sMenuName, strMenuName;
            int id;
            string guid;
            int id1;
            if (task.Contains("OptionType"))
            {
                sMenuName = "";
                sMenuName = task.GetProperty("OptionType").ToString();
                // OptionType is matched case-sensitively, unlike Type. "CreditAlter" becomes the
                // state itself with objectId EX28List, while "creditalter" falls to the default,
                // CreditOpen.
                switch (sMenuName)
                {
                    case "CreditOpen":
                        result.State = sMenuName;
                        break;
                    case "CreditAlter":
                        result.State = sMenuName;
                        result.Add("objectId", "EX28List");
                        break;
                    default:
                        result.State = "CreditOpen";
                        break;
                }
            }
            else if (task.Contains("Type"))
            {
                // Example: Type "Close" lower-cases to "close", giving CreditListClose with the
                // list object ID EX28List.
                strMenuName = task.GetProperty("Type").ToString().ToLower();
                switch (strMenuName)
                {
                    case "list":
                        result.State = "CreditList";
                        result.Add("objectId", "EX28List");
                        break;
                    case "audit":
                        result.State = "CreditAudit";
                        result.Add("objectId", "EX28Audit");
                        break;
                    case "changeaudit":
                        result.State = "CreditChangeAudit";
                        // Change audit shares the audit object ID EX28Audit and differs only in
                        // state.
                        result.Add("objectId", "EX28Audit");
                        break;
                    case "uniquery":
                        // ID is checked before GUID; with neither present, State is not assigned
                        // on this path.
                        if (task.Contains("ID"))
                        {
                            id = Convert.ToInt32(task.GetProperty("ID"));
                            result.State = "CreditOpen";
                            result.Add("ID", id);
                            return result;
                        }
                        else if (task.Contains("GUID"))
                        {
                            guid = Convert.ToString(task.GetProperty("GUID"));
                            result.State = "CreditOpen";
                            result.Add("GUID", guid);
                            return result;
                        }
                        break;
                    case "helphistoryvoucher":
                        // Only an ID is accepted here; TYPE marks the result as a history-voucher
                        // load.
                        if (task.Contains("ID"))
                        {
                            id1 = Convert.ToInt32(task.GetProperty("ID"));
                            result.State = "CreditOpen";
                            result.Add("ID", id1);
                            result.Add("TYPE", "helphistoryvoucher");
                            return result;
                        }
                        break;
                    case "close":
                        result.State = "CreditListClose";
                        result.Add("objectId", "EX28List");
                        break;
                    default:
                        result.State = "CreditOpen";
                        break;
                }
            }
           
            // With neither OptionType nor Type present, only menuname may be set and State is not
            // assigned.
            return result;
        }

        public void End()
        {
            FlowBase.RemoveOption();
        }
    }
}

/*
 * Chooses the consignment screen state from an incoming task. Start passes objectId and a
 * lower-cased menuname through, then uses the lower-cased Type to pick a list, audit, close, lock,
 * change or change-audit list state. The uniquery and history cases, or a task with no Type at
 * all, open ConsignmentVoucher with an ID or GUID when one is given. End clears a server-side
 * option through FlowBase.
 */
using System;
using SelsaRo.U8.Framework.UIProcess;

namespace SelsaRo.U8.EX.Client.Flow
{
    /// <summary>
    /// Consignment流程管理
    /// </summary>
    public class ConsignmentFlow : IFlow
    {
        public ConsignmentFlow()
        {

        }

        public TaskResult Start(Task task)
        {
            TaskResult result = new TaskResult();

            // objectId is only passed through from the caller; this flow never sets one itself.
            if (task.Contains("objectId"))
            {
                result.Add("objectId", task.GetProperty("objectId").ToString());
            }

            if (task.Contains("menuname"))
            {
                result.Add("menuname", task.GetProperty("menuname").ToString().ToLower());
            }
            // Despite its name, this holds the lower-cased Type value, which chooses the state.
            string menuname = string.Empty;
            if (task.Contains("Type"))
            {
                menuname = task.GetProperty("Type").ToString().ToLower();
                // Example: Type "ChangeAudit" lower-cases to "changeaudit" and gives
                // ConsignmentListChangeAudit; an unrecognised Type opens ConsignmentVoucher.
                switch (menuname)
                {
                    case "list":
                        result.State = "ConsignmentList";
                        break;
                    case "audit":
                        result.State = "ConsignmentListAudit";
                        break;
                    case "close":
                        result.State = "ConsignmentListClose";
                        break;
                    case "lock":
                        result.State = "ConsignmentListLock";
                        break;
                    case "change":
                        result.State = "ConsignmentListChange";
                        break;
                    case "changeaudit":
                        result.State = "ConsignmentListChangeAudit";
                        break;
                    case "uniquery":
                        // ID is checked before GUID; with neither present, State is not assigned
                        // on this path.
                        if (task.Contains("ID"))
                        {
                            int i = Convert.ToInt32(task.GetProperty("ID"));
                            result.State = "ConsignmentVoucher";
                            result.Add("ID", i);
                            return result;
                        }
                        else if (task.Contains("GUID"))
                        {
                            string guid = Convert.ToString(task.GetProperty("GUID"));
                            result.State = "ConsignmentVoucher";
                            result.Add("GUID", guid);
                            return result;
                        }
                        break;
                    case "helphistoryvoucher":
                        // Only an ID is accepted here; TYPE marks the result as a history-voucher
                        // load.
                        if (task.Contains("ID"))
                        {
                            int i = Convert.ToInt32(task.GetProperty("ID"));
                            result.State = "ConsignmentVoucher";
                            result.Add("ID", i);
                            result.Add("TYPE", "helphistoryvoucher");
                            return result;
                        }
                        break;
                    default:
                        result.State = "ConsignmentVoucher";
                        break;
                }
            }
            else
            {
                // Without a Type, an ID or GUID still opens the voucher; with neither, the voucher
                // state is set without an identifier.
                if (task.Contains("ID"))
                {
                    int i = Convert.ToInt32(task.GetProperty("ID"));
                    result.State = "ConsignmentVoucher";
                    result.Add("ID", i);

                }
                else if (task.Contains("GUID"))
                {
                    string guid = Convert.ToString(task.GetProperty("GUID"));
                    result.State = "ConsignmentVoucher";
                    result.Add("GUID", guid);
                    return result;
                }
                else
                {
                    result.State = "ConsignmentVoucher";
                }
            }
            return result;
        }
        public void End()
        {
            // Clears the option on the server through a query facade carrying the login context.
            FlowBase.RemoveOption();
        }
    }
}

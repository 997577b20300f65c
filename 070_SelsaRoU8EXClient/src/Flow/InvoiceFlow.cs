/*
 * Chooses the invoice screen state from an incoming task. objectId and a lower-cased menuname are
 * passed through. The lower-cased Type selects the list or audit state, while uniquery and history
 * lookups open InvoiceVoucher with an ID or GUID. Any other Type, or none, opens InvoiceVoucher.
 * End clears a server-side option through FlowBase.
 */
using System;
using SelsaRo.U8.Framework.UIProcess;

namespace SelsaRo.U8.EX.Client.Flow
{
    public class InvoiceFlow : IFlow
    {
        public InvoiceFlow()
        {

        }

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
            // Stays empty when Type is missing, so the switch falls to the default and opens the
            // voucher.
            string invoiceMenuName = string.Empty;
            if (task.Contains("Type"))
            {
                invoiceMenuName = task.GetProperty("Type").ToString().ToLower();
            }

            // Example: Type "Audit" lower-cases to "audit", giving InvoiceListAudit.
            switch (invoiceMenuName)
            {
                case "list":
                    result.State = "InvoiceList";
                    break;
                case "audit":
                    result.State = "InvoiceListAudit";
                    break;
                case "uniquery":
                    // ID is checked before GUID; with neither present, State is not assigned on
                    // this path.
                    if (task.Contains("ID"))
                    {
                        int i = Convert.ToInt32(task.GetProperty("ID"));
                        result.State = "InvoiceVoucher";
                        result.Add("ID", i);
                        return result;
                    }
                    else if (task.Contains("GUID"))
                    {
                        string guid = Convert.ToString(task.GetProperty("GUID"));
                        result.State = "InvoiceVoucher";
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
                        result.State = "InvoiceVoucher";
                        result.Add("ID", i);
                        result.Add("TYPE", "helphistoryvoucher");
                        return result;
                    }
                    break;
                default:
                    result.State = "InvoiceVoucher";
                    break;
            }
            return result;
        }
        public void End()
        {
            FlowBase.RemoveOption();
        }
    }
}

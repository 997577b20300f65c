/*
 * Opens the execution voucher. Start copies whichever of a fixed set of task values are present
 * into the result and always sets the state to ExecutionVoucher. End clears a server-side option
 * through FlowBase.
 */
using System;
using SelsaRo.U8.Framework.UIProcess;

namespace SelsaRo.U8.EX.Client.Flow
{
    public class ExecutionFlow : IFlow
    {
        public ExecutionFlow()
        {

        }

        /// <summary>
        /// 装船计划出口业务类型的处理
        /// </summary>
        /// <param name="task"></param>
        /// <returns></returns>
        public TaskResult Start(Task task)
        {
            TaskResult result = new TaskResult();

            if (task.Contains("menuname"))
            {
                result.Add("menuname", task.GetProperty("menuname").ToString().ToLower());
            }
            if (task.Contains("ordercode"))
            {
                // ordercode, iexecutetime, processguid and objectid are converted to strings;
                // quotationcode and vouchguid below pass through as the original objects.
                result.Add("ordercode", task.GetProperty("ordercode").ToString());
            }
            if (task.Contains("iexecutetime"))
            {
                result.Add("iexecutetime", task.GetProperty("iexecutetime").ToString());
            }
            if (task.Contains("processguid"))
            {
                result.Add("processguid", task.GetProperty("processguid").ToString());
            }
            if (task.Contains("objectid"))
            {
                // The key here is spelled objectid in lower case, while the other flows in this
                // set use objectId.
                result.Add("objectid", task.GetProperty("objectid").ToString());
            }
            if (task.Contains("quotationcode")) //报盘号
            {
                result.Add("quotationcode", task.GetProperty("quotationcode"));
            }

            if (task.Contains("vouchguid"))
            {
                result.Add("vouchguid", task.GetProperty("vouchguid"));
            }
            // The state is fixed, whichever values were present.
            result.State = "ExecutionVoucher";
            return result;
        }

        public void End()
        {
            FlowBase.RemoveOption();
        }
    }
}

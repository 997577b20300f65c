/*
 * Opens the ShowForm state for a reference form. It copies up to five task properties, dobjectId,
 * sobjectId, filterstring, errstring and filter, as strings when they are present. Properties the
 * task lacks are left out of the result, and End is empty.
 */
using System;
using SelsaRo.U8.Framework.UIProcess;

namespace SelsaRo.U8.EX.Client
{
    /// <summary>
    /// 参照表单Flow
    /// </summary>
    public class ReferFormFlow : IFlow
    {
        #region IFlow 成员

        public TaskResult Start(Task task)
        {
            TaskResult result = new TaskResult();
            if (task.Contains("dobjectId"))
            {
                result.Add("dobjectId", task.GetProperty("dobjectId").ToString());
            }
            if (task.Contains("sobjectId"))
            {
                result.Add("sobjectId", task.GetProperty("sobjectId").ToString());
            }
            if (task.Contains("filterstring"))
            {
                result.Add("filterstring", task.GetProperty("filterstring").ToString());
            }
            if (task.Contains("errstring"))
            {
                result.Add("errstring", task.GetProperty("errstring").ToString());
            }
            if (task.Contains("filter"))
            {
                result.Add("filter", task.GetProperty("filter").ToString());
            }
            // State is set regardless of which properties were present.
            result.State = "ShowForm";
            return result;
        }

        /// <summary>
        /// No cleanup happens here, and FlowBase.RemoveOption is not called.
        /// </summary>
        public void End()
        {
        }

        #endregion IFlow 成员
    }
}

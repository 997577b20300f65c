/*
 * A flow whose Start ignores the task and returns a new TaskResult named "VoucherList"; End does
 * nothing.
 */
namespace SelsaRo.U8.CRM.UIP.Flow
{
    using SelsaRo.U8.Framework.UIProcess;
    
    /// <summary>
    /// 单据列表
    /// </summary>
    public class VoucherListFlow : IFlow
    {

        #region IFlow 成员
        public TaskResult Start(Task task)
        {
            TaskResult tr = new TaskResult("VoucherList");

            return tr;
        }

        public void End()
        {

        }

        #endregion
    }
}

/*
 * Flow whose Start returns a new TaskResult built from the incoming task's own ID; End does
 * nothing.
 */
using SelsaRo.U8.Framework.UIProcess;
namespace SelsaRo.U8.CRM.UIP.Flow
{
    public class ReportTestFlow : IFlow
    {
        #region IFlow 成员

        public TaskResult Start(Task task)
        {
            return new TaskResult(task.ID);
        }

        public void End()
        {

        }
        #endregion

    }
}

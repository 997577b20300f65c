/*
 * A flow whose Start ignores the task and returns a new TaskResult named "SurveyActAnalysisRpt";
 * End does nothing.
 */
using SelsaRo.U8.Framework.UIProcess;

namespace SelsaRo.U8.CRM.UIP.Flow
{
    /// <summary>
    /// 调查活动分析
    /// </summary>
    public class SurveyActAnalysisFlow : IFlow
    {

        #region IFlow 成员
        public TaskResult Start(Task task)
        {
            TaskResult tr = new TaskResult("SurveyActAnalysisRpt");

            return tr;
        }

        public void End()
        {

        }

        #endregion
    }
}

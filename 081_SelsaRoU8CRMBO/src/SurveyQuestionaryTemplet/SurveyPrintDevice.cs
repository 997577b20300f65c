/*
 * Device type taken by Questionnaire.Print; it holds no state and its constructor does nothing.
 */
using SelsaRo.U8.CRM.Persist.SurveyQuestionary;

namespace SelsaRo.U8.CRM.BO.SurveyQuestionaryTemplet
{
    /// <summary>
    /// 调查问卷打印设备
    /// </summary>
    public class SurveyPrintDevice
    {
        public SurveyPrintDevice()
        {

        }
    }
}

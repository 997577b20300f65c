/*
 * Questionnaire library whose add and update methods do nothing and whose lookup returns null for
 * every id.
 */
namespace SelsaRo.U8.CRM.BO.SurveyQuestionaryTemplet
{
    /// <summary>
    /// 调查问卷库
    /// </summary>
    public class SurveyQuestionaryLibrary
    {
        public void AddQuestionary(Questionnaire questionary)
        {
        }

        public Questionnaire FindQuestionary(string id)
        {
            return null;
        }

        public void UpdateQuestionary(Questionnaire questionary)
        {
        }		
    }
}

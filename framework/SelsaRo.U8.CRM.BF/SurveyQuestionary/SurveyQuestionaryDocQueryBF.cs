/*
 * Finds the typeset document of the questionnaire that a survey uses, accepting a questionnaire
 * key as well.
 */
using System;
using SelsaRo.U8.CRM.ViewData.SurveyQuestionary;

namespace SelsaRo.U8.CRM.BF.SurveyQuestionary
{
    /// <summary>Reads the typeset document of the questionnaire a survey uses.</summary>
    public class SurveyQuestionaryDocQueryBF : BFBase
    {
        public QuestionnaireDocViewData QueryQuestionnairDoc(string surveyOid)
        {
            // ISNULL falls back to @p0 when no survey has that key, so the value is then matched
            // as a questionnaire OID. The document is joined by questionnaire code, not by key.
            return Try(() => (QuestionnaireDocViewData)Db.SelectOne(typeof(QuestionnaireDocViewData),
                "SELECT d.* FROM Crm_SurveyQuestionaryDoc d JOIN Crm_SurveyQuestionary q ON q.cQuestionaryCode = d.cQuesCode " +
                "WHERE q.OID = (SELECT ISNULL((SELECT QuestionaryID FROM Crm_SurveyActive WHERE OID = @p0), @p0))", surveyOid));
        }
    }
}

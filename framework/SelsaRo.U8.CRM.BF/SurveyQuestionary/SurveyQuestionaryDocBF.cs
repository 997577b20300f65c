/*
 * Stores a questionnaire's typeset document by questionnaire code: it first updates the existing
 * row, and it inserts a new row only when the update changes nothing.
 */
using System;
using SelsaRo.U8.CRM.ViewData.SurveyQuestionary;

namespace SelsaRo.U8.CRM.BF.SurveyQuestionary
{
    /// <summary>The typeset Word document of a questionnaire (Crm_SurveyQuestionaryDoc, by questionnaire code).</summary>
    public class SurveyQuestionaryDocBF : BFBase
    {
        public void SaveQuestionnairDoc(QuestionnaireDocViewData doc)
        {
            Try(() =>
            {
                // A count of zero means no document row has this cQuesCode yet.
                if (Db.Run("UPDATE Crm_SurveyQuestionaryDoc SET cQuesDocCode = @p1, cQuestDocBody = @p2 WHERE cQuesCode = @p0", doc.cQuesCode, doc.cQuesDocCode, doc.cQuestDocBody) == 0)
                {
                    Db.Run("INSERT INTO Crm_SurveyQuestionaryDoc (cQuesCode, cQuesDocCode, cQuestDocBody) VALUES (@p0, @p1, @p2)", doc.cQuesCode, doc.cQuesDocCode, doc.cQuestDocBody);
                }
            });
        }
    }
}

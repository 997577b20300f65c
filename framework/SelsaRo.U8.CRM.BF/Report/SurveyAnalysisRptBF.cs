/*
 * Produces the data for the survey analysis report. Callers start from the empty condition of
 * GetReportInfo and set the survey code. They pass it to GetSureyQuestionOID, which fills in the
 * survey and questionnaire IDs that GetSurveyAnalysisData needs. That method reads the survey
 * header and totals, a feedback count per informant type, and per-question option statistics. It
 * adds the per-answer detail table only when the condition asks for detail. An unknown survey
 * raises a BizException in both lookup steps.
 */
using System;
using System.Data;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.ViewDO.Report;

namespace SelsaRo.U8.CRM.BF.Report
{
    /// <summary>
    /// The survey analysis report's data: for a survey and its questionnaire, how many of each kind
    /// of informant answered, each question's options with how often they were chosen, and (with
    /// details) who chose what.
    /// </summary>
    public class SurveyAnalysisRptBF : BFBase
    {
        /// <summary>An empty report condition.</summary>
        public SurveyReportInfoViewData GetReportInfo()
        {
            return Try(() => new SurveyReportInfoViewData());
        }

        /// <summary>The condition with the survey and questionnaire of its survey code filled in.</summary>
        public SurveyReportInfoViewData GetSureyQuestionOID(SurveyReportInfoViewData info)
        {
            return Try(() =>
            {
                // Looks the survey up by its code. If codes repeat, only the first row is used.
                DataTable survey = Db.SelectTable("SELECT OID, QuestionaryID FROM Crm_SurveyActive WHERE cSurveyCode = @p0", info.SurveyActiveCode);
                if (survey.Rows.Count == 0)
                {
                    throw new BizException("SurveyNotExist", "U8.CRM.BF.surveyanalysisrptbf.00001", info.SurveyActiveCode);
                }
                // Convert.ToString turns a database null into an empty string, so a survey without
                // a questionnaire gives an empty ID.
                info.SurveyActiveID = Convert.ToString(survey.Rows[0]["OID"]);
                info.SurveyQuestionaryID = Convert.ToString(survey.Rows[0]["QuestionaryID"]);
                return info;
            });
        }

        public SurveyAnalysisViewData GetSurveyAnalysisData(SurveyReportInfoViewData info)
        {
            return Try(() =>
            {
                SurveyAnalysisViewData data = new SurveyAnalysisViewData();
                // The questionnaire is joined by the ID in the condition, not by the survey's own
                // column, and through a LEFT JOIN. An unknown questionnaire therefore only leaves
                // its name empty. FeedBackQty is the number of feedbacks recorded for the survey.
                DataTable survey = Db.SelectTable("SELECT a.cSurveySubject, q.cQuestionaryName, a.dStartDate, a.dEndDate, a.bcSurveyStatus, " +
                    "(SELECT COUNT(*) FROM q_SurveyFeedback f WHERE f.SurveyActiveID = a.OID) AS FeedBackQty " +
                    "FROM Crm_SurveyActive a LEFT JOIN Crm_SurveyQuestionary q ON q.OID = @p1 WHERE a.OID = @p0", info.SurveyActiveID, info.SurveyQuestionaryID);
                if (survey.Rows.Count == 0)
                {
                    throw new BizException("SurveyNotExist", "U8.CRM.BF.surveyanalysisrptbf.00001", info.SurveyActiveID);
                }
                DataRow row = survey.Rows[0];
                data.SurveyName = Convert.ToString(row["cSurveySubject"]);
                data.SurveyQuestionaryName = Convert.ToString(row["cQuestionaryName"]);
                data.SurveyStartDate = Convert.ToString(row["dStartDate"]);
                data.SurveyEndDate = Convert.ToString(row["dEndDate"]);
                // Only a status of 1 counts as active; anything else gives false.
                data.SurveyState = Communal.ToInt(row["bcSurveyStatus"], 0) == 1;
                data.SurveyQuestionaryCount = Communal.ToInt(row["FeedBackQty"], 0);
                // Counts feedbacks per informant type name. Types missing from Crm_BaseCode fall
                // into one group with a null name.
                data.SurveyHeaderData = Db.SelectTable("SELECT b.cName, COUNT(*) AS FeedBackQty FROM q_SurveyFeedback f " +
                    "LEFT JOIN Crm_BaseCode b ON b.ID = f.bcInformantType WHERE f.SurveyActiveID = @p0 GROUP BY b.cName", info.SurveyActiveID);
                // Returns one row per question and option. A question without options still
                // appears once, with null option columns. The unanswered count is all feedbacks
                // minus those that answered: 20 feedbacks with 15 answered gives 5. Scores are
                // cast to float before AVG so integer scores are not averaged with integer
                // division. With no answer lines the average is null.
                data.SurveyMasterData = Db.SelectTable("SELECT q.iQuestionSeq, q.cQuestionContent, q.bcQuestionTypeID, o.iOptionSeq, o.cOptionContent, " +
                    "(SELECT COUNT(*) FROM q_SurveyCOAnswer a JOIN q_SurveyFeedbackSub s ON s.OID = a.SurveyFeedbackSubID JOIN q_SurveyFeedback f ON f.OID = s.SurveyFeedbackID " +
                    " WHERE f.SurveyActiveID = @p0 AND a.QuestionOptionID = o.OID AND a.bcStatus = 1) AS OptionAnswerQty, " +
                    "(SELECT COUNT(*) FROM q_SurveyFeedbackSub s JOIN q_SurveyFeedback f ON f.OID = s.SurveyFeedbackID WHERE f.SurveyActiveID = @p0 AND s.QuestionID = q.OID AND s.bAnswered = 1) AS QuestionAnswerQty, " +
                    "(SELECT COUNT(*) FROM q_SurveyFeedback f WHERE f.SurveyActiveID = @p0) - " +
                    "(SELECT COUNT(*) FROM q_SurveyFeedbackSub s JOIN q_SurveyFeedback f ON f.OID = s.SurveyFeedbackID WHERE f.SurveyActiveID = @p0 AND s.QuestionID = q.OID AND s.bAnswered = 1) AS QuestionNoAnswerQty, " +
                    "(SELECT AVG(CAST(s.fScore AS float)) FROM q_SurveyFeedbackSub s JOIN q_SurveyFeedback f ON f.OID = s.SurveyFeedbackID WHERE f.SurveyActiveID = @p0 AND s.QuestionID = q.OID) AS AverageQty " +
                    "FROM Crm_SurveyQuestion q LEFT JOIN Crm_SurveyQuestionOption o ON o.QuestionID = q.OID WHERE q.QuestionaryID = @p1 ORDER BY q.iQuestionSeq, o.iOptionSeq",
                    info.SurveyActiveID, info.SurveyQuestionaryID);
                // Without detail, SurveyDetailData is left as the new object holds it.
                if (info.IsDetail)
                {
                    // Returns one row per feedback line, with its chosen option and essay text
                    // where there is one. The object name is the customer's name when the
                    // informant code matches a customer, and otherwise the inputting person's
                    // name.
                    data.SurveyDetailData = Db.SelectTable("SELECT q.iQuestionSeq, q.bcQuestionTypeID, o.iOptionSeq, fo.cInformantType AS ObjectTypeName, fo.informantOID AS ObjectCode, " +
                        "ISNULL(c.cCusName, p.cPersonName) AS ObjectName, p.cPersonName, f.dInputDate, e.cAnswerContent AS cOptionContent " +
                        "FROM q_SurveyFeedbackSub s JOIN q_SurveyFeedback f ON f.OID = s.SurveyFeedbackID JOIN Crm_SurveyQuestion q ON q.OID = s.QuestionID " +
                        "LEFT JOIN q_SurveyCOAnswer a ON a.SurveyFeedbackSubID = s.OID AND a.bcStatus = 1 LEFT JOIN Crm_SurveyQuestionOption o ON o.OID = a.QuestionOptionID " +
                        "LEFT JOIN q_SurveyEQAnswer e ON e.SurveyFeedbackSubID = s.OID LEFT JOIN q_SurveyFeedbackObject fo ON fo.SurveyFeedbackID = f.OID " +
                        "LEFT JOIN Customer c ON c.cCusCode = fo.informantOID LEFT JOIN Person p ON p.cPersonCode = f.cInputer " +
                        "WHERE f.SurveyActiveID = @p0 ORDER BY q.iQuestionSeq, o.iOptionSeq", info.SurveyActiveID);
                }
                return data;
            });
        }
    }
}

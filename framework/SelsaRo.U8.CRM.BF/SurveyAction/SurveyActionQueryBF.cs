/*
 * Reads surveys for the survey screens. A shared SELECT joins each survey row to its questionnaire
 * code and its person's name, and the list, search and single-survey reads each append their own
 * WHERE or ORDER BY to it. The informants of a survey come from q_SurveyObject through a static
 * helper, which the questionnaire query class also calls. A new feedback is built by loading the
 * survey's questionnaire and marking it NEW. Stored feedbacks are stepped through first, last,
 * next and previous by input date and key, and each one is refilled with its recorded answers,
 * question by question and option by option. Customer, contact, lead and person lookups hand off
 * to other query classes that share this object's context.
 */
using System;
using System.Collections;
using SelsaRo.U8.CRM.BF.Query;
using SelsaRo.U8.CRM.BF.SurveyQuestionary;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.Persist;
using SelsaRo.U8.CRM.ViewData.SurveyQuestionary;
using SelsaRo.U8.CRM.ViewDO.Customer;
using SelsaRo.U8.CRM.ViewDO.Person;

namespace SelsaRo.U8.CRM.BF.SurveyAction
{
    /// <summary>Surveys and their informants and feedback as the survey screens read them.</summary>
    public class SurveyActionQueryBF : BFBase
    {
        /// <summary>
        /// Ends with a space and has no WHERE, so callers append either a WHERE clause or an ORDER
        /// BY straight after it. The LEFT JOINs keep a survey whose questionnaire or person row is
        /// missing; Questionnaire or PrincipalName is then null. Style 120 cut to 10 characters
        /// keeps only the date part, and cut to 19 keeps the date and the time to the second.
        /// </summary>
        private const string BasicSql = "SELECT a.OID, a.cSurveyCode AS Code, a.cSurveySubject AS Explain, a.QuestionaryID, q.cQuestionaryCode AS Questionnaire, a.QuestionaryTypeSet, " +
            "a.cSurveyCharger AS Principal, p.cPersonName AS PrincipalName, CONVERT(nvarchar(10), a.dStartDate, 120) AS StartDate, CONVERT(nvarchar(10), a.dEndDate, 120) AS EndDate, " +
            "a.bcSurveyStatus AS IsActivity, a.cSurveyMemo AS Memo, CONVERT(nvarchar(19), a.dCreateDate, 120) AS CreateDate, CONVERT(nvarchar(19), a.dModifyDate, 120) AS ChaningDate, " +
            "a.cCreator AS Creator, a.cRevisor AS Revisor, a.ufts AS Ufts FROM Crm_SurveyActive a " +
            "LEFT JOIN Crm_SurveyQuestionary q ON q.OID = a.QuestionaryID LEFT JOIN Person p ON p.cPersonCode = a.cSurveyCharger ";

        internal SurveyBasicViewData Basic(string oid)
        {
            SurveyBasicViewData view = (SurveyBasicViewData)Db.SelectOne(typeof(SurveyBasicViewData), BasicSql + "WHERE a.OID = @p0", oid);
            // A survey key that is not found raises BizException 00001 carrying the key, so this
            // method returns a view or throws, never null.
            if (view == null)
            {
                throw new BizException("SurveyActive", "U8.CRM.BF.surveyactionbf.00001", oid);
            }
            return view;
        }

        /// <summary>The informants of a survey (SurveyObjectViewData: OID, InformantOID, TypeCode, IsCallBack).</summary>
        internal static ArrayList Informants(ViewPersist db, string surveyOid)
        {
            // surveyActionInformantID is read twice, as InformantOID and as Code. The method is
            // static and takes the connection, so SurveyQuestionaryQueryBF can call it with its
            // own Db.
            return db.Select(typeof(SurveyObjectViewData),
                "SELECT OID, surveyActionInformantID AS InformantOID, surveyActionInformantID AS Code, cInformantType AS TypeCode, bIsFeedback AS IsCallBack FROM q_SurveyObject WHERE SurveyActiveID = @p0 ORDER BY surveyActionInformantID", surveyOid);
        }

        public ArrayList QueryAllSurveyAction()
        {
            return Try(() => Db.Select(typeof(SurveyBasicViewData), BasicSql + "ORDER BY a.cSurveyCode"));
        }

        /// <summary>The surveys whose code or subject contains the text.</summary>
        public ArrayList QuerySurveyActionByCondition(string text)
        {
            // A null text becomes "", which gives the pattern "%%"; that matches every row whose
            // code or subject is not null. The one value fills @p0 in both places.
            return Try(() => Db.Select(typeof(SurveyBasicViewData), BasicSql + "WHERE a.cSurveyCode LIKE @p0 OR a.cSurveySubject LIKE @p0 ORDER BY a.cSurveyCode", "%" + (text ?? "") + "%"));
        }

        /// <summary>The informants of the first survey (by code).</summary>
        public ArrayList QueryFirstSurveyInformant()
        {
            return Try(() =>
            {
                // Takes the first survey by code. With no surveys the value is null, and an empty
                // list comes back instead of an error.
                object first = Db.SelectValue("SELECT TOP 1 OID FROM Crm_SurveyActive ORDER BY cSurveyCode");
                return first == null ? new ArrayList() : Informants(Db, (string)first);
            });
        }

        public ArrayList QuerySurveyActionInformantByOID(string surveyOid)
        {
            return Try(() => Informants(Db, surveyOid));
        }

        /// <summary>A new feedback of the informant: the survey's questionnaire to answer.</summary>
        public SurveyObjectViewData CreateSurveyObject(string informantOid)
        {
            return Try(() =>
            {
                // The join supplies the survey's questionnaire key. An informant key with no
                // q_SurveyObject row raises BizException 00002.
                System.Data.DataTable row = Db.SelectTable("SELECT o.SurveyActiveID, o.surveyActionInformantID, o.cInformantType, a.QuestionaryID FROM q_SurveyObject o " +
                    "JOIN Crm_SurveyActive a ON a.OID = o.SurveyActiveID WHERE o.OID = @p0", informantOid);
                if (row.Rows.Count == 0)
                {
                    throw new BizException("SurveyActive", "U8.CRM.BF.surveyactionbf.00002", informantOid);
                }
                // Loads through the query class with this object's context; Load throws when the
                // questionnaire row is missing.
                QuestionnaireViewData questionnaire = new SurveyQuestionaryQueryBF { context = context }.Load(Convert.ToString(row.Rows[0]["QuestionaryID"]));
                SurveyObjectViewData answers = new SurveyObjectViewData();
                answers.Summary = questionnaire.Summary;
                answers.Questions = questionnaire.Questions;
                // InformantOID holds the informant's own key from surveyActionInformantID, not the
                // q_SurveyObject OID that was passed in.
                answers.InformantOID = Convert.ToString(row.Rows[0]["surveyActionInformantID"]);
                answers.TypeCode = Convert.ToString(row.Rows[0]["cInformantType"]);
                answers.Status = StatusConstantViewData.NEW;
                // Each question and option key is copied into questionid and QuestionOptionID so
                // the answers point at what they answer. The answers get no OID because the
                // feedback is new.
                foreach (QuestionViewData q in answers.Questions)
                {
                    q.Subject.questionid = q.Subject.OID;
                    foreach (OptionViewData o in q.Options) o.QuestionOptionID = o.OID;
                }
                return answers;
            });
        }

        /// <summary>A new feedback of the informant as the screen shows it (its row keeps its code, name and type).</summary>
        public SurveyObjectViewData CreateSurveyObject(string informantOid, SurveyObjectViewData shown)
        {
            // The display fields are copied only when both objects exist; when shown is null, the
            // new feedback comes back as built.
            SurveyObjectViewData answers = CreateSurveyObject(informantOid);
            if (answers != null && shown != null)
            {
                answers.Code = shown.Code;
                answers.Name = shown.Name;
                answers.Type = shown.Type;
                answers.TypeName = shown.TypeName;
            }
            return answers;
        }

        /// <summary>A feedback given to the survey, with its answers in the questionnaire; null when there is none.</summary>
        private SurveyObjectViewData Feedback(string surveyOid, string where, string order, params object[] values)
        {
            // surveyOid goes first in the array so it fills @p0, and the caller's values follow as
            // @p1 onward.
            object[] all = new object[values.Length + 1];
            all[0] = surveyOid;
            values.CopyTo(all, 1);
            // The order word applies to both the input date and the OID, so feedbacks with the
            // same date are ordered by key in the same direction. The LEFT JOIN still finds a
            // feedback with no object row; its informant and type then become "", because
            // Convert.ToString turns DBNull into an empty string.
            System.Data.DataTable row = Db.SelectTable("SELECT TOP 1 f.OID, o.informantOID, o.cInformantType FROM q_SurveyFeedback f LEFT JOIN q_SurveyFeedbackObject o ON o.SurveyFeedbackID = f.OID " +
                "WHERE f.SurveyActiveID = @p0 " + where + " ORDER BY f.dInputDate " + order + ", f.OID " + order, all);
            if (row.Rows.Count == 0)
            {
                return null;
            }
            string feedbackId = Convert.ToString(row.Rows[0]["OID"]);
            // The questionnaire is found through the survey, not the feedback, so the answers are
            // laid over the survey's current questionnaire.
            string questionaryId = (string)Db.SelectValue("SELECT QuestionaryID FROM Crm_SurveyActive WHERE OID = @p0", surveyOid);
            QuestionnaireViewData questionnaire = new SurveyQuestionaryQueryBF { context = context }.Load(questionaryId);
            SurveyObjectViewData answers = new SurveyObjectViewData();
            answers.OID = feedbackId;
            answers.Summary = questionnaire.Summary;
            answers.Questions = questionnaire.Questions;
            answers.InformantOID = Convert.ToString(row.Rows[0]["informantOID"]);
            answers.TypeCode = Convert.ToString(row.Rows[0]["cInformantType"]);
            // UPDATE marks the answers as stored, unlike the NEW status that CreateSurveyObject
            // gives.
            answers.Status = StatusConstantViewData.UPDATE;
            foreach (QuestionViewData q in answers.Questions)
            {
                q.Subject.questionid = q.Subject.OID;
                // Runs one query for each question, plus one more for each option below. Only the
                // first matching sub row is used.
                System.Data.DataTable sub = Db.SelectTable("SELECT s.OID, s.bAnswered, e.OID AS EssayOID, e.cAnswerContent FROM q_SurveyFeedbackSub s " +
                    "LEFT JOIN q_SurveyEQAnswer e ON e.SurveyFeedbackSubID = s.OID WHERE s.SurveyFeedbackID = @p0 AND s.QuestionID = @p1", feedbackId, q.Subject.OID);
                if (sub.Rows.Count > 0)
                {
                    q.Subject.surveyfeedbackid = Convert.ToString(sub.Rows[0]["OID"]);
                    q.Subject.Answered = Communal.ToInt(sub.Rows[0]["bAnswered"], 0);
                    // The "as string" casts leave null when there is no essay answer, because the
                    // LEFT JOIN yields DBNull.
                    q.Subject.EssayQuestionAnswerOID = sub.Rows[0]["EssayOID"] as string;
                    q.Subject.Answer = sub.Rows[0]["cAnswerContent"] as string;
                }
                foreach (OptionViewData o in q.Options)
                {
                    o.QuestionOptionID = o.OID;
                    // When the question had no sub row, surveyfeedbackid is still null and is
                    // passed as "".
                    System.Data.DataTable chosen = Db.SelectTable("SELECT OID, bcStatus, cAnswerMemo FROM q_SurveyCOAnswer WHERE SurveyFeedbackSubID = @p0 AND QuestionOptionID = @p1",
                        q.Subject.surveyfeedbackid ?? "", o.OID);
                    if (chosen.Rows.Count > 0)
                    {
                        o.FeedBack_S_OID = Convert.ToString(chosen.Rows[0]["OID"]);
                        o.Tag = Communal.ToInt(chosen.Rows[0]["bcStatus"], 0);
                        o.IsMemoAnswer = chosen.Rows[0]["cAnswerMemo"] as string;
                    }
                }
            }
            return answers;
        }

        public SurveyObjectViewData QuerySurveyQuestionFeedBackFirst(string surveyOid)
        {
            return Try(() => Feedback(surveyOid, "", "ASC"));
        }

        public SurveyObjectViewData QuerySurveyQuestionFeedBackLast(string surveyOid)
        {
            return Try(() => Feedback(surveyOid, "", "DESC"));
        }

        public SurveyObjectViewData QuerySurveyQuestionFeedBackNext(string surveyOid, string feedbackId)
        {
            // Takes the earliest feedback whose input date is the same or later and whose OID is
            // greater, ordered by date and then key. Previous mirrors this with the earlier date,
            // the smaller OID and DESC ordering.
            return Try(() => Feedback(surveyOid, "AND f.dInputDate >= (SELECT dInputDate FROM q_SurveyFeedback WHERE OID = @p1) AND f.OID > @p1", "ASC", feedbackId));
        }

        public SurveyObjectViewData QuerySurveyQuestionFeedBackPrevious(string surveyOid, string feedbackId)
        {
            return Try(() => Feedback(surveyOid, "AND f.dInputDate <= (SELECT dInputDate FROM q_SurveyFeedback WHERE OID = @p1) AND f.OID < @p1", "DESC", feedbackId));
        }

        public CustomerRefViewData QueryRefCustomer(string cusCode)
        {
            return Try(() => (CustomerRefViewData)Db.SelectOne(typeof(CustomerRefViewData), "SELECT * FROM Customer WHERE cCusCode = @p0", cusCode));
        }

        public CustomerContactRefViewData QueryRefCustomerContact(string contactCode)
        {
            // Hands the contact code to CustomerQuery with this object's connection.
            return Try(() => CustomerQuery.CustomerAndContact(Db, contactCode, null));
        }

        public LeadCustomerContactRefViewData QueryRefCustLead(string leadCusCode)
        {
            // Lead and person lookups each build their query class with this object's context.
            return Try(() => new CustLeadQuery { context = context }.GetMatchLeadCustomerAndContactByCust(leadCusCode));
        }

        public PersonViewData QueryRefPerson(string personCode)
        {
            return Try(() => new OpptQueryBF { context = context }.QueryPerson(personCode));
        }
    }
}

/*
 * Stores surveys, their informants and the feedback given to them, with each feedback's answers
 * and counts, through the PersistBase helpers. Most writes map a business object onto one table by
 * its saved members; the rest are direct SQL keyed by survey, feedback, answer row or statistic
 * row. Child rows point at their parents by ID columns, so removals take the children first, and
 * several deletes and updates find their rows through q_SurveyFeedbackSub or
 * q_SurveyFeedbackObject, which must still be there when they run. Lead-customer methods reach
 * informant and feedback rows by informant ID and the fixed type 'leadcus'.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.Framework.Entity;
using SelsaRo.U8.CRM.Framework.Persistence;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.CRM.ViewData.SurveyQuestionary;

namespace SelsaRo.U8.CRM.Persist.SurveyAction
{
    /// <summary>
    /// Surveys and their feedback. A survey (Crm_SurveyActive) names its informants (q_SurveyObject:
    /// SurveyActiveID, surveyActionInformantID, cInformantType cus/contact/employee/leadcus, bIsFeedback);
    /// a feedback (q_SurveyFeedback) names who gave it (q_SurveyFeedbackObject: SurveyFeedbackID,
    /// informantOID, cInformantType), its completion (q_SurveyFeedbackStat), one answer row per
    /// question (q_SurveyFeedbackSub) with the essay text (q_SurveyEQAnswer) or the options chosen
    /// (q_SurveyCOAnswer), and the answers counted per question (q_SurveyQuestionStat).
    /// The business objects are written from their [Field] members.
    /// </summary>
    public class SurveyActionPersist : PersistBase
    {
        public SurveyActionPersist(CalledContext context)
            : base(context)
        {
        }

        /// <summary>
        /// Every header and answer update keys on OID with the entity's PrimaryKey; an object that
        /// is not an IPersistEntity fails the cast before any SQL runs.
        /// </summary>
        private void Save(object entity, string table)
        {
            IPersistEntity e = (IPersistEntity)entity;
            Update(entity, table, "OID", e.PrimaryKey);
        }

        private void InsertWithType(object entity, string table, string type)
        {
            // The type comes from the caller rather than the entity and is written by a second
            // statement; both share one transaction, or the caller's when one is open, so a
            // failure of the update also undoes the insert.
            InTransaction(() =>
            {
                Insert(entity, table);
                Execute("UPDATE " + Name(table) + " SET cInformantType = @p0 WHERE OID = @p1", type, ((IPersistEntity)entity).PrimaryKey);
            });
        }

        public void InsertSurveyActionHeader(object action) { Insert(action, "Crm_SurveyActive"); }
        public void UpdateSurveyActionHeader(object action) { Save(action, "Crm_SurveyActive"); }

        /// <summary>Removes the survey with its informants.</summary>
        public void DeleteSurveyActionHeader(string oid)
        {
            // Informant rows go before the header in one transaction, so a failure leaves the
            // survey whole; its feedback rows are not touched here.
            InTransaction(() =>
            {
                Delete("q_SurveyObject", "SurveyActiveID", oid);
                Delete("Crm_SurveyActive", "OID", oid);
            });
        }

        /// <summary>The survey's header as an object of the type (columns named as its fields).</summary>
        public object QuerySurveyActionHeaderByOID(string oid, Type type)
        {
            // The aliases rename the columns to the members of the caller's type; style 120 gives
            // dates as yyyy-mm-dd text, cut to 10 characters for start and end and to 19 for
            // creation and change, which keep the time.
            DataTable rows = Query("SELECT OID, cSurveyCode AS Code, cSurveySubject AS Explain, QuestionaryID, QuestionaryTypeSet, " +
                "cSurveyCharger AS Principal, CONVERT(nvarchar(10), dStartDate, 120) AS StartDate, CONVERT(nvarchar(10), dEndDate, 120) AS EndDate, " +
                "bcSurveyStatus AS IsActivity, cSurveyMemo AS Memo, CONVERT(nvarchar(19), dCreateDate, 120) AS CreateDate, " +
                "CONVERT(nvarchar(19), dModifyDate, 120) AS ChaningDate, cCreator AS Creator, cRevisor AS Revisor, ufts AS Ufts FROM Crm_SurveyActive WHERE OID = @p0", oid);
            return rows.Rows.Count == 0 ? null : EntityBroker.PopulateEntity(type, rows.Rows[0]);
        }

        public void InsertSurveyActionInformant(object informant, string type) { InsertWithType(informant, "q_SurveyObject", type); }

        public void DeleteSurveyActionInformantByOID(string actionId, string informantId, string type)
        {
            // Every matching row goes, so an informant added twice is removed fully.
            Execute("DELETE FROM q_SurveyObject WHERE SurveyActiveID = @p0 AND surveyActionInformantID = @p1 AND cInformantType = @p2", actionId, informantId, type);
        }

        /// <summary>How often the informant is already in the survey.</summary>
        public int QueryActionNumberByInformantOID(string actionId, string informantId, string type)
        {
            // 0 means the informant is not yet in the survey; more than 1 means it was added more
            // than once.
            return Convert.ToInt32(Scalar("SELECT COUNT(*) FROM q_SurveyObject WHERE SurveyActiveID = @p0 AND surveyActionInformantID = @p1 AND cInformantType = @p2", actionId, informantId, type));
        }

        /// <summary>
        /// The survey's informants the user may see (persons, customers, contacts by the authorization
        /// strings), of one type or "all", as objects of the type.
        /// </summary>
        public ArrayList QuerySurveyActionInformantList(string actionId, string authPerson, string authCustomer, string authContact, string kind, Type type)
        {
            // The kind is @p1 in both places, so 'all' passes every type. Each auth clause limits
            // only its own type, since AND binds before OR: with authPerson "1=2" the employee
            // clause reads cInformantType <> 'employee' OR 1=1 AND 1=2, dropping every employee,
            // and with an empty string it stays OR 1=1 and keeps all. Rows of other types, such as
            // leadcus, pass all three clauses.
            string sql = "SELECT OID, surveyActionInformantID AS InformantOID, cInformantType AS TypeCode, bIsFeedback AS IsCallBack FROM q_SurveyObject o " +
                "WHERE SurveyActiveID = @p0 AND (@p1 = 'all' OR cInformantType = @p1)" +
                " AND (cInformantType <> 'employee' OR 1=1" + AuthCondition("surveyActionInformantID", authPerson) + ")" +
                " AND (cInformantType <> 'cus' OR 1=1" + AuthCondition("surveyActionInformantID", authCustomer) + ")" +
                " AND (cInformantType <> 'contact' OR 1=1" + AuthCondition("surveyActionInformantID", authContact) + ")";
            return new ArrayList(EntityBroker.PopulateEntityList(type, Query(sql, actionId, kind)));
        }

        /// <summary>The informants of a feedback (SurveyObjectViewData: InformantOID, TypeCode).</summary>
        public ArrayList QuerySurveyActionInformantListByFeedback(string feedbackId)
        {
            return new ArrayList(EntityBroker.PopulateEntityList(typeof(SurveyObjectViewData),
                Query("SELECT OID, informantOID AS InformantOID, cInformantType AS TypeCode FROM q_SurveyFeedbackObject WHERE SurveyFeedbackID = @p0", feedbackId)));
        }

        /// <summary>The feedback an informant has already given to the survey.</summary>
        public ArrayList QuerySurveyFeedBackInformant(string actionId, string informantId, string type)
        {
            // Joins each feedback of the survey with its informant rows, so a feedback appears
            // once per matching informant row and an empty list means none was given.
            return new ArrayList(EntityBroker.PopulateEntityList(typeof(SurveyObjectViewData),
                Query("SELECT f.OID, o.informantOID AS InformantOID, o.cInformantType AS TypeCode FROM q_SurveyFeedback f " +
                    "JOIN q_SurveyFeedbackObject o ON o.SurveyFeedbackID = f.OID WHERE f.SurveyActiveID = @p0 AND o.informantOID = @p1 AND o.cInformantType = @p2",
                    actionId, informantId, type)));
        }

        public void InsertFeedbackHeader(object feedback) { Insert(feedback, "q_SurveyFeedback"); }
        public void UpdateFeedbackHeader(object feedback) { Save(feedback, "q_SurveyFeedback"); }
        public void DeleteFeedbackHeaderByOID(string oid) { Delete("q_SurveyFeedback", "OID", oid); }

        public void InsertFeedbackInformant(object informant, string type) { InsertWithType(informant, "q_SurveyFeedbackObject", type); }

        public void DeleteFeedbackInformantByFK(string feedbackId, string type)
        {
            Execute("DELETE FROM q_SurveyFeedbackObject WHERE SurveyFeedbackID = @p0 AND cInformantType = @p1", feedbackId, type);
        }

        /// <summary>Adds the feedback's completion row; gives the feedback back, its OID now the row's.</summary>
        public object InsertFeedbackStat(object feedback)
        {
            Insert(feedback, "q_SurveyFeedbackStat");
            return feedback;
        }

        public void UpdateFeedbackStat(object feedback)
        {
            // Ratio and score are copied from the feedback header row in the database, not from
            // the object, so UpdateFeedbackHeader must have saved the new values first; only the
            // object's key is used.
            Execute("UPDATE q_SurveyFeedbackStat SET fAnswerRatio = s.fAnswerRatio, fScore = s.fScore FROM q_SurveyFeedbackStat JOIN q_SurveyFeedback s ON s.OID = q_SurveyFeedbackStat.SurveyFeedbackID WHERE s.OID = @p0",
                ((IPersistEntity)feedback).PrimaryKey);
        }

        /// <summary>The completion row of a feedback; null when there is none.</summary>
        public string QuerySurveyStatOID(string feedbackId)
        {
            // The OID returned is what DeleteQuestionAnswerStatByFK takes, so look it up before
            // DeleteFeedbackStatByFK removes the row.
            object oid = Scalar("SELECT TOP 1 OID FROM q_SurveyFeedbackStat WHERE SurveyFeedbackID = @p0", feedbackId);
            return oid == null || oid == DBNull.Value ? null : (string)oid;
        }

        public void DeleteFeedbackStatByFK(string feedbackId) { Delete("q_SurveyFeedbackStat", "SurveyFeedbackID", feedbackId); }

        public void InsertFeedbackSub(object answer) { Insert(answer, "q_SurveyFeedbackSub"); }
        public void UpdateFeedbackSub(object answer) { Save(answer, "q_SurveyFeedbackSub"); }
        public void DeleteFeedbackSubByFK(string feedbackId) { Delete("q_SurveyFeedbackSub", "SurveyFeedbackID", feedbackId); }

        public void InsertEssayQuestionAnswer(object answer) { Insert(answer, "q_SurveyEQAnswer"); }

        public void UpdateEssayQuestionAnswer(object answer)
        {
            // The answer is matched by its answer row (SurveyFeedbackSubID), not by OID, so every
            // essay answer on that row takes the new text; when the object maps neither column
            // both values stay null and no row matches.
            EntityFields(answer, out string sub, out string content);
            Execute("UPDATE q_SurveyEQAnswer SET cAnswerContent = @p0 WHERE SurveyFeedbackSubID = @p1", content, sub);
        }

        /// <summary>
        /// Reads the two members by exact column name; the casts need string members or a null
        /// value.
        /// </summary>
        private static void EntityFields(object answer, out string sub, out string content)
        {
            sub = null;
            content = null;
            foreach (FieldMap map in EntityMetaDataCache.GetMetaData(answer.GetType()).FieldMaps)
            {
                if (map.ColumnName == "SurveyFeedbackSubID") sub = (string)map.Member.GetValue(answer);
                if (map.ColumnName == "cAnswerContent") content = (string)map.Member.GetValue(answer);
            }
        }

        public void DeleteEssayQuestionAnswerByFK(string feedbackId)
        {
            // Finds the answers through the feedback's answer rows, so it has to run before
            // DeleteFeedbackSubByFK; after that the subquery finds nothing and the answers stay.
            Execute("DELETE FROM q_SurveyEQAnswer WHERE SurveyFeedbackSubID IN (SELECT OID FROM q_SurveyFeedbackSub WHERE SurveyFeedbackID = @p0)", feedbackId);
        }

        public void InsertChoiceOptionAnswer(object option) { Insert(option, "q_SurveyCOAnswer"); }
        public void UpdateChoiceOptionAnswer(object option) { Save(option, "q_SurveyCOAnswer"); }

        public void DeleteChoiceOptionAnswerByFK(string feedbackId)
        {
            // Same order as the essay answers: run it before DeleteFeedbackSubByFK.
            Execute("DELETE FROM q_SurveyCOAnswer WHERE SurveyFeedbackSubID IN (SELECT OID FROM q_SurveyFeedbackSub WHERE SurveyFeedbackID = @p0)", feedbackId);
        }

        /// <summary>Adds the question's count row for this feedback.</summary>
        public void InsertQuestionAnswerStat(object answer) { Insert(answer, "q_SurveyQuestionStat"); }

        /// <summary>Counts again the answers to the question (checked options of a choice question, answered essays).</summary>
        public void UpdateQuestionAnswerStat(string questionKind, object answer)
        {
            string statId = null, questionId = null;
            foreach (FieldMap map in EntityMetaDataCache.GetMetaData(answer.GetType()).FieldMaps)
            {
                if (map.ColumnName == "FeedbackStatID") statId = (string)map.Member.GetValue(answer);
                if (map.ColumnName == "QuestionID") questionId = (string)map.Member.GetValue(answer);
            }
            // Only the exact kind "ChoiceQuestion" counts options with bcStatus 1; any other kind
            // counts answer rows with bAnswered 1. For a choice question with three options
            // checked, iAnswerCount becomes 3.
            string count = questionKind == "ChoiceQuestion"
                ? "SELECT COUNT(*) FROM q_SurveyCOAnswer WHERE FeedbackStatID = @p0 AND QuestionID = @p1 AND bcStatus = 1"
                : "SELECT COUNT(*) FROM q_SurveyFeedbackSub WHERE FeedbackStatID = @p0 AND QuestionID = @p1 AND bAnswered = 1";
            // The count subquery reuses @p0 and @p1, so it counts only this statistic row's
            // answers to this question; the answers must be saved first, and when either member is
            // not found the null key matches no row.
            Execute("UPDATE q_SurveyQuestionStat SET iAnswerCount = (" + count + ") WHERE FeedbackStatID = @p0 AND QuestionID = @p1", statId, questionId);
        }

        /// <summary>
        /// Keyed by the statistic row's OID, as QuerySurveyStatOID gives it, not by the feedback.
        /// </summary>
        public void DeleteQuestionAnswerStatByFK(string statId) { Delete("q_SurveyQuestionStat", "FeedbackStatID", statId); }

        /// <summary>The surveys a lead customer is an informant of (SurveyObjectViewData, OID the survey).</summary>
        public ArrayList QueryLeadCusInformant(string leadOid)
        {
            return new ArrayList(EntityBroker.PopulateEntityList(typeof(SurveyObjectViewData),
                Query("SELECT SurveyActiveID AS OID, surveyActionInformantID AS InformantOID FROM q_SurveyObject WHERE surveyActionInformantID = @p0 AND cInformantType = 'leadcus'", leadOid)));
        }

        /// <summary>The feedback a lead customer gave (SurveyObjectViewData, OID the feedback).</summary>
        public ArrayList QueryLeadCusFeedback(string leadOid)
        {
            return new ArrayList(EntityBroker.PopulateEntityList(typeof(SurveyObjectViewData),
                Query("SELECT SurveyFeedbackID AS OID, informantOID AS InformantOID FROM q_SurveyFeedbackObject WHERE informantOID = @p0 AND cInformantType = 'leadcus'", leadOid)));
        }

        public void DeleteLeadCusInformant(string leadOid)
        {
            // Only the informant links go; the surveys themselves stay.
            Execute("DELETE FROM q_SurveyObject WHERE surveyActionInformantID = @p0 AND cInformantType = 'leadcus'", leadOid);
        }

        public void DeleteLeadCusFeedback(string leadOid)
        {
            // Only the informant links go; the feedback headers, answers and completion rows stay,
            // and UpdateLeadCusFeedbackType and UpdateLeadCusFeedbackStat can no longer reach
            // them, so those run first.
            Execute("DELETE FROM q_SurveyFeedbackObject WHERE informantOID = @p0 AND cInformantType = 'leadcus'", leadOid);
        }

        /// <summary>Sets the informant type (a Crm_BaseCode ID) of the feedback a lead customer gave.</summary>
        public void UpdateLeadCusFeedbackType(string leadOid, int type)
        {
            // The values go in as (leadOid, type), so @p0 is the lead and @p1 the type.
            Execute("UPDATE q_SurveyFeedback SET bcInformantType = @p1 WHERE OID IN (SELECT SurveyFeedbackID FROM q_SurveyFeedbackObject WHERE informantOID = @p0 AND cInformantType = 'leadcus')", leadOid, type);
        }

        /// <summary>Sets the informant type on the completion rows of the feedback a lead customer gave.</summary>
        public void UpdateLeadCusFeedbackStat(string leadOid, int type)
        {
            Execute("UPDATE q_SurveyFeedbackStat SET bcInformantType = @p1 WHERE SurveyFeedbackID IN (SELECT SurveyFeedbackID FROM q_SurveyFeedbackObject WHERE informantOID = @p0 AND cInformantType = 'leadcus')", leadOid, type);
        }
    }
}

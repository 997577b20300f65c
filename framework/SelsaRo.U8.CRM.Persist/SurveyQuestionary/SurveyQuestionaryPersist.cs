/*
 * Maps questionnaires, their questions and the options of questions to rows through PersistBase's
 * Insert, Update and Delete, plus a few reads. Each update matches the row on OID, taking the
 * value from the object's IPersistEntity.PrimaryKey. Each delete touches one table only, so
 * removing a questionnaire's options, questions and header takes three separate calls.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.Framework.Entity;
using SelsaRo.U8.CRM.Framework.Persistence;
using SelsaRo.U8.Framework.LoginContext;

namespace SelsaRo.U8.CRM.Persist.SurveyQuestionary
{
    /// <summary>
    /// Questionnaires (Crm_SurveyQuestionary), their questions (Crm_SurveyQuestion, by QuestionaryID)
    /// and the options of a choice question (Crm_SurveyQuestionOption, by QuestionID); written from
    /// the business objects' [Field] members.
    /// </summary>
    public class SurveyQuestionaryPersist : PersistBase
    {
        public SurveyQuestionaryPersist(CalledContext context)
            : base(context)
        {
        }

        /// <summary>
        /// Insert first gives a new IPersistEntity its key through GenerateOID. If the write fails,
        /// it puts the old key back with RestoreOID.
        /// </summary>
        public void InsertQuestionaryHeader(object questionnaire) { Insert(questionnaire, "Crm_SurveyQuestionary"); }
        /// <summary>
        /// An argument that is not an IPersistEntity throws InvalidCastException here, before any
        /// SQL runs.
        /// </summary>
        public void UpdateQuestionaryHeader(object questionnaire) { Update(questionnaire, "Crm_SurveyQuestionary", "OID", ((IPersistEntity)questionnaire).PrimaryKey); }
        public void DeleteQuestionaryHeader(string oid) { Delete("Crm_SurveyQuestionary", "OID", oid); }

        public void InsertSurveyQuestion(object question) { Insert(question, "Crm_SurveyQuestion"); }
        public void UpdateSurveyQuestion(object question) { Update(question, "Crm_SurveyQuestion", "OID", ((IPersistEntity)question).PrimaryKey); }
        public void DeleteSurveyQuestionByOID(string oid) { Delete("Crm_SurveyQuestion", "OID", oid); }
        /// <summary>
        /// Removes every question of the questionnaire. Their options stay until
        /// DeleteSurveyAnswerOptionByFK is called for each question.
        /// </summary>
        public void DeleteSurveyQuestionByFK(string questionaryId) { Delete("Crm_SurveyQuestion", "QuestionaryID", questionaryId); }

        public void InsertSurveyAnswerOption(object option) { Insert(option, "Crm_SurveyQuestionOption"); }
        public void UpdateSurveyAnswerOption(object option) { Update(option, "Crm_SurveyQuestionOption", "OID", ((IPersistEntity)option).PrimaryKey); }
        public void DeleteSurveyAnswerOptionByOID(string oid) { Delete("Crm_SurveyQuestionOption", "OID", oid); }
        public void DeleteSurveyAnswerOptionByFK(string questionId) { Delete("Crm_SurveyQuestionOption", "QuestionID", questionId); }

        /// <summary>The questions of a questionnaire, in order, as objects of the type (OID, Name).</summary>
        public ArrayList QueryQuestionListByFK(string questionaryId, Type type)
        {
            // cQuestionContent is renamed Name in the SELECT so that it fills a member of that
            // name on the type.
            return new ArrayList(EntityBroker.PopulateEntityList(type,
                Query("SELECT OID, cQuestionContent AS Name FROM Crm_SurveyQuestion WHERE QuestionaryID = @p0 ORDER BY iQuestionSeq", questionaryId)));
        }

        /// <summary>How many surveys use the questionnaire (Crm_SurveyActive.QuestionaryID).</summary>
        public int QueryActionNumberByQuestionID(string questionaryId)
        {
            return Convert.ToInt32(Scalar("SELECT COUNT(*) FROM Crm_SurveyActive WHERE QuestionaryID = @p0", questionaryId));
        }

        /// <summary>How many of the questionnaires exist (a comma-separated list of OIDs).</summary>
        public int QueryQuestionaryCount(string questionaryIds)
        {
            // Each id is checked with its own query. Blank entries are skipped, and a repeated id
            // counts each time: "a,,a" with a existing gives 2. A null list throws.
            int count = 0;
            foreach (string id in questionaryIds.Split(','))
            {
                if (id.Trim().Length > 0 && ValidateExsit("Crm_SurveyQuestionary", "OID", id.Trim()))
                {
                    count++;
                }
            }
            return count;
        }
    }
}

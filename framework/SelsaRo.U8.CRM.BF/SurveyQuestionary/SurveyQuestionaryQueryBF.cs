/*
 * Reads questionnaires for the screens and loads them for the other survey classes. Load builds
 * the whole tree: the summary, the questions by sequence, each question's options by sequence, and
 * the typeset document by code, marking every part UNCHANGE. Copying, stepping through neighbours
 * and saving all go through Load. Neighbours are found by questionnaire code: first and last take
 * the lowest and highest code, next and previous the closest code past the current one. The class
 * derives from the write class, so its instances also carry ToBO and the write operations.
 */
using System;
using System.Collections;
using System.Data;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.ViewData.SurveyQuestionary;
using SelsaRo.U8.CRM.ViewDO.Person;

namespace SelsaRo.U8.CRM.BF.SurveyQuestionary
{
    /// <summary>Questionnaires as the screens read them: one with its questions and options, its neighbours by code, the lists and lookups.</summary>
    public class SurveyQuestionaryQueryBF : SurveyQuestionaryBF
    {
        /// <summary>
        /// The aliases map the columns onto the summary view's property names. The string ends with
        /// a space, so a WHERE or ORDER BY can follow it directly.
        /// </summary>
        internal const string Summary = "SELECT OID, cQuestionaryCode AS SerialNum, cQuestionaryName AS Title, cQuestionarySubject AS Subject, cHeaderMemo AS HeaderMemo, " +
            "cTailMemo AS TailMemo, cInquirer AS Sueryer, bcStatus AS Used, bcTypesetStatus AS Typeset, cCreator AS Designer, dCreateDate AS CreateDate, " +
            "dModifyDate AS ChangeDate, ufts AS Ufts FROM Crm_SurveyQuestionary ";

        /// <summary>The questionnaire with its questions and their options; an error when it is not there.</summary>
        internal QuestionnaireViewData Load(string oid)
        {
            QuestionnaireSummaryViewData summary = (QuestionnaireSummaryViewData)Db.SelectOne(typeof(QuestionnaireSummaryViewData), Summary + "WHERE OID = @p0", oid);
            if (summary == null)
            {
                throw new BizException("QuestionnaireNotExist", "U8.CRM.BF.surveyquestionarybf.00001", oid);
            }
            // UNCHANGE marks the parts as read, so a later save can tell them from parts the
            // screen marks as new or changed.
            summary.Status = StatusConstantViewData.UNCHANGE;
            QuestionnaireViewData view = new QuestionnaireViewData();
            view.Summary = summary;
            view.Questions = new QuestionCollectionViewData();
            // Runs one options query for each question, in iQuestionSeq order.
            foreach (QuestionSubjectViewData subject in Db.Select(typeof(QuestionSubjectViewData),
                "SELECT OID, cQuestionContent AS Name, bcQuestionTypeID AS Type, fScore AS Mark, OID AS questionid, ufts AS Ufts FROM Crm_SurveyQuestion WHERE QuestionaryID = @p0 ORDER BY iQuestionSeq", oid))
            {
                subject.Status = StatusConstantViewData.UNCHANGE;
                QuestionViewData question = new QuestionViewData();
                question.Subject = subject;
                question.Options = new OptionCollectionViewData();
                foreach (OptionViewData option in Db.Select(typeof(OptionViewData),
                    "SELECT OID, cOptionContent AS Answer, bIsDescribe AS IsMemo, OID AS QuestionOptionID, fScore AS Mark, ufts AS Ufts FROM Crm_SurveyQuestionOption WHERE QuestionID = @p0 ORDER BY iOptionSeq", subject.OID))
                {
                    option.Status = StatusConstantViewData.UNCHANGE;
                    question.Options.Add(option);
                }
                view.Questions.Add(question);
            }
            // The document is matched by the questionnaire code and may be null when none has been
            // saved.
            view.questionDoc = (QuestionnaireDocViewData)Db.SelectOne(typeof(QuestionnaireDocViewData), "SELECT * FROM Crm_SurveyQuestionaryDoc WHERE cQuesCode = @p0", summary.SerialNum);
            return view;
        }

        public QuestionnaireViewData QuerySurveyByOid(string oid)
        {
            return Try(() => Load(oid));
        }

        /// <summary>A copy of the questionnaire as a new one: every part marked new, with no keys and no code.</summary>
        public QuestionnaireViewData QuerySurveyCopy(string oid)
        {
            return Try(() =>
            {
                QuestionnaireViewData view = Load(oid);
                // Clears the keys, the code, the stamps, the used and typeset flags and the
                // document, so the copy can be saved as a new questionnaire. The title, subject,
                // memos, designer and dates are kept.
                view.Summary.OID = null;
                view.Summary.SerialNum = null;
                view.Summary.Ufts = null;
                view.Summary.Used = 0;
                view.Summary.Typeset = 0;
                view.Summary.Status = StatusConstantViewData.NEW;
                view.questionDoc = null;
                foreach (QuestionViewData q in view.Questions)
                {
                    q.Subject.OID = null;
                    q.Subject.Ufts = null;
                    q.Subject.Status = StatusConstantViewData.NEW;
                    foreach (OptionViewData o in q.Options)
                    {
                        o.OID = null;
                        o.Ufts = null;
                        o.Status = StatusConstantViewData.NEW;
                    }
                }
                return view;
            });
        }

        private QuestionnaireViewData Neighbour(string where, string order, params object[] values)
        {
            // Returns null when no row qualifies. For example, next from the highest code finds
            // nothing, and an unknown OID makes the subquery null, so nothing matches.
            object oid = Db.SelectValue("SELECT TOP 1 OID FROM Crm_SurveyQuestionary " + where + " ORDER BY cQuestionaryCode " + order, values);
            return oid == null ? null : Load((string)oid);
        }

        public QuestionnaireViewData QuerySurveyFirst()
        {
            return Try(() => Neighbour("", "ASC"));
        }

        public QuestionnaireViewData QuerySurveyLast()
        {
            return Try(() => Neighbour("", "DESC"));
        }

        public QuestionnaireViewData QuerySurveyNext(string oid)
        {
            // Only a strictly greater code qualifies, and the closest one comes first under ASC.
            return Try(() => Neighbour("WHERE cQuestionaryCode > (SELECT cQuestionaryCode FROM Crm_SurveyQuestionary WHERE OID = @p0)", "ASC", oid));
        }

        public QuestionnaireViewData QuerySurveyPrevious(string oid)
        {
            return Try(() => Neighbour("WHERE cQuestionaryCode < (SELECT cQuestionaryCode FROM Crm_SurveyQuestionary WHERE OID = @p0)", "DESC", oid));
        }

        public ArrayList QueryAllQustionnaireHeader()
        {
            return Try(() => Db.Select(typeof(QuestionnaireSummaryViewData), Summary + "ORDER BY cQuestionaryCode"));
        }

        /// <summary>The questionnaires whose code, name or subject contains the text.</summary>
        public ArrayList QueryQustinonnaireHeaderByCondition(string text)
        {
            return Try(() => Db.Select(typeof(QuestionnaireSummaryViewData),
                Summary + "WHERE cQuestionaryCode LIKE @p0 OR cQuestionaryName LIKE @p0 OR cQuestionarySubject LIKE @p0 ORDER BY cQuestionaryCode", "%" + (text ?? "") + "%"));
        }

        /// <summary>The published questionnaire with this code.</summary>
        public QuestionnaireSummaryViewData QueryRefQustinonnaire(string code)
        {
            // Only rows with bcStatus 1 qualify.
            return Try(() => (QuestionnaireSummaryViewData)Db.SelectOne(typeof(QuestionnaireSummaryViewData), Summary + "WHERE cQuestionaryCode = @p0 AND bcStatus = 1", code));
        }

        public PersonViewData QueryRefPerson(string personCode)
        {
            return Try(() => new OpptQueryBF { context = context }.QueryPerson(personCode));
        }

        public ArrayList QuerySurveyActionInformantByOID(string surveyOid)
        {
            // Reuses the survey query's static informant reader with this object's connection.
            return Try(() => SelsaRo.U8.CRM.BF.SurveyAction.SurveyActionQueryBF.Informants(Db, surveyOid));
        }
    }
}

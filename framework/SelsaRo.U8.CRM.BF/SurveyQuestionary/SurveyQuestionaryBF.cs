/*
 * Turns a questionnaire view into the Questionnaire business object and drives its writes. ToBO
 * copies the summary fields and rebuilds every question and option in list order. Save, delete,
 * publish, unpublish and typeset each build that object and call one of its methods. Delete,
 * publish, unpublish and typeset first reload the stored questionnaire through the query subclass,
 * so they act on database rows, not on screen data. Save reloads by the object's OID after
 * Complete, so the caller gets the stored state back.
 */
using System;
using System.Collections;
using SelsaRo.U8.CRM.BO.SurveyQuestionaryTemplet;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.ViewData.SurveyQuestionary;

namespace SelsaRo.U8.CRM.BF.SurveyQuestionary
{
    /// <summary>Questionnaires: new, saved with their questions and options, published, typeset, removed.</summary>
    public class SurveyQuestionaryBF : BFBase
    {
        /// <summary>The questionnaire business object with the view's summary, questions and options in it.</summary>
        internal Questionnaire ToBO(QuestionnaireViewData view)
        {
            Questionnaire bo = new Questionnaire(context.calledContext);
            bo.context = context;
            QuestionnaireSummaryViewData s = view.Summary;
            bo.OID = s.OID;
            bo.questionaryCode = s.SerialNum;
            bo.Title = s.Title;
            bo.Subject = s.Subject;
            bo.HeaderMemo = s.HeaderMemo;
            bo.TailMemo = s.TailMemo;
            bo.Sueryer = s.Sueryer;
            bo.Used = s.Used;
            bo.Typeset = s.Typeset;
            bo.Designer = s.Designer;
            bo.CreateDate = s.CreateDate;
            bo.ChangeDate = s.ChangeDate;
            bo.ufts = s.Ufts;
            bo.Status = s.Status;
            // The position passed to MakeNewQuestion is zero-based because of the post-increment,
            // while QuestionSeq is read after the increment and so starts at 1. For example, the
            // first question is made at 0 and given QuestionSeq 1. Options are numbered the same
            // way with optionPosition.
            int position = 0;
            // A null question or option list is treated as empty.
            foreach (QuestionViewData q in view.Questions ?? new QuestionCollectionViewData())
            {
                SurveyQuestion question = bo.MakeNewQuestion(q.Subject.Type, position++);
                question.OID = q.Subject.OID;
                question.QuestionaryID = s.OID;
                question.QuestionSeq = position;
                question.QuestionCont = q.Subject.Name;
                question.QuestionType = q.Subject.Type;
                question.Score = q.Subject.Mark;
                question.ufts = q.Subject.Ufts;
                question.Status = q.Subject.Status;
                int optionPosition = 0;
                foreach (OptionViewData o in q.Options ?? new OptionCollectionViewData())
                {
                    ChoiceOption option = question.MakeNewOption(optionPosition++);
                    option.OID = o.OID;
                    option.QuestionID = q.Subject.OID;
                    option.iOptionSeq = optionPosition;
                    option.Answer = o.Answer;
                    option.IsMemo = o.IsMemo;
                    option.Score = o.Mark;
                    option.ufts = o.Ufts;
                    option.Status = o.Status;
                }
            }
            return bo;
        }

        /// <summary>A new questionnaire with the signed-in user as its designer.</summary>
        public QuestionnaireViewData newQuestionnair()
        {
            return Try(() =>
            {
                QuestionnaireViewData view = new QuestionnaireViewData();
                view.Summary = new QuestionnaireSummaryViewData();
                view.Summary.Status = StatusConstantViewData.NEW;
                // The designer and the creation date come from the login information, and operDate
                // is converted to a date.
                SelsaRo.U8.CRM.BO.SysCommon.LoginData login = new SelsaRo.U8.CRM.BO.SysCommon.SysCommonService(context.calledContext).GetLoginInfo();
                view.Summary.Designer = login.UserName;
                view.Summary.CreateDate = Communal.ToDateTime(login.operDate);
                view.Questions = new QuestionCollectionViewData();
                return view;
            });
        }

        /// <summary>Saves the questionnaire (new, changed or deleted by its status) with its questions; gives it back as stored.</summary>
        public QuestionnaireViewData SaveQuestionnair(QuestionnaireViewData view)
        {
            return Try(() =>
            {
                Questionnaire bo = ToBO(view);
                // After Complete, the view is reloaded by bo.OID, so every part comes back with
                // the UNCHANGE status that Load sets.
                bo.Complete();
                return new SurveyQuestionaryQueryBF { context = context }.Load(bo.OID);
            });
        }

        private Questionnaire Stored(string oid)
        {
            // Load throws BizException for an unknown key, so each action below fails before the
            // business object is called.
            return ToBO(new SurveyQuestionaryQueryBF { context = context }.Load(oid));
        }

        public void DeleteSurveyQuetionnaire(string oid)
        {
            Try(() => Stored(oid).deleteQuesionnaire());
        }

        public void Publish(string oid)
        {
            Try(() => Stored(oid).Publish());
        }

        public void NoPublish(string oid)
        {
            Try(() => Stored(oid).NoPublish());
        }

        /// <summary>Marks the questionnaire typeset (its Word document made).</summary>
        public void TypeSet(string oid)
        {
            Try(() => Stored(oid).TypeSet());
        }

        /// <summary>The questionnaire a survey uses, to print.</summary>
        public QuestionnaireViewData UpdateQuestionnaire(string surveyOid)
        {
            return Try(() =>
            {
                // With no survey of that key the value is null, and the key itself is then loaded
                // as a questionnaire OID. Callers may therefore pass either kind of key.
                string questionaryId = (string)Db.SelectValue("SELECT QuestionaryID FROM Crm_SurveyActive WHERE OID = @p0", surveyOid);
                return new SurveyQuestionaryQueryBF { context = context }.Load(questionaryId ?? surveyOid);
            });
        }
    }
}

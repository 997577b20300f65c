/*
 * Maintains surveys, their informants and their feedback by turning screen views into survey
 * business objects that save themselves. ToBO maps a survey view onto a SurveyAction with an
 * action status of add, modify or delete, and CompleteAction then carries it out. Informants are
 * added in bulk from a search over customers, contacts, employees or lead customers. They are
 * removed only through the list the screen holds. A feedback is assembled from its questions and
 * answers, scored from the answers upward, and then completed.
 */
using System;
using System.Collections;
using SelsaRo.U8.CRM.BO.SurveyAction;
using SelsaRo.U8.CRM.BO.SurveyQuestionaryTemplet;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.DataAccess;
using SelsaRo.U8.CRM.ViewData.SurveyQuestionary;

namespace SelsaRo.U8.CRM.BF.SurveyAction
{
    /// <summary>Surveys: new, saved, removed; who is surveyed (informants); the feedback of an informant with its answers.</summary>
    public class SurveyActionBF : BFBase
    {
        /// <summary>
        /// Copies every survey field onto a new SurveyAction, converting date strings with
        /// Communal.ToDateTime. The status tells CompleteAction which operation to perform.
        /// </summary>
        private SelsaRo.U8.CRM.BO.SurveyAction.SurveyAction ToBO(SurveyBasicViewData view, int status)
        {
            SelsaRo.U8.CRM.BO.SurveyAction.SurveyAction bo = new SelsaRo.U8.CRM.BO.SurveyAction.SurveyAction(context.calledContext);
            bo.context = context;
            bo.OID = view.OID;
            bo.surveyActionCode = view.Code;
            bo.subject = view.Explain;
            bo.questionaryID = view.QuestionaryID;
            bo.QuestionaryTypeSet = view.QuestionaryTypeSet;
            bo.surveyCharger = view.Principal;
            bo.startDate = Communal.ToDateTime(view.StartDate);
            bo.endDate = Communal.ToDateTime(view.EndDate);
            bo.surveyStatus = view.IsActivity;
            bo.surveyMemo = view.Memo;
            bo.creator = view.Creator;
            bo.createDate = Communal.ToDateTime(view.CreateDate);
            bo.revisor = view.Revisor;
            bo.modifyDate = Communal.ToDateTime(view.ChaningDate);
            bo.ufts = view.Ufts;
            bo.Status = status;
            return bo;
        }

        /// <summary>A new survey, with the signed-in user as its creator and the operating date as its start.</summary>
        public SurveyBasicViewData AddSurveyAction()
        {
            return Try(() =>
            {
                // The login data supplies the creator, the charger and the operating date.
                SelsaRo.U8.CRM.BO.SysCommon.LoginData login = new SelsaRo.U8.CRM.BO.SysCommon.SysCommonService(context.calledContext).GetLoginInfo();
                SurveyBasicViewData view = new SurveyBasicViewData();
                view.Creator = login.UserName;
                view.CreateDate = login.operDate;
                view.StartDate = login.operDate;
                view.Principal = login.PersonCode;
                view.PrincipalName = login.PersonName;
                return view;
            });
        }

        /// <summary>Saves the survey (a new one when it has no OID).</summary>
        public void UpdateSurveyAction(SurveyBasicViewData view)
        {
            // No OID means add; otherwise the survey is modified. The same BO then completes the
            // action.
            Try(() => ToBO(view, view.OID == null || view.OID.Length == 0 ? (int)CRM.DataConstant.ActionStatus.ADD : (int)CRM.DataConstant.ActionStatus.MODIFY).CompleteAction());
        }

        public void DeleteSurveyAction(string oid)
        {
            Try(() =>
            {
                // The survey is read back by its OID, so the delete works on the stored values
                // rather than on screen values.
                SurveyBasicViewData view = new SurveyActionQueryBF { context = context }.Basic(oid);
                ToBO(view, (int)CRM.DataConstant.ActionStatus.DELETE).CompleteAction();
            });
        }

        /// <summary>Whether the user may work on the survey (its charger); the refusal goes to the warnings.</summary>
        public void CheckAu(SurveyBasicViewData view)
        {
            Try(() =>
            {
                // Status 0 is used because only the permission check is needed here, not a save.
                if (!ToBO(view, 0).CheckAuth())
                {
                    throw new BizException("SurveyActive", "U8.CRM.BO.SurveyAcitve.surveyaction.00001");
                }
            });
        }

        /// <summary>
        /// Adds to the survey the informants of the kind (cus, contact, employee, leadcus) whose code
        /// or name contains the text; gives the survey's informants.
        /// </summary>
        public ArrayList AddSurveyActionObject(string surveyOid, string kind, string text)
        {
            return Try(() =>
            {
                string sql;
                // Any kind other than contact, employee or leadcus, including cus, searches
                // customers.
                switch (kind)
                {
                    case "contact": sql = "SELECT cContactCode FROM Crm_Contact WHERE cContactCode LIKE @p0 OR cContactName LIKE @p0"; break;
                    case "employee": sql = "SELECT cPersonCode FROM Person WHERE cPersonCode LIKE @p0 OR cPersonName LIKE @p0"; break;
                    case "leadcus": sql = "SELECT cLeadCusCode FROM crm_leadcustomer WHERE cLeadCusCode LIKE @p0 OR cLeadCusName LIKE @p0"; break;
                    default: sql = "SELECT cCusCode FROM Customer WHERE cCusCode LIKE @p0 OR cCusName LIKE @p0"; break;
                }
                SurveyActionInformantFactory factory = new SurveyActionInformantFactory();
                factory.initLogin(context.calledContext);
                // The text is matched anywhere in the code or name. Null text becomes '' and so
                // matches every row. Each match is saved as one informant of the survey.
                foreach (System.Data.DataRow row in Db.SelectTable(sql, "%" + (text ?? "") + "%").Rows)
                {
                    // The factory picks the informant class from the kind.
                    SurveyActionInformant informant = factory.CreateActionInformant(kind);
                    informant.context = context;
                    informant.surveyActionID = surveyOid;
                    informant.surveyActionInformantID = Convert.ToString(row[0]);
                    informant.AddSave();
                }
                // The full informant list is read again, so the caller also sees informants added
                // earlier.
                return SurveyActionQueryBF.Informants(Db, surveyOid);
            });
        }

        /// <summary>
        /// Builds the BO for an informant, but only if it is in the list the screen holds;
        /// otherwise a BizException is thrown.
        /// </summary>
        private SurveyActionInformant Informant(string informantOid, ArrayList shown)
        {
            foreach (SurveyObjectViewData o in shown)
            {
                if (o.OID == informantOid)
                {
                    SurveyActionInformantFactory factory = new SurveyActionInformantFactory();
                    factory.initLogin(context.calledContext);
                    SurveyActionInformant informant = factory.CreateActionInformant(o.TypeCode);
                    informant.context = context;
                    informant.OID = o.OID;
                    // The survey ID is read from q_SurveyObject, because the shown entry does not
                    // carry it.
                    informant.surveyActionID = (string)Db.SelectValue("SELECT SurveyActiveID FROM q_SurveyObject WHERE OID = @p0", o.OID);
                    informant.surveyActionInformantID = o.InformantOID;
                    informant.IsFeedback = o.IsCallBack;
                    return informant;
                }
            }
            throw new BizException("SurveyActive", "U8.CRM.UIP.SurveyActive.questionaryactcontroller.00001");
        }

        /// <summary>Whether the informant may be taken out of the survey: not once it has given feedback.</summary>
        public bool DeleteSurveyActionInformantWithConfirm(string informantOid, ArrayList shown)
        {
            // True means the informant has no feedback yet and may be removed.
            return Try(() => !Informant(informantOid, shown).isFeedBack());
        }

        public void DeleteSurveyActionInformant(string informantOid, ArrayList shown)
        {
            Try(() => Informant(informantOid, shown).DelSave());
        }

        /// <summary>Saves an informant's feedback to the survey (surveyOid) with its answers, scored.</summary>
        public void SaveSurveyQuestionFeedBack(string surveyOid, SurveyObjectViewData answers)
        {
            Try(() =>
            {
                Feedback feedback = new Feedback(context.calledContext);
                feedback.context = context;
                feedback.OID = answers.OID;
                feedback.surveyActionID = surveyOid;
                // No OID means a new feedback; otherwise the status sent by the screen is kept.
                feedback.Status = answers.OID == null || answers.OID.Length == 0 ? EnumBizOperType.Insert : answers.Status;
                feedback.feedbackInformantTypeCode = answers.TypeCode;
                feedback.feedbackInformantType = answers.Type;
                SurveyActionInformantFactory factory = new SurveyActionInformantFactory();
                factory.initLogin(context.calledContext);
                // The factory makes the informant object that matches the informant type, and it
                // is given the informant's ID.
                feedback._FeedbackInformant = factory.CreateFeedbackInformant(answers.TypeCode);
                feedback._FeedbackInformant.feedbackInformantID = answers.InformantOID;
                SurveyQuestionFactory questions = new SurveyQuestionFactory();
                questions.initLogin(context.calledContext);
                foreach (QuestionViewData q in answers.Questions)
                {
                    // The question class comes from the question type. The questionid field is
                    // preferred over OID when it is set.
                    SurveyQuestion question = questions.CreateQuestion(q.Subject.Type);
                    question.OID = q.Subject.questionid ?? q.Subject.OID;
                    question.Score = q.Subject.Mark;
                    Answer answer;
                    // Essay questions take free text. Every other type is handled as a choice
                    // question, with one answer entry per option sent.
                    if (question is EssayQuestion)
                    {
                        EssayAnswer essay = new EssayAnswer(context.calledContext, (EssayQuestion)question);
                        essay.essayAnswerContent = q.Subject.Answer;
                        essay.OID = q.Subject.EssayQuestionAnswerOID;
                        answer = essay;
                    }
                    else
                    {
                        ChoiceAnswer choice = new ChoiceAnswer(context.calledContext);
                        choice.questionID = question.OID;
                        foreach (OptionViewData o in q.Options)
                        {
                            // Each option is made through its question. Tag carries whether the
                            // option was checked.
                            ChoiceOption option = question.MakeNewOption(0);
                            option.OID = o.QuestionOptionID ?? o.OID;
                            option.Score = o.Mark;
                            ChoiceOptionAnswer picked = new ChoiceOptionAnswer(context.calledContext, option);
                            picked.OID = o.FeedBack_S_OID;
                            picked.QuestionID = question.OID;
                            picked.checkStatus = o.Tag;
                            picked.memoAnswer = o.IsMemoAnswer;
                            choice.addOption(picked);
                        }
                        answer = choice;
                    }
                    // Every answer takes the feedback's status and is scored on its own before
                    // being added.
                    answer.context = context;
                    answer.OID = q.Subject.surveyfeedbackid;
                    answer.Answered = q.Subject.Answered;
                    answer.Status = feedback.Status;
                    answer.CalculateScore();
                    feedback.addAnswer(answer);
                }
                // The feedback totals are worked out only after every answer has been added and
                // scored. Complete runs last, on the fully built feedback.
                feedback.CalculateScore();
                feedback.CalculateFinishRatio();
                feedback.Complete();
            });
        }
    }
}

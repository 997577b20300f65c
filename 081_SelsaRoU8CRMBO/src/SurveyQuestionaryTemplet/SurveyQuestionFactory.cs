/*
 * Maps numeric survey question types to question classes and back. SurveyQuestionType holds the
 * codes (0 single choice, 1 multi choice, 2 essay) and resource keys for their labels.
 * SurveyQuestionFactory builds a question of the requested type using the login context, which
 * initLogin must set first.
 */
using System;

using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.DO;
using SelsaRo.U8.CRM.Persist.SurveyQuestionary;

namespace SelsaRo.U8.CRM.BO.SurveyQuestionaryTemplet
{
    #region SurveyQuestionType
    /// <summary>
    /// 调查问题类型描述
    /// </summary>
    [Serializable]
    public sealed class SurveyQuestionType
    {
        public const int
            QUESTION_ESSAY = 2, QUESTION_SINGLE = 0, QUESTION_MULTI = 1;
        public const string
            STRING_QUESTION_ESSAY = "U8.CRM.BO.SurveyAcitve.surveyquestionfactory.00057" /*问答*/, STRING_QUESTION_SINGLE = "U8.CRM.BO.SurveyAcitve.surveyquestionfactory.00058" /*单选*/, STRING_QUESTION_MULTI = "U8.CRM.BO.SurveyAcitve.surveyquestionfactory.00059" /*多选*/;
    }
    #endregion

    public class SurveyQuestionFactory : BOBase
    {
        static SurveyQuestionFactory()
        {

        }

        public void initLogin(SelsaRo.U8.Framework.LoginContext.CalledContext context)
        {
            this.context.calledContext = context;
        }


        /// <summary>
        /// Each code is checked separately, so 1 gives a MultiChoiceQuestion. Any code other than
        /// 0, 1 or 2 leaves res null, and that null is returned.
        /// </summary>
        public SurveyQuestion CreateQuestion(int questionType)
        {
           
            SurveyQuestion res = null;
            if (questionType == 0)
            {
                res = new SingleChoiceQuestion(context.calledContext);
            }

            if (1 == questionType)
            {
                res = new MultiChoiceQuestion(context.calledContext);
            }
            if (2 == questionType)
            {
                res = new EssayQuestion(context.calledContext);
            }
  
            return res;
        }

        /// <summary>
        /// Compares the exact runtime type, so a subclass of a question class matches no check. A
        /// question of no listed type yields 0, the same code as single choice.
        /// </summary>
        public int GetQuestionType(SurveyQuestion question)
        {
            if (question.GetType().Equals(typeof(SingleChoiceQuestion)))
            {
                return 0;
            }
            if (question.GetType().Equals(typeof(MultiChoiceQuestion)))
            {
                return 1;
            }
            if (question.GetType().Equals(typeof(EssayQuestion)))
            {
                return 2;
            }
            return 0;
        }     
    }
}

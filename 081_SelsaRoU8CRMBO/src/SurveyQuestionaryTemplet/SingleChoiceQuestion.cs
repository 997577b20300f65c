/*
 * Creates a single-choice survey question, the class SurveyQuestionFactory returns for type 0. It
 * starts the inherited option list empty and stores the caller's login context in the base
 * context.
 */
using System.Collections;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.DO;
using SelsaRo.U8.CRM.Framework.Entity;
using SelsaRo.U8.CRM.Persist.SurveyQuestionary;

namespace SelsaRo.U8.CRM.BO.SurveyQuestionaryTemplet
{
    /// <summary>
    /// 单项选择调查问题
    /// </summary>
    public class SingleChoiceQuestion : ChoiceQuestion
    {      
        public SingleChoiceQuestion(SelsaRo.U8.Framework.LoginContext.CalledContext context)
        {
            _alChoiceOption = new System.Collections.ArrayList();
            this.context.calledContext = context;
        }             
    }
}

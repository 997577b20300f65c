/*
 * Represents a free-text question with no options. The option methods do nothing, Complete saves
 * only the question, and the validity check requires non-blank question text.
 */
using System;

using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.Framework.LoginContext;


namespace SelsaRo.U8.CRM.BO.SurveyQuestionaryTemplet
{

	/// <summary>
	/// Summary description for EssayQuestion.
	/// </summary>
    public class EssayQuestion : SurveyQuestion
	{
        public EssayQuestion(CalledContext context)
		{
            this.context.calledContext = context;
		}

        public override ChoiceOption MakeNewOption(int position)
        {
            // Essay questions have no options, so null is returned and AddOption ignores whatever
            // it is given.
            return null;
        }

        public override void AddOption(ChoiceOption option)
        {
        }

        /// <summary>
        /// 问卷调查题目对象的完结方法,复杂对象需重载这些方法
        /// </summary>
        public override void Complete()
        {
            base.Complete();
        }

        public override void CheckAvailability()
        {
            if (this.QuestionCont.Trim() == "")
            {
                // Throws a plain Exception, not a BizException, so callers that catch only
                // BizException will not catch it.
                throw new Exception("题目内容不能为空！");
            }
        }

    }
}

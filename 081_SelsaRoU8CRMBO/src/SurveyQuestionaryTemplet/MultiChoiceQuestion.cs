/*
 * Gives the multiple-choice question a constructor that creates the option list the base class
 * needs and sets the context.
 */
using System.Collections;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.Framework.LoginContext;

namespace SelsaRo.U8.CRM.BO.SurveyQuestionaryTemplet
{
	/// <summary>
	/// Summary description for MultiChoiceQuestion.
	/// </summary>
    public class MultiChoiceQuestion : ChoiceQuestion
	{
        public MultiChoiceQuestion(CalledContext context)
        {
            _alChoiceOption = new ArrayList();
            this.context.calledContext = context;
        }
	}
}

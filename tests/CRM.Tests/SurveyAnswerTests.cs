/*
 * Checks that a choice answer with nothing chosen scores 0 when CalculateScore runs.
 */
using SelsaRo.U8.CRM.BO.SurveyAction;
using SelsaRo.U8.Framework.LoginContext;
using Xunit;

namespace CRM.Tests
{
    public class SurveyAnswerTests
    {
        [Fact]
        public void AChoiceQuestionLeftUnansweredScoresZero()
        {
            ChoiceAnswer answer = new ChoiceAnswer(new CalledContext());
            answer.CalculateScore();
            Assert.Equal(0, answer.questionScore);
        }
    }
}

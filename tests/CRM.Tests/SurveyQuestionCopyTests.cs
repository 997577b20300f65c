/*
 * Checks that cloning a question carries the option's QuestionOptionID over into the copy's
 * options.
 */
using SelsaRo.U8.CRM.ViewData.SurveyQuestionary;
using Xunit;

namespace CRM.Tests
{
    /// <summary>Part 104: questions the option editor copies.</summary>
    public class SurveyQuestionCopyTests
    {
        [Fact]
        public void ACopiedQuestionKeepsItsOptionsLinks()
        {
            QuestionViewData question = new QuestionViewData();
            question.Options = new OptionCollectionViewData();
            question.Options.AddOption();
            ((OptionViewData)question.Options[0]).QuestionOptionID = "opt-1";

            // Clone returns object, so the copy is cast back before its options are read.
            QuestionViewData copy = (QuestionViewData)question.Clone();

            Assert.Equal("opt-1", ((OptionViewData)copy.Options[0]).QuestionOptionID);
        }
    }
}

using SelsaRo.U8.CRM.Framework.Entity;

namespace SelsaRo.U8.CRM.BO.SurveyAction
{
	/// <summary>
	/// 问题答案：一次反馈中对一个问题的回答（选择题 ChoiceAnswer、问答题 EssayAnswer）。
	/// Feedback 汇总各答案的得分与完成数，并在保存时交给各答案 Complete。
	/// </summary>
	public abstract class Answer : BOBase
	{
        [Field("QuestionID")]
        public string questionID;	//问题ID
        [Field("SurveyFeedbackID")]
        public string feedbackID;	//调查反馈ID
        [Field("FeedbackStatID")]
        public string FeedbackStatID;	//问题答案统计ID
        [Field("fScore")]
        public int questionScore;	//问题得分
        [Field("bAnswered")]
        public int Answered;	//是否已回答：1 已回答 0 未回答
        /// <summary>
        /// Unlike the fields above, Status has no Field attribute. Complete uses it to choose
        /// between insert, update and delete.
        /// </summary>
        public int Status;	//EnumBizOperType：1 新增 2 修改 3 删除

        /// <summary>计算得分</summary>
        public abstract void CalculateScore();

        /// <summary>按 Status 保存答案</summary>
        public abstract void Complete();
	}
}

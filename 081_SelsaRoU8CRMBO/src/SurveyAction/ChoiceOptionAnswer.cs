/*
 * Answer to one option of a choice question. It records whether the option was checked, derives
 * its score from the linked template option, and writes an answer row and a statistics row. The
 * owning ChoiceAnswer sets FeedbackStatID, and on insert also SurveyFeedbackSubID, before calling
 * AddSave or ModifySave.
 */
using SelsaRo.U8.CRM.DataAccess;
using SelsaRo.U8.CRM.Framework.Entity;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.BO.SurveyQuestionaryTemplet;
using SelsaRo.U8.CRM.Persist.SurveyAction;
namespace SelsaRo.U8.CRM.BO.SurveyAction
{
	/// <summary>
	/// 文件名称: ChoicOptionAnswer.cs 
	/// 描述: 选择题选项答案 
	/// </summary>
	public class ChoiceOptionAnswer:BOBase
	{
        [Field("FeedbackStatID")]
        public string FeedbackStatID;
        [Field("SurveyFeedbackSubID")]
        public string SurveyFeedbackSubID;
        [Field("QuestionID")]
        public string QuestionID;
        [Field("QuestionOptionID")]
        public string questionOptionID;//调查问卷模板选择题选项ID，指定该问题的选项ID
        [Field("bcStatus")]
        public int checkStatus; //0 ：未选中  1   选中
        [Field("cAnswerMemo")]
        public string memoAnswer;	//其它选项的附加说明
        [Field("fScore")]
        public int choiceOptionAnswerScore;	//选择题选项答案得分
        [Field("ufts")]
        public byte[] ufts;//时间戳

        /// <summary>
        /// Template option passed to the constructor; CalculateScore reads its Score.
        /// </summary>
        private SelsaRo.U8.CRM.BO.SurveyQuestionaryTemplet.ChoiceOption lnkChoiceOption;

        private SurveyActionPersist _persist;
        /// <summary>
        /// Created lazily from context.calledContext on first read; the setter replaces it.
        /// </summary>
        public SurveyActionPersist Persist
        {
            get
            {
                if (this._persist == null)
                {
                    this._persist = new SurveyActionPersist(this.context.calledContext);
                }
                return this._persist;
            }
            set
            {
                this._persist = value;
            }
        }

        //@@Begin Property lnkChoiceOptionOid
        /// <summary>
        /// 选择题选项
        /// </summary>
        /// 
        public ChoiceOptionAnswer(SelsaRo.U8.Framework.LoginContext.CalledContext context,
            SelsaRo.U8.CRM.BO.SurveyQuestionaryTemplet.ChoiceOption option)
	    {
            // option is dereferenced below, so a null option throws here; its OID becomes
            // questionOptionID, which links this answer to the template option.
            this.context.calledContext = context;
            this.lnkChoiceOption = option;
            this.questionOptionID = option.OID;
	    }
		//@@End

        /**
         * 计算得分（如果选中，则得分为选择题选项的分数）
         */
        //@@Begin-CalculateScore
        public void CalculateScore()
        {
            // Only a checked option earns points. If checkStatus equals EnumQuestionFlag.Check and
            // the template option's Score is 4, the answer scores 4; any other checkStatus gives
            // 0.
            if (checkStatus == (int)EnumQuestionFlag.Check)
            {
                this.choiceOptionAnswerScore = this.lnkChoiceOption.Score;
            }
            else
            {
                this.choiceOptionAnswerScore = 0;
            }
        }
        //@@End-CalculateScore
        //@@Begin-Complete
        public void ModifySave()
        {
            //upd选择题答案信息           
            //(1)更新q_SurveyFeedbackSub(问题答案/记录表)
            this.Persist.UpdateChoiceOptionAnswer(this);            
            //(2)更新q_SurveyFeedbackStat(问题答案统计表)
            this.Persist.UpdateQuestionAnswerStat("ChoiceQuestion", this);

        }
        //@@End-Complete
        //@@Begin-Complete-New
        public void AddSave()
        {
            //(1)新增 q_SurveyFeedbackSub(问题答案/记录表)
            this.Persist.InsertChoiceOptionAnswer(this);
            //(2)新增 q_SurveyFeedbackStat(问题答案统计表)
            this.OID = null;
            // OID is cleared just before this call so the statistics insert does not carry any key
            // still held from the answer insert.
            this.Persist.InsertQuestionAnswerStat(this);

        }
        //@@End-Complete-New

        //@@End //填写一些与该类相关的其他方法。
    }
}

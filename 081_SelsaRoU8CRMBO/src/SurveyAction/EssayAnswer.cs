/*
 * Answer to an essay question. It scores the answer from the linked template question and writes
 * three rows in order: the question record, the essay answer and its statistics. Complete picks
 * insert or update from Status. On insert the record's OID is carried into questionAnswerID so the
 * essay answer row points at it, and OID is cleared between inserts so each one starts without a
 * key.
 */
using SelsaRo.U8.CRM.DataAccess;
using SelsaRo.U8.CRM.Framework.Entity;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.CRM.BO.SurveyQuestionaryTemplet;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.Persist;
using SelsaRo.U8.CRM.Persist.SurveyAction;

namespace SelsaRo.U8.CRM.BO.SurveyAction
{
	/// <summary>
	/// 文件名称: EssayAnswer.cs 
	/// 描述: 问答题答案 
	/// </summary>
	public class EssayAnswer:Answer
	{
        [Field("QuestionOptionID")]
        public string QuestionOptionID = "";	//未使用
        [Field("SurveyFeedbackSubID")]
        public string questionAnswerID;//问题答案／记录表ID，指定这个问答题答案是针对哪一次调查中哪个问答题的
        [Field("cAnswerContent")]
        public string essayAnswerContent;	//问答题答案	
        //当为批量增加问卷调查反馈的时候，客户回答的问题的答案的得分为0
        public int essayAnswerScore;	//问答题答案得分

        /// <summary>
        /// Template question passed to the constructor; CalculateScore reads its Score.
        /// </summary>
        private SelsaRo.U8.CRM.BO.SurveyQuestionaryTemplet.EssayQuestion lnkEssayQuestion;//问答题
        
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

        //@@Begin Property lnkEssayQuestionOid
        /// <summary>问答题</summary>
        /// 

        public EssayAnswer(SelsaRo.U8.Framework.LoginContext.CalledContext context,
            SelsaRo.U8.CRM.BO.SurveyQuestionaryTemplet.EssayQuestion question)
		{
            this.context.calledContext = context;
            // question must be non-null; its OID becomes questionID, identifying which template
            // question this answer belongs to.
            this.questionID = question.OID;
            this.lnkEssayQuestion = question;
		}
		//@@End


        /**
         * 计算得分（问答题得分为当完成的时候的分数）
         */
        //@@Begin CalculateScore
        public override void CalculateScore()
        {
            // Full marks only when Answered equals EnumQuestionFlag.Answered. A question with
            // Score 10 then gives 10 to both essayAnswerScore and questionScore; any other
            // Answered value sets both to 0.
            if (this.Answered == (int)EnumQuestionFlag.Answered)
            {
                this.essayAnswerScore = this.lnkEssayQuestion.Score;
                this.questionScore = this.essayAnswerScore;
            }
            else
            {
                this.essayAnswerScore = 0;
                this.questionScore = 0;
            }
        }
        //@@End CalculateScore



        //(2)新增或更新 
        //@@Begin Complete
        public override void Complete()
        {
           
               //如果status为add
            if (this.Status == EnumBizOperType.Insert)
            {
                //(2)新增 q_SurveyFeedbackSub(问题答案/记录表)
                this.Persist.InsertFeedbackSub(this);

                // Keeps the key from the record insert as the link for the essay answer row, then
                // clears OID so the next insert starts without a key.
                this.questionAnswerID = this.OID;
                this.OID = null;
                //(3)新增 q_SurveyEQAnswer(问答题答案记录表)
                this.Persist.InsertEssayQuestionAnswer(this);
                // Cleared again so the statistics insert also starts without a key.
                this.OID = null;
                //(4)新增 q_SurveyFeedbackStat(问题答案统计表)
                this.Persist.InsertQuestionAnswerStat(this);
            }
            else
                //如果status为update
            
                if (this.Status == EnumBizOperType.Modify)
                {
                    //(6)更新 q_SurveyFeedbackSub(问题答案/记录表)
                    this.Persist.UpdateFeedbackSub(this);
                    // On modify OID already holds the record's key, and copying it here makes the
                    // essay answer update target that record. A Status that is neither insert nor
                    // modify writes nothing.
                    this.questionAnswerID = this.OID;
                    //(7)更新 q_SurveyEQAnswer(问答题答案记录表)
                    this.Persist.UpdateEssayQuestionAnswer(this);
                    //(8)更新 q_SurveyFeedbackStat(问题答案统计表)
                    this.Persist.UpdateQuestionAnswerStat(
                        "EssayQuestion", this);

                }

           
        }
        //@@End Complete



		
		//@@End //填写一些与该类相关的其他方法。
	}
}

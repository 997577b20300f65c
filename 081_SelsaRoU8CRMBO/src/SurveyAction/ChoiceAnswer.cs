/*
 * Stores a choice question's answer as a list of per-option answers, adds their scores into the
 * question score, and saves the question record followed by each option. Options arrive one at a
 * time through addOption. CalculateScore reads the score each option already holds. Complete
 * inserts or updates depending on Status. On insert the question record is written first so that
 * its OID can be handed to every option as SurveyFeedbackSubID before that option saves itself.
 */
using System;
using SelsaRo.U8.CRM.DataAccess;
using SelsaRo.U8.CRM.Framework.Entity;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.Persist;
using SelsaRo.U8.CRM.Persist.SurveyAction;
using SelsaRo.U8.CRM.BO.SurveyQuestionaryTemplet;
using System.Collections;

namespace SelsaRo.U8.CRM.BO.SurveyAction
{
	/// <summary>
	/// 文件名称: ChoiceAnswer.cs 
	/// 描述: 选择题答案 
	/// </summary>
	public class ChoiceAnswer : Answer
	{
        /// <summary>
        /// Holds ChoiceOptionAnswer items; starts empty, so CalculateScore and Complete
        /// handle a question where no option was added.
        /// </summary>
        private ArrayList choiceOptionAnswerArray = new ArrayList();

        /// <summary>
        /// Built on first read from context.calledContext, so it relies on the context set by the
        /// constructor; the setter lets a caller supply its own instance instead.
        /// </summary>
        private SurveyActionPersist _persist;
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

        public ChoiceAnswer(SelsaRo.U8.Framework.LoginContext.CalledContext context)
        {
            this.context.calledContext = context;
        }
	

        //@@Begin Method
        public void addOption(ChoiceOptionAnswer coa)
        {
            // Items are later cast to ChoiceOptionAnswer, so only that type belongs here; a
            // duplicate is kept and would be scored and saved twice.
            choiceOptionAnswerArray.Add(coa);
        }

        /**
         * 计算得分（选择题的得分为各选项得分的总和）
         */
        //@@Begin-CalculateScore
        public override void CalculateScore()
        {
            // Reset first so repeated calls do not accumulate, and with no options the score stays
            // 0. Each option's stored choiceOptionAnswerScore is added as it stands: options
            // holding 2, 0 and 3 give 5. For that value to reflect the checked state, each
            // option's own CalculateScore must have run beforehand.
            this.questionScore = 0;
            for (int i = 0; i < this.choiceOptionAnswerArray.Count; i++)
            this.questionScore = this.questionScore + ((ChoiceOptionAnswer)this.choiceOptionAnswerArray[i]).choiceOptionAnswerScore;
        }
        //@@End-CalculateScore


        //@@Begin-Complete
        public override void Complete()
        {
            // Timing values only feed debug logging; the message prints the Seconds and
            // Milliseconds parts, so an elapsed 1.25 s shows as 1 and 250.
            DateTime operTime = DateTime.Now;
            DateTime endTime;
            TimeSpan time;

            if (this.Status == EnumBizOperType.Insert)
            {
                if (log.IsDebugEnabled)
                {
                    log.Debug("*********************插入反馈子表题 begin *****************\n");
                    operTime = DateTime.Now;
                }
                // The OID read after this insert is copied into each option as SurveyFeedbackSubID
                // in the loop below, which ties the option rows to this record.
                this.Persist.InsertFeedbackSub(this);
                if (log.IsDebugEnabled)
                {
                    endTime = DateTime.Now;
                    time = endTime - operTime;
                    log.Debug("插入反馈子表题 耗时:" + time.Seconds + "秒" + time.Milliseconds + "毫秒\n");
                    log.Debug("***********************************************\n");
                }

                if (log.IsDebugEnabled)
                {
                    log.Debug("*********************插入问答题答案 begin *****************\n");
                    operTime = DateTime.Now;
                }
                for (int i = 0; i < this.choiceOptionAnswerArray.Count; i++)
                {
                    ((ChoiceOptionAnswer)this.choiceOptionAnswerArray[i]).FeedbackStatID = this.FeedbackStatID;
                    ((ChoiceOptionAnswer)this.choiceOptionAnswerArray[i]).SurveyFeedbackSubID = this.OID;
                    ((ChoiceOptionAnswer)this.choiceOptionAnswerArray[i]).AddSave();                    
                }
                if (log.IsDebugEnabled)
                {
                    endTime = DateTime.Now;
                    time = endTime - operTime;
                    log.Debug("插入问答题答案，题数" + this.choiceOptionAnswerArray.Count + " 耗时:" + time.Seconds + "秒" + time.Milliseconds + "毫秒\n");
                    log.Debug("***********************************************\n");
                }
            }
            // A separate if rather than else if; Status matches at most one branch, and any other
            // status writes nothing. On modify each option keeps the SurveyFeedbackSubID it
            // already has and only receives the current FeedbackStatID before ModifySave.
            if (this.Status == EnumBizOperType.Modify)
            {
                this.Persist.UpdateFeedbackSub(this);
                for (int i = 0; i < this.choiceOptionAnswerArray.Count; i++)
                {
                    ((ChoiceOptionAnswer)this.choiceOptionAnswerArray[i]).FeedbackStatID = this.FeedbackStatID;
                    ((ChoiceOptionAnswer)this.choiceOptionAnswerArray[i]).ModifySave();
                }
            }
        }
        //@@End-Complete

        //@@End //填写一些与该类相关的其他方法。
    }
}

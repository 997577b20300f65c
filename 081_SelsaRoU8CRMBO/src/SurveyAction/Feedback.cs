/*
 * Survey feedback header: it holds its answers and informant objects, computes the total score and
 * completion ratio, and saves or deletes every related row in one call. Callers add answers, let
 * each answer compute its questionScore, then call CalculateScore and CalculateFinishRatio.
 * Complete branches on Status: insert writes the header, informants, statistics row and then every
 * answer; modify updates those rows; delete removes dependent rows before the header. OID is
 * repeatedly cleared and restored so nested inserts start without a key while the header key is
 * kept.
 */
using System;
using SelsaRo.U8.CRM.DataAccess;
using SelsaRo.U8.CRM.Framework.Entity;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.BO.SurveyQuestionaryTemplet;
using SelsaRo.U8.CRM.ViewData.SurveyQuestionary;
using SelsaRo.U8.CRM.Persist;
using SelsaRo.U8.CRM.Persist.SurveyAction;

namespace SelsaRo.U8.CRM.BO.SurveyAction
{
    /// <summary>
    /// 文件名称: Feedback.cs 
    /// 描述: 调查反馈 
    /// </summary>
    
    public class Feedback : BOBase
    {
        /// <summary>
        /// Compared with EnumBizOperType values in Complete; the constructor starts it at Insert.
        /// </summary>
        public int Status;//1--操作员是新单 2--操作员打开单据 3- - 操作员删除单据

        /// <summary>
        /// Error group passed with each BizException thrown by Complete.
        /// </summary>
        private const string ERR_KEY = "SurveyActive";

        /// <summary>反馈信息录入对象</summary>
        /// 
        public FeedbackInformant _FeedbackInformant;
        /// <summary>活动实例反馈对象</summary>
        /// 
        public SurveyActionInformant _surveyActionInformant;
        //@@End

        //@@Begin Property arrayAnswer
        /// <summary>答案数组</summary>
        /// 
        public System.Collections.ArrayList _alAnswer;
        //@@End

        [Field("SurveyFeedbackID")]
        public string SurveyFeedbackID;	//调查反馈的标识,之前：根据OID

        [Field("SurveyActiveID")]
        public string surveyActionID;	//所属活动的编号，之前：SurveyActionOID

        [Field("bcInformantType")]
        public int feedbackInformantType;//反馈信息录入来源，调查对象：1--线索客户 2--机会客户 3--客户 4--联系人 5--个人 6--匿名	
        /// <summary>
        /// Informant type code; within this class it is read only by the delete branch, to choose
        /// which informant rows to remove.
        /// </summary>
        public string feedbackInformantTypeCode;

        /// <summary>
        /// Filled by CalculateFinishRatio; Complete refuses insert and modify when it is 0 or less.
        /// </summary>
        [Field("fAnswerRatio")]
        public double AnswerRatio;	//问题完成率，之前：AnswerRatio

        /// <summary>
        /// Filled by CalculateScore as the sum of every answer's questionScore.
        /// </summary>
        [Field("fScore")]
        public int feedbackScore;		//　得分

        [Field("cInputer")]
        public string creator;//反馈人

        [Field("dInputDate")]
        public DateTime createDate;//录入日期

        [Field("ufts")]
        public byte[] ufts;//时间戳

        /// <summary>
        /// Created lazily from context.calledContext on first read; the setter replaces it.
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
        


        //@@Begin Method

        public Feedback(SelsaRo.U8.Framework.LoginContext.CalledContext context)
        {
            // A new feedback therefore takes the insert path of Complete unless the caller changes
            // Status.
            this.Status = EnumBizOperType.Insert;
            this.context.calledContext = context;
            _alAnswer = new System.Collections.ArrayList();

        }

	
	
	/// <summary>
	/// 插入反馈答案
	/// </summary>
	/// <param name="answer">反馈答案</param>
        //@@Begin-addAnswer
        public void addAnswer(SelsaRo.U8.CRM.BO.SurveyAction.Answer answer)
        {
            // Recreates the public list if a caller set it to null, so adding never fails on a
            // null list.
            if (_alAnswer == null)
            {
                _alAnswer = new System.Collections.ArrayList();
            }
            _alAnswer.Add(answer);
        }
        //@@End-addAnswer

    /// <summary>
    /// 返回反馈答案集合
    /// </summary>
    /// <returns>反馈集合</returns>
        //@@Begin-getAnswer
        private System.Collections.ArrayList getAnswer()
        {
            // Every internal read goes through this guard, so the loops in this class see an empty
            // list rather than null.
            if (_alAnswer == null)
            {
                _alAnswer = new System.Collections.ArrayList();
            }
            return _alAnswer;
        }
        //@@End-getAnswer

	/// <summary>
	/// 计算反馈得分（　反馈得分　= 各问题得分总和）
	/// <remarks>反馈得分　= 各问题得分总和</remarks>
	/// </summary>

        //@@Begin-CalculateScore
        /// <summary>
        /// 计算分数
        /// </summary>
        public void CalculateScore()
        {
            // Reset before summing so repeated calls give the same total; answers with
            // questionScore 5 and 3 give 8. Each answer's own CalculateScore must run first.
            this.feedbackScore = 0;
            //(1)遍历反馈答案(选择答案和问答答案)集合
            for (int i = 0; i < getAnswer().Count; i++)
            {
                //(2)累计反馈的累计得分
                this.feedbackScore += ((SelsaRo.U8.CRM.BO.SurveyAction.Answer)getAnswer()[i]).questionScore;     
            }
        }
        //@@End-CalculateScore

	
	/// <summary>
	/// 计算完成率
	/// </summary>
        //@@Begin-CalculateFinishRatio
        public void CalculateFinishRatio()
        {
            //如果反馈中没有答案
            if (getAnswer() == null || getAnswer().Count <= 0)
            {
                // No answers gives a ratio of 0, which makes Complete reject the feedback.
                AnswerRatio = 0.0d;
            }
            else
            {
                // Adds the Answered value of each answer. Values 1, 0 and 1 give 2, so the ratio
                // is 2/3 before it is passed to Communal.Round with 2.
                int finisheCount = 0;
                //(1)遍历反馈的答案集合
                for (int i = 0; i < getAnswer().Count; i++)
                {
                    //(2)累计反馈中调查回答的问题的个数
                    finisheCount += ((SelsaRo.U8.CRM.BO.SurveyAction.Answer)getAnswer()[i]).Answered;                    
                }
                //(3)计算完成率，完成率 = 调查回答的问题的数量/(调查的总问题数量)
                AnswerRatio = (double)finisheCount / (double)getAnswer().Count;
                AnswerRatio = Communal.Round(AnswerRatio, 2);
            }
        }
        //@@End-CalculateFinishRatio


	/// <summary>
	/// 处理方法
	/// </summary>
        //@@Begin-Complete

        public void Complete()
        {
            // Used only for the debug timing messages.
            DateTime operTime = DateTime.Now;
            DateTime endTime;
            TimeSpan time;
            
            try
            {

                //如果单据状态为新单，则进行新增操作
                if (this.Status == EnumBizOperType.Insert)
                {
                    // Rejects a feedback without an answered question; if CalculateFinishRatio was
                    // never called the field is still 0 and the insert fails here.
                    if (this.AnswerRatio <= 0)
                    {
                        throw new BizException(ERR_KEY, "U8.CRM.BO.SurveyAcitve.feedback.00001");
                    }

                    //赋空，原因：由于新业务对象自动增值，所以要赋空
                    this.OID = null;
                    // On insert the input date and inputer come from the login information; the
                    // modify branch refreshes only the date.
                    this.createDate = Communal.ToDateTime(this.LoginInfo.operDate);
                    this.creator = this.LoginInfo.PersonCode;
                    //(2)新增 q_SurveyFeedback(调查反馈)
                    if (log.IsDebugEnabled)
                    {
                        log.Debug("*********************增加反馈主表信息 begin *****************\n");
                        operTime = DateTime.Now;
                    }

                    //操作q_SurveyFeedback表
                    this.Persist.InsertFeedbackHeader(this);

                    // This local carries the header key, read back from OID after
                    // InsertFeedbackHeader, through the informant and statistics steps.
                    string feedbackInformantID;
                    if (log.IsDebugEnabled)
                    {

                        endTime = DateTime.Now;
                        time = endTime - operTime;
                        log.Debug("增加反馈主表信息 耗时:" + time.Seconds + "秒" + time.Milliseconds + "毫秒\n");
                        log.Debug("***********************************************\n");
                    }
                    //(3)新增 q_SurveyObject(调查对象) q_SurveyAction(活动结构) (若活动类型为 问卷调查)

                    if (log.IsDebugEnabled)
                    {
                        log.Debug("*********************增加调查反馈对象信息和活动对象信息 begin *****************\n");
                        operTime = DateTime.Now;
                    }
                    //对反馈信息对象进行处理

                    feedbackInformantID = this.OID;
                    // OID is cleared so the informant saves start without a key; they receive the
                    // header key through feedbackID instead. _FeedbackInformant is dereferenced
                    // and must be set, while _surveyActionInformant may be null.
                    this.OID = null;
                    this._FeedbackInformant.feedbackID = feedbackInformantID;
                    this._FeedbackInformant.AddSave();

                    if (this._surveyActionInformant != null)
                    {
                        this._surveyActionInformant.AddSave();
                    }
                    // Restores the header key, which the following steps rely on.
                    this.OID = feedbackInformantID;
                    if (log.IsDebugEnabled)
                    {

                        endTime = DateTime.Now;
                        time = endTime - operTime;
                        log.Debug("增加调查反馈对象信息和活动对象信息 耗时:" + time.Seconds + "秒" + time.Milliseconds + "毫秒\n");
                        log.Debug("***********************************************\n");
                    }
                    //(4)新增q_SurveyFeedbackStat(反馈完成率统计表)
                    if (log.IsDebugEnabled)
                    {
                        log.Debug("*********************插入完成率 begin *****************\n");
                        operTime = DateTime.Now;
                    }
                    feedbackInformantID = this.OID;
                    // The same clear-and-restore wraps the statistics insert: SurveyFeedbackID
                    // carries the header key, and the object returned by InsertFeedbackStat holds
                    // the new statistics key in its OID.
                    this.OID = null;
                    //处理新的反馈完成率统计表
                    this.SurveyFeedbackID = feedbackInformantID;
                    string FeedbackStatID = ((Feedback)this.Persist.InsertFeedbackStat(this)).OID;
                    // With OID back on the header key, each answer then receives the statistics
                    // key and the header key before its own Complete, which writes its rows
                    // against them.
                    this.OID = feedbackInformantID;
                    if (log.IsDebugEnabled)
                    {

                        endTime = DateTime.Now;
                        time = endTime - operTime;
                        log.Debug("插入完成率 耗时:" + time.Seconds + "秒" + time.Milliseconds + "毫秒\n");
                        log.Debug("***********************************************\n");
                    }



                    //(5)遍历反馈答案(选择答案和问答答案)集合
                    //(6)更新反馈答案对象参数，即反馈答案对象（选择答案和问答答案）的关联反馈对象OID参数
                    for (int i = 0; i < getAnswer().Count; i++)
                    {
                        ((SelsaRo.U8.CRM.BO.SurveyAction.Answer)getAnswer()[i]).FeedbackStatID = FeedbackStatID;
                        ((SelsaRo.U8.CRM.BO.SurveyAction.Answer)getAnswer()[i]).feedbackID = this.OID;
                        //(7)完成反馈答案对象（选择答案和问答答案）
                        ((SelsaRo.U8.CRM.BO.SurveyAction.Answer)getAnswer()[i]).Complete();
                    }

                }


                //如果单据状态为单据修改
                else if (this.Status == EnumBizOperType.Modify)
                {
                    // Same answered-question check as the insert path.
                    if (this.AnswerRatio <= 0)
                    {
                        throw new BizException(ERR_KEY, "U8.CRM.BO.SurveyAcitve.feedback.00001");
                    }
                    this.createDate = Communal.ToDateTime(this.LoginInfo.operDate);
                    //(9)更新 q_SurveyFeedback(调查反馈)

                    this.Persist.UpdateFeedbackHeader(this);
                    //(10)更新 q_SurveyObject(调查对象)  q_SurveyAction(活动结构) (若活动类型为 问卷调查)

                    string feedbackInformantID = this.OID;
                    // Modify reuses the existing header key. The informant's ModifySave removes
                    // earlier informant rows for this feedback and inserts the current one, and
                    // the action informant's UpdateSave only inserts when no link exists yet.
                    this.OID = null;
                    this._FeedbackInformant.feedbackID = feedbackInformantID;
                    this._FeedbackInformant.ModifySave();

                    if (this._surveyActionInformant != null)
                    {
                        this._surveyActionInformant.UpdateSave();
                    }
                    this.OID = feedbackInformantID;
                    //(11)更新 q_SurveyFeedbackStat(反馈完成率统计表)
                    feedbackInformantID = this.OID;
                    // The statistics row is updated through SurveyFeedbackID while OID is cleared;
                    // OID is then restored and the existing statistics key is looked up so each
                    // answer can be linked to it. Answers keep whatever feedbackID they already
                    // hold.
                    this.OID = null;
                    this.SurveyFeedbackID = feedbackInformantID;
                    this.Persist.UpdateFeedbackStat(this);
                    this.OID = feedbackInformantID;
                    //查出完成率统计ID
                    string FeedbackStatID = this.Persist.QuerySurveyStatOID(this.OID);

                    //(12)遍历反馈答案(选择答案和问答答案)集合
                    for (int i = 0; i < getAnswer().Count; i++)
                    {
                        ((SelsaRo.U8.CRM.BO.SurveyAction.Answer)getAnswer()[i]).FeedbackStatID = FeedbackStatID;
                        //(13)完成反馈答案对象（选择答案和问答答案）
                        ((SelsaRo.U8.CRM.BO.SurveyAction.Answer)getAnswer()[i]).Complete();
                    }
                }
                //如果单据状态为单据删除
                //删除反馈相关数据
                else if (this.Status == EnumBizOperType.Del)
                {
                    // Deletion works from OID alone. Answer statistics, feedback statistics and
                    // informant rows go first, then essay and choice answers, then the answer
                    // records, and the header last. The informant delete also uses
                    // feedbackInformantTypeCode, so that field selects which informant rows are
                    // removed.
                    this.Persist.DeleteQuestionAnswerStatByFK(this.OID);

                    this.Persist.DeleteFeedbackStatByFK(this.OID);
                    this.Persist.DeleteFeedbackInformantByFK(this.OID,feedbackInformantTypeCode);

                    this.Persist.DeleteEssayQuestionAnswerByFK(this.OID);

                    this.Persist.DeleteChoiceOptionAnswerByFK(this.OID);

                    this.Persist.DeleteFeedbackSubByFK(this.OID);

                    this.Persist.DeleteFeedbackHeaderByOID(this.OID);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //@@End-Complete
        

	/// <summary>
	/// 增加统计和相关的一些信息
	/// </summary>
        //@@Begin-addStat
        public void addStat()
        {
            //遍历反馈的答案
            for (int i = 0; i < getAnswer().Count; i++)
            {
                //(1)返回反馈答案（选择答案和问答答案）对象
                SelsaRo.U8.CRM.BO.SurveyAction.Answer answer = (SelsaRo.U8.CRM.BO.SurveyAction.Answer)getAnswer()[i];
            }
        }
        //@@End-addStat

	//@@End //填写一些与该类相关的其他方法。
}
}

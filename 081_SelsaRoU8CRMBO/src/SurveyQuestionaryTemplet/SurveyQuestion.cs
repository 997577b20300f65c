/*
 * Declares the published (1) and unpublished (0) codes for a questionary, and the abstract base
 * for every survey question. The base maps the shared question columns and defines the option and
 * validity methods that each question type must supply. Its Complete inserts, updates or deletes
 * the question row, depending on Status; ChoiceQuestion calls it before saving its options.
 */
#region Using Directives

using System;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.CRM.Persist.SurveyQuestionary;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.CRM.Framework.Entity;

#endregion


//问卷调查题目类，包括题目以及选择项等等



namespace SelsaRo.U8.CRM.BO.SurveyQuestionaryTemplet
{
	/// <summary>
	/// 问卷调查发布状态
	/// </summary>
	[Serializable]
    public sealed class SurveyQuestionaryType
	{
        public const int SURVEY_STATUS_PUBLISH = 1;
        public const int SURVEY_STATUS_NOPUBLISH = 0;
	}

	/// <summary>
	/// 抽象的问卷调查题目对象,作为所有问卷调查题目的基类
	/// </summary>
    public abstract class SurveyQuestion : BOBase
	{

        #region 属性映射

        /// <summary>
		/// 问卷外码,用于唯一标识题目所属于的问卷
		/// </summary>
		[FieldAttribute("QuestionaryID")]
        public string QuestionaryID;		// 主ID
		
		/// <summary>
		/// 题目序号
		/// </summary>
		[FieldAttribute("iQuestionSeq")]
		public  int QuestionSeq;
		
		/// <summary>
		/// 题目内容
		/// </summary>
		[FieldAttribute("cQuestionContent")]
		public  string QuestionCont;	
		
		/// <summary>
		/// 题型
		/// </summary>
		[FieldAttribute("bcQuestionTypeID")]
		public int QuestionType;
		
		/// <summary>
		/// 回复题
		/// </summary>
		[FieldAttribute("bcReplyType")]
		public int ReplyType;
		
		/// <summary>
		/// 分数
		/// </summary>
		[FieldAttribute("fScore")]
		public int Score;
		
		/// <summary>
		/// 时间戳
		/// </summary>
		[FieldAttribute("ufts")]
        public byte[] ufts; 

        #endregion

        #region 成员变量
        /// <summary>
        /// 当前实体的状态
        /// 1-新增、2-修改、3-删除
        /// </summary>
        public int Status;

        #endregion
	
        #region Pesist对象
        private SurveyQuestionaryPersist _persist;
        #endregion

        /// <summary>
        /// Created on first use from this question's context; the setter lets a caller supply its
        /// own persistence object.
        /// </summary>
        public SurveyQuestionaryPersist Persist
        {
            get 
            {
                if (_persist == null)
                {
                    _persist = new SurveyQuestionaryPersist(this.context.calledContext);
                }
                return this._persist; 
            }
            set { this._persist = value; }
        }

		#region 抽象方法
		/// <summary>
		/// 创建一个包含题目选项的实例
		/// </summary>
		/// <param name="position"></param>
		/// <returns></returns>
		public abstract ChoiceOption MakeNewOption(int position);

		/// <summary>
		/// 向题目对象中添加一个选择项
		/// </summary>
		/// <param name="option"></param>
		public abstract void AddOption(ChoiceOption option);

        /// <summary>
        /// Each question type checks its own rules here and throws when the question is not usable.
        /// </summary>
        public abstract void CheckAvailability();

        #endregion

        /// <summary>
        /// 主对象的完结方法
        /// </summary>
        public virtual void Complete()
        {
            if (log.IsDebugEnabled)
            {
                log.Debug("enter:SurveyQuestion.Complete()");
            }
            // Only the question row is handled here; subclasses with options must save them after
            // calling this method.
            if (Status == (int)DataConstant.ActionStatus.ADD)
            {
                this.Persist.InsertSurveyQuestion(this);
            }
            else if (Status == (int)DataConstant.ActionStatus.MODIFY)
            {
                 this.Persist.UpdateSurveyQuestion(this);
            }
            else if (Status == (int)DataConstant.ActionStatus.DELETE)
            {
                 this.Persist.DeleteSurveyQuestionByOID(OID);  
            }
        }
    }
}

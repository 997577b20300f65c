/*
 * Holds one answer option of a survey question, mapped to its stored columns. Complete inserts,
 * updates or deletes the option through the questionary persistence object, depending on Status.
 * ChoiceQuestion.Complete sets QuestionID from the saved question before calling it.
 */
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.CRM.Persist.SurveyQuestionary;
using SelsaRo.U8.Framework.LoginContext;
using SelsaRo.U8.CRM.Framework.Entity;


namespace SelsaRo.U8.CRM.BO.SurveyQuestionaryTemplet
{
	/// <summary>
	/// 问卷调查题目的选择项
	/// </summary>
    public class ChoiceOption : BOBase    
	{

        #region 属性映射
        /// <summary>
		/// id号
		/// </summary>
		[FieldAttribute("QuestionID")]
        public string QuestionID;
		
		/// <summary>
		/// 序号
		/// </summary>
		[FieldAttribute("iOptionSeq")]
		public int iOptionSeq;
		
		/// <summary>
		/// 内容
		/// </summary>
		[FieldAttribute("cOptionContent")]
		public string Answer;
		
		/// <summary>
		/// 是否是备注选项
		/// </summary>
		[FieldAttribute("bIsDescribe")]
		public int IsMemo ; 
		
		/// <summary>
		/// 分数
		/// </summary>
		[FieldAttribute("fScore")]
		public int Score;
		
		/// <summary>
		/// 用于标识该选项是否被选择,不映射
		/// </summary>
		public bool Tag ;
		
		/// <summary>
		/// 时间戳
		/// </summary>
		[FieldAttribute("ufts")]
        public byte[] ufts ; 

        #endregion

        #region Persist对象
        private SurveyQuestionaryPersist _persist;
        /// <summary>
        /// Created on first use from this option's context; the setter lets a shared persistence
        /// object be supplied.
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
        #endregion

        /// <summary>
        /// Every new option starts in the add state, so Complete inserts it unless Status is
        /// changed.
        /// </summary>
        public int Status = (int)DataConstant.ActionStatus.ADD;

		public ChoiceOption(CalledContext context)
		{
			this.context.calledContext = context ; 
		}

        /// <summary>
        /// 问卷调查题目选择项对象的完结方法
        /// </summary>
        public void Complete()
        {
            if (Status == (int)DataConstant.ActionStatus.ADD)
            {
                Persist.InsertSurveyAnswerOption(this);
            }
            else if (Status == (int)DataConstant.ActionStatus.MODIFY)
            {
                Persist.UpdateSurveyAnswerOption(this);

            }
            else if (Status == (int)DataConstant.ActionStatus.DELETE)
            {
                // Delete needs only the OID; the other fields are ignored.
                Persist.DeleteSurveyAnswerOptionByOID(OID);
            }
        }

	}
}

/*
 * Provides the base for questions whose answers are chosen from a list of options. Options are
 * built with MakeNewOption and must then be added through AddOption. Complete saves the question
 * first and then saves each option under the question's OID. CheckAvailability requires at least
 * two options and non-blank question text. Subclasses must create the option list.
 */
#region Using Directives
using System;
using System.Collections;
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.Framework.LoginContext;
#endregion
namespace SelsaRo.U8.CRM.BO.SurveyQuestionaryTemplet
{
	/// <summary>
	/// Abstract ChoiceQuestion,Some question will extend it.
	/// </summary>
    public abstract class ChoiceQuestion : SurveyQuestion
	{
        private const string ERR_KEY = "SurveyActive";
        
        private int OptionCount = 0;

        /// <summary>
        /// 问题选项集合,可序列化
        /// </summary>
		protected ArrayList _alChoiceOption;

		/// <summary>
		/// 判断是否有附加选项,一般用于填空题
		/// </summary>
		public  bool  HasEssayOption = false;


		/// <summary>
		/// BULID一个新的选项对象
		/// </summary>
		/// <param name="position"></param>
		/// <returns></returns>
		public override ChoiceOption MakeNewOption(int position)
		{
			// The position is ignored, and the new option is not added to the list; the caller
			// must pass it to AddOption.
			return new ChoiceOption(this.context.calledContext);
		}

		/// <summary>
		/// 添加选项
		/// </summary>
		/// <param name="option"></param>
		public override void AddOption(ChoiceOption option) 
		{
            // An option already in the list is moved to the end rather than added twice.
            if (this._alChoiceOption.Contains(option))
                this._alChoiceOption.Remove(option);
			this._alChoiceOption.Add( option );
            OptionCount++;
		}
        
        /// <summary>
        /// 查出选项自身的位置
        /// </summary>
        /// <param name="option"></param>
        /// <returns></returns>
		public int FindOptionIndex(ChoiceOption option)
		{
			return this._alChoiceOption.IndexOf(option);
		}
        /// <summary>
        /// 返回当前对象的选项数组
        /// </summary>
        /// <returns></returns>
        public ChoiceOption[] GetOptionList()
        {
            ChoiceOption[] tmp = new ChoiceOption[_alChoiceOption.Count];
            _alChoiceOption.CopyTo(tmp);
            return tmp;
        }
        /// <summary>
        /// 问卷调查题目对象的完结方法,复杂对象需重载这些方法
        /// </summary>
        public override void Complete()
        {
            if (log.IsDebugEnabled)
            {
                log.Debug("enter:ChoiceQuestion.Complete()");
            }
            // The question is saved first, so the OID passed to the options is the one this
            // question has after its own Complete. Each option's own Status decides whether it is
            // inserted, updated or deleted.
            base.Complete();
            ChoiceOption[] options = GetOptionList();
            for (int i = 0; i < options.Length; i++)
            {
                options[i].QuestionID = OID;
                options[i].Complete();
            }
        }

        public override void CheckAvailability()
        {
            if (_alChoiceOption == null)
            {
                throw new BizException(ERR_KEY,"U8.CRM.SurveyActive.2000", new object[]{this.QuestionSeq});
            }
            // Fewer than two options fails; for example, one option throws error 2000 with this
            // question's sequence number.
            if (_alChoiceOption.Count < 2)
            {
                throw new BizException(ERR_KEY,"U8.CRM.SurveyActive.2000", new object[]{this.QuestionSeq});
            }
            if (this.QuestionCont.Trim() == "")
            {
                //问题的内容不能为空，请检查!
                throw new BizException(ERR_KEY, "U8.CRM.BO.SurveyAcitve.choicequestion.00038");
            }

        }
	}
}

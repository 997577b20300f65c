/*
 * Shared constants for the questionnaire module: numeric question-type codes, property keys and
 * region names for DataSource and QuestionData, the three paper states that steer DataTranslator,
 * integer flags and resource keys. It also has a helper that localizes a resource key for the
 * current user.
 */
using SelsaRo.U8.CRM.Common;
using SelsaRo.U8.CRM.PlatformAdapter;

namespace SelsaRo.U8.CRM.UIP.SurveyQuestionary
{
	/// <summary>
	/// const 的摘要说明。
	/// </summary>
	public class Const
	{
		public Const()
		{
		}

		#region 常量定义
		/*调查问卷模块的通信常量*/
		public const int SINGLE_MARK=0;
		//单选题
		public const int MULTI_MARK=1;
		//多选题
		public const int ESSAY_MARK=2;
		//问答题

		public static string PAPER_TITLE="PAPERTITLE";
		public static string PAPER_EXPLAIN="EXPLAIN";
		public static string PAPER_SURVEYOBJECT="SURVEYOBJECT";
		public static string PAPER_TABLEHEAD="TABLEHEAD";
		public static string PAPER_TABLETAIL="TABLETAIL";
		public static string PAPER_INVESTPERSON="INVESTPERSON";
		public static string PAPER_QUESTIONS="QUESTIONS";
		public static string CAPTION="CAPTION";
		public static string SELECTITEM="SELECTITEM";
		public static string ANSWER="ANSWER";

		public static string SINGLE_REGION="SINGLESELECT";
		public static string MULTI_REGION="MULTISELECT";
		public static string ESSAY_REGION="ESSAY";
		public static string PAPER_REGION="PAPERBODY";

		public static string PAPER_STATE_TEMP="TEMPLATEPREVIEW";
		public static string PAPER_STATE_PRINT="PRINTPREVIEW";
		public static string PAPER_STATE_RESULT="RESULTPREVIEW";

		/// <summary>
		/// Integer flags compared with option fields such as IsMemo and Tag.
		/// </summary>
		public static int TRUE=1;
		public static int FALSE=0;
		//common constants for template && printform && result

		public static string WHOLE_REGION="WHOLE";

		public static string TEMP_OPEN_ERROR="U8.CRM.UIP.SurveyActive.const.00008";
		public static string TEMP_BEOPENED_ERROR="U8.CRM.UIP.SurveyActive.const.00009";
		public static string WORD_OPEN="U8.CRM.UIP.SurveyActive.const.00010";
		public static string WORD_NO_INSTALL_ERROR="U8.CRM.UIP.SurveyActive.const.00011";
		public static string TEMP_SURVEYOBJECT_TIP="U8.CRM.UIP.SurveyActive.const.00012";
        #endregion

        #region 显示字符

        /// <summary>
        /// Looks up str as a resource key with no format arguments, in User.Instance().LanguageID.
        /// </summary>
        public static string MultiLanguageConvert(string str)
        {
            return SelsaRo.U8.CRM.Common.ResourceBroker.GetResource(str, new object[] { }, User.Instance().LanguageID);
        }

        #endregion
    }
}

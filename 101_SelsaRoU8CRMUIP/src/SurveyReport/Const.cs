/*
 * Holds the strings that tie the survey report to its Excel template: region names, the mark texts
 * found in cells, the column names of the data tables and the resource keys for shown text.
 * Several question types share the same column names (Index, Answer, Count, AnswerClass,
 * ClassCount). MultiConvert turns a resource key into text in the current user's language.
 */
using SelsaRo.U8.CRM.PlatformAdapter;

namespace SelsaRo.U8.CRM.UIP.SurveyReport
{
	/// <summary>
	/// 调查分析报表（Excel 模板）的常量：模板区域名、单元格标记、数据列名与显示文字的资源键。
	/// 单元格标记的写法：{DATA&列名}、{SUBDATA&列名} 为表体数据列（模板中写作 {BODY&列名}、
	/// {SUBBODY&列名}），其后可带 $LINK（链到明细）、$CHARTNAME/$CHARTVALUE（饼图的名称与数值）；
	/// {SUM&列名} 为列合计，{PERCENT&列名} 为列百分比，{$名称} 为 NAMEDEFINE 区域定义的固定文字。
	/// </summary>
	public class Const
	{
		#region 模板区域
		public static string WHOLE_REGION = "WHOLE";
		public static string PAPER_REGION = "PAPERBODY";
		public static string SINGLE_REGION = "SINGLESELECT";
		public static string MULTI_REGION = "MULTISELECT";
		public static string ESSAY_REGION = "ESSAY";
		public static string DETAIL_REGION = "DETAIL";
		#endregion

		#region 单元格标记
		/// <summary>
		/// BodyAttribute uses this as its Key, which marks an attribute as a repeated body row.
		/// </summary>
		public static string BODYATTR_KEY = "BODY";
		/// <summary>
		/// These open a brace but do not close it: they are prefixes of whole marks such as
		/// {BODY&amp;Answer}.
		/// </summary>
		public static string BODY_MARK1 = "{BODY";
		public static string BODY_MARK2 = "{SUBBODY";
		public static string DATA_MARK1 = "{DATA";
		public static string DATA_MARK2 = "{SUBDATA";
		public static string FIX_FIELD = "{$";
		public static string COLUMSUM = "{SUM&";
		public static string PERCENT = "{PERCENT&";
		/// <summary>
		/// HYPERLINK and CHART_NAME begin with $ because they follow a column name inside a data
		/// mark.
		/// </summary>
		public static string HYPERLINK = "$LINK";
		public static string CHART = "{CHART}";
		public static string CHART_NAME = "$CHARTNAME";
		public static string CHART_VALUE = "CHARTVALUE";
		public static string PAPER_QUESTIONS = "{QUESTIONS}";
		public static string CAPTION = "{CAPTION}";
		public static string DETAIL_TIP = "{DETAILTIP}";
		public static string ACTION_NAME = "{ACTIONNAME}";
		public static string PAPER_NAME = "{PAPERNAME}";
		public static string ACTION_START = "{ACTIONSTART}";
		public static string ACTION_END = "{ACTIONEND}";
		public static string ACTOR_COUNT = "{ACTORCOUNT}";
		#endregion

		#region 数据列
		public static string MAIN_ACTOR = "Actor";
		public static string MAIN_COUNT = "Count";
		public static string SINGLE_TABLE_INDEX = "Index";
		public static string SINGLE_TABLE_ANSWER = "Answer";
		public static string SINGLE_TABLE_COUNT = "Count";
		public static string MULTI_TABLE_INDEX = "Index";
		public static string MULTI_TABLE_ANSWER = "Answer";
		public static string MULTI_TABLE_COUNT = "Count";
		public static string MULTI_MAIN_ANSWERCLASS = "AnswerClass";
		public static string MULTI_MAIN_COUNT = "ClassCount";
		public static string ESSAY_MAIN_ANSWERCLASS = "AnswerClass";
		public static string ESSAY_MAIN_COUNT = "ClassCount";
		public static string ESSAY_TABLE_OBJ = "Object";
		public static string ESSAY_TABLE_OBJCODE = "ObjectCode";
		public static string ESSAY_TABLE_OBJNAME = "ObjectName";
		public static string ESSAY_TABLE_ANSWER = "Answer";
		public static string DETAIL_TABLE_CLASS = "Class";
		public static string DETAIL_TABLE_CODE = "Code";
		public static string DETAIL_TABLE_NAME = "Name";
		public static string DETAIL_TABLE_INPUTMAN = "InputMan";
		public static string DETAIL_TABLE_INPUTTIME = "InputTime";
		#endregion

		#region 显示文字的资源键
		/// <summary>
		/// These hold resource keys, not text; pass them to MultiConvert to get the shown words.
		/// </summary>
		public static string DETAILS = "U8.CRM.UIP.SurveyReport.const.00001";
		public static string SURVEYACTIVE = "U8.CRM.UIP.SurveyReport.const.00002";
		#endregion

		/// <summary>
		/// 资源键在当前用户语言下的文字。
		/// </summary>
		public static string MultiConvert(string str)
		{
			return SelsaRo.U8.CRM.Common.ResourceBroker.GetResource(str, new object[] { }, User.Instance().LanguageID);
		}
	}
}

/*
 * An empty business-object base for survey informants, with a default constructor.
 */
using SelsaRo.U8.Framework.BizBase;


namespace SelsaRo.U8.CRM.BO.SurveyAction
{
	/// <summary>
	/// 调查对象
	/// </summary>
	public class SurveyInformant : BOBase
	{
		public SurveyInformant()
		{
		}
	}
}

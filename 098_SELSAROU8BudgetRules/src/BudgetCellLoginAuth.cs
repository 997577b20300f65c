/*
 * Builds the rule for a budget cell login check. It reads the "organ" and "form" child elements of
 * the XML document element and puts them into RuleHashInfo under "Organ" and "Form" for
 * getModuleAuth.
 */
using System.Collections;
using SELSARO.U8.Budget.BO;
using SELSARO.U8.Budget.Access;
using SELSARO.U8.Budget.SystemFramework;
namespace SELSARO.U8.Budget.Rules
{
	public class BudgetCellLoginAuth : BudgetDataAuthRule
	{
		private string organCode;
		public BudgetCellLoginAuth(BudgetCellLoginAuthArgs args, string[] AuthRuleStrs)
		{
			organCode = args.XmlDom.DocumentElement.SelectSingleNode("organ").InnerText;
			FormCode = args.XmlDom.DocumentElement.SelectSingleNode("form").InnerText;
			SetAuthData();
		}

		private void SetAuthData()
		{
			RuleHashInfo = new SortedList();
			RuleHashInfo.Add("Form", FormCode);
			RuleHashInfo.Add("Organ", organCode);
		}
	}
}

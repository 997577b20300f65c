using SELSARO.U8.Budget.BO;

using SelsaRo.U8.Framework.LoginContext;

namespace SELSARO.U8.Budget.Rules
{
	/// <summary>
	/// 保存无分类的档案内容的规则类
	/// </summary>
	internal class SaveNonSortContentRuleHandler : SaveContentRuleHandler
	{
	}

}

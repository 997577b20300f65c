using SELSARO.U8.Budget.SystemFramework.DataExchange;
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.SystemFramework.Resources;
namespace SELSARO.U8.Budget.Rules
{
	/// <summary>
	/// 预算项目公式数据交换
	/// </summary>
	public class ItemformulaExchange:RulesBase,IDataExchange
	{
		#region IDataExchange 成员
		/// <summary>
		/// Formula exchange exposes the data-exchange members, but import does nothing and export
		/// returns null.
		/// </summary>
		public ItemformulaExchange(LoginData objLogin,TransactionWrapper objTrans)
			:base(objLogin,objTrans)
		{
			
		}

		/// <summary>
		/// 获取名称
		/// </summary>
		/// <returns></returns>
		public string GetName()
		{
			// The display name comes from the resource key, so it follows the resource language.
			return BudgetResMgr.GetResString("Itemformula.Title");
		}

		/// <summary>
		/// 获取标识
		/// </summary>
		/// <returns></returns>
		public string GetId()
		{
			return "";
		}

		/// <summary>
		/// 导入
		/// </summary>
		/// <param name="objDataExchange"></param>
		public void Import(SystemFramework.DataExchange.DataExchange objDataExchange)
		{		
		}

		/// <summary>
		/// 获取条件
		/// </summary>
		/// <returns></returns>
		public Condition GetCondition()
		{
			return new Condition();
		}

		/// <summary>
		/// 导出
		/// </summary>
		/// <param name="objDataExchange"></param>
		/// <returns></returns>
		public SystemFramework.DataExchange.DataExchange Export(SystemFramework.DataExchange.DataExchange objDataExchange)
		{
			return null ;
		}
		#endregion
	}
}

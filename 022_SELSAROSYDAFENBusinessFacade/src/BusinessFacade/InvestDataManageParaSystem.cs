/*
 * An empty class whose constructor does nothing and which keeps no state.
 */
using SELSARO.SYDAFEN.Common.Data;

namespace BusinessFacade
{
	/// <summary>
	/// InvestDataManageParaSystem 的摘要说明。
	/// </summary>
	public class InvestDataManageParaSystem
	{
		public InvestDataManageParaSystem()
		{
		}
	}
}

// Part of the budget data-access layer (see AccessBase.cs): the summary styles that go through
// approval (BG_SynStyle.bAudit, see SynAccess.cs).
using SELSARO.U8.Budget.SystemFramework;
using SELSARO.U8.Budget.BO;

namespace SELSARO.U8.Budget.Access
{
	public class SynStyleAccess : AccessBase
	{
		public SynStyleAccess(LoginData login, TransactionWrapper transaction)
			: base(login, transaction)
		{
		}

		public SynStyleCollection GetSynStylesForAudit()
		{
			return new SynAccess(LoginInfo, Transaction).Styles("select " + SynAccess.StyleColumns + " from BG_SynStyle where bAudit=1 order by cSynCode");
		}
	}
}

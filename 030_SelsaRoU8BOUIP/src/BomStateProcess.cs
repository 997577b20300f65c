/*
 * Runs the state changes of an existing BOM. Each public method passes a fixed process type
 * (approve, cancel approval, reuse, abandon) to one shared helper that calls BOMExecutor.
 */
using SelsaRo.U8.Framework.BizBase;
using SelsaRo.U8.BAS.BE;
using SelsaRo.U8.BO.BE;
using SelsaRo.U8.WELNOREN.BFDispatcher;

namespace SelsaRo.U8.BO.UIP
{
	class BomStateProcess
	{
		/// <summary>
		/// Sends the BOM id, the process type and the Ufts value of the first StandardBom row to
		/// BOMExecutor; the entity's data object has to be a StandardBomDs with at least one header
		/// row.
		/// </summary>
		static void __ChangeState(BomEntity aBom, SelsaRo.U8.WELNOREN.Common.EnumStateProcessType aProcessType, SelsaRo.U8.Framework.BizBase.IContextContainer aCaller)
		{
			SelsaRo.U8.WELNOREN.BFDispatcher.BOMExecutor.BFBomStateProcess_ChangeState(
				aBom.BomId,
				aProcessType,
				((aBom.InstanceBom.DataObject as SelsaRo.U8.WELNOREN.DOSchema.BO.StandardBomDs).StandardBom[0]).Ufts, aCaller);
		}

		public static void StateAuditing(BomEntity aBom, IContextContainer aCaller)
		{
			__ChangeState(aBom, SelsaRo.U8.WELNOREN.Common.EnumStateProcessType.eSPT_AssessApproveBom, aCaller);
		}

		public static void StateUnauditing(BomEntity aBom, IContextContainer aCaller)
		{
			__ChangeState(aBom, SelsaRo.U8.WELNOREN.Common.EnumStateProcessType.eSPT_CancelApproveBom, aCaller);
		}

		public static void StateUnabate(BomEntity aBom, IContextContainer aCaller)
		{
			__ChangeState(aBom, SelsaRo.U8.WELNOREN.Common.EnumStateProcessType.eSPT_ReuseBom, aCaller);
		}

		public static void StateDisuse(BomEntity aBom, IContextContainer aCaller)
		{
			__ChangeState(aBom, SelsaRo.U8.WELNOREN.Common.EnumStateProcessType.eSPT_AbandonBom, aCaller);
		}
	}
}

/*
 * Exposes the material requirement total query as a concrete page class whose whole behaviour
 * comes from Schedule_TotalPartQuery.
 */
using SelsaRo.U8.Framework.ContextSrv;
using SelsaRo.U8.WELNOREN.Common;
using SelsaRo.U8.WELNOREN.DOSchema.MPS;
using SelsaRo.U8.MPS.UIP.ScheduleQuery;
using SelsaRo.U8.Framework.Resource;


namespace SelsaRo.U8.MPS.UIP
{
	/// <summary>
	/// 物料需求总览查询类
	/// </summary>
	public class MP04003_Total : Schedule_TotalPartQuery
	{
		public MP04003_Total() : base() { }
	}
}

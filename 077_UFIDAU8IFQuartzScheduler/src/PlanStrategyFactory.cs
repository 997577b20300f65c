/*
 * Picks a plan strategy by the type attribute of a plan-strategy XML node. For daily, weekly or
 * monthly, it passes the matching child element and the task state context to one of three static
 * sub-factories shared by all calls.
 */
using System.Xml;

namespace UFIDA.U8.IF.QuartzScheduler
{
	/// <summary>
	/// Summary description for PlanStrategyFactory.
	/// </summary>
	public class PlanStrategyFactory
	{
		#region static field
		private static DailyStrategyFactory _dailyStrategyFactory = new DailyStrategyFactory();
		private static WeeklyStrategyFactory _weeklyStrategyFactory = new WeeklyStrategyFactory();
		private static MonthlyStrategyFactory _monthlyStrategyFactory = new MonthlyStrategyFactory();
		#endregion

		public static IPlanStrategy CreatePlanStrategy(XmlNode planStrategyNode, ITaskStateContext taskStateContext)
		{
			XmlNode strategyNode = null;

			// A missing type attribute throws NullReferenceException; matching is case-sensitive,
			// and any other value returns null.
			string type = planStrategyNode.Attributes["type"].Value;

			switch(type)
			{
				case "daily" :
					strategyNode = planStrategyNode.SelectSingleNode("daily-strategy");
					return _dailyStrategyFactory.CreatePlanStrategy(strategyNode, taskStateContext);

				case "weekly":
					strategyNode = planStrategyNode.SelectSingleNode("weekly-strategy");
					return _weeklyStrategyFactory.CreatePlanStrategy(strategyNode, taskStateContext);

				case "monthly" :
					strategyNode = planStrategyNode.SelectSingleNode("monthly-strategy");
					return _monthlyStrategyFactory.CreatePlanStrategy(strategyNode, taskStateContext);

				default :
					return null;
			}
		}
	}
}

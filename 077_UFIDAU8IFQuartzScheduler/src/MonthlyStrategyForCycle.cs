/*
 * Schedules a task on chosen days every N months. Init reads repeat-interval and an exe-rule from
 * the exe-cycle element and builds one month rule, marked as a cycle and given that month
 * interval. ComputedNextActionDateTime delegates entirely to that rule.
 */
using System;
using System.Xml;

namespace UFIDA.U8.IF.QuartzScheduler
{
	/// <summary>
	/// MonthlyStrategyForCycle 的摘要说明。
	/// </summary>
	public class MonthlyStrategyForCycle:BaseMonthlyStrategy
	{
		#region 私有字段定义
		/// <summary>
		/// Defaults to 1, but Init always overwrites it from the repeat-interval attribute.
		/// </summary>
		private int _repeatInterval=1;  //重复的时间间隔

		/// <summary>
		/// 执行规则的选择项 1: 按月选择执行日期, 2: 按星期选择执行日期
		/// </summary>
		private int _option=1;

		private IMonthExeRule _monthExeRule;
		#endregion

		#region 重载实现

		/// <summary>
		/// 服务调度器执行服务调度器的初始化工作
		/// </summary>
		/// <param name="planStrategyNode">计划执行方式</param>
		/// <param name="taskStateContext">任务执行上下文</param>
		public override void Init(XmlNode planStrategyNode, ITaskStateContext taskStateContext)
		{
			base.Init (planStrategyNode,taskStateContext);
			_InternalInit();
		}

		/// <summary>
		/// 计算下一次执行时间
		/// </summary>
		public override DateTime ComputedNextActionDateTime()
		{
			bool isMonthOvertime = false;
			// The month-overtime flag set by the rule is discarded here; the rule alone decides
			// the date.
			return this._monthExeRule.ComputedNextActionDateTime(ref isMonthOvertime);
		}
		#endregion


		private void _InternalInit()
		{
			XmlElement cycleEle =  _planStrategyNode.SelectSingleNode("exe-cycle") as XmlElement;
			this._repeatInterval = System.Int32.Parse(cycleEle.Attributes["repeat-interval"].Value);
			// Here exe-rule sits inside exe-cycle; option 1 selects monthly-days, and any other
			// value selects weekly-days.
			XmlNode exeRuleNode = cycleEle.SelectSingleNode("exe-rule"); 
			this._option = System.Int32.Parse(exeRuleNode.Attributes["option"].Value);
			
			if(this._option==1)
			{
				this._monthExeRule = new MonthlyDayExeRule(exeRuleNode.SelectSingleNode("monthly-days"),this._taskStateContext);
			}
			else
			{
				this._monthExeRule = new WeeklyDayExeRule(exeRuleNode.SelectSingleNode("weekly-days"),this._taskStateContext);
			}
			this._monthExeRule.IsCycle  = true;
			this._monthExeRule.MonthInterval = this._repeatInterval;
		}
	}
}

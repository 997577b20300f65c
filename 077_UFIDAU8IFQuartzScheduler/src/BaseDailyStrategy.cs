using System;
using System.Xml;

namespace UFIDA.U8.IF.QuartzScheduler
{
	/// <summary>
	/// 基于每日的计划执行方式
	/// </summary>
	public abstract class BaseDailyStrategy:IPlanStrategy
	{
		#region 保护字段定义

		/// <summary>
		/// 计划执行方式
		/// </summary>
		protected XmlNode _planStrategyNode;

		/// <summary>
		/// 任务执行上下文
		/// </summary>
		protected ITaskStateContext _taskStateContext;
		#endregion

		#region IPlanStrategy 成员
		/// <summary>
		/// 计划执行方式
		/// </summary>
		public string PlanStrategyName
		{
			get
			{
				return "daily";
			}
		}

		/// <summary>
		/// 服务调度器执行服务调度器的初始化工作
		/// </summary>
		/// <param name="planStrategyNode">计划执行方式</param>
		/// <param name="taskStateContext">任务执行上下文</param>
		public virtual void Init(XmlNode planStrategyNode, ITaskStateContext taskStateContext)
		{
			// Subclasses read these fields in their own init step, so base.Init must run first.
			_planStrategyNode = planStrategyNode;
			_taskStateContext = taskStateContext;
		}
		#endregion

		#region ITaskPerformPlanCalculator 成员

		/// <summary>
		/// 计算下一次执行时间
		/// </summary>
		public virtual DateTime ComputedNextActionDateTime()
		{
			// This is a fallback only; the daily subclasses replace it with their own rules.
			return DateTime.Now;
		}
		#endregion
	}
}

/*
 * Schedules a task every N days: Init reads the repeat interval from the strategy XML, and each
 * call to ComputedNextActionDateTime derives the next run from the state stored in the shared task
 * state context, or returns the current time when no next run is stored yet.
 */
using System;

using System.Xml;

namespace UFIDA.U8.IF.QuartzScheduler
{
	/// <summary>
	/// DailyStrategy 的摘要说明。
	/// </summary>
	public class DailyStrategyForCycle:BaseDailyStrategy
	{
		#region 私有字段定义
		private int _repeatInterval=0;  //重复的时间间隔
		#endregion

		#region 构造函数

		/// <summary>
		/// Constructor
		/// </summary>
		public DailyStrategyForCycle()
		{
		}
		#endregion

		#region 重载实现

		/// <summary>
		/// 服务调度器执行服务调度器的初始化工作
		/// </summary>
		/// <param name="planStrategyNode">计划执行方式</param>
		/// <param name="taskStateContext">任务执行上下文</param>
		public override void Init(XmlNode planStrategyNode, ITaskStateContext taskStateContext)
		{
			base.Init (planStrategyNode, taskStateContext);
			_InternalInit();
		}

		/// <summary>
		/// 计算下一次执行时间
		/// </summary>
		public override DateTime ComputedNextActionDateTime()
		{
			if (_taskStateContext.IsNullForNextActionDateTime)
			{
				return _taskStateContext.CurrentDateTime;
			}

			if (_repeatInterval <= 0)
			{
				return _taskStateContext.NextActionDateTime;
			}
	
			// Adds whole days and keeps the time of day: a stored 08:00 run with interval 2 gives
			// 08:00 two days later.
			return _taskStateContext.NextActionDateTime.AddDays(_repeatInterval);
		}

		#endregion

		#region 内部私有方法

		private void _InternalInit()
		{
			XmlElement cycleEle =  _planStrategyNode.SelectSingleNode("exe-cycle") as XmlElement;
			// A missing exe-cycle element throws NullReferenceException; non-integer text throws
			// FormatException.
			_repeatInterval = System.Int32.Parse(cycleEle.Attributes["repeat-interval"].Value);
		}

		#endregion
	}
}

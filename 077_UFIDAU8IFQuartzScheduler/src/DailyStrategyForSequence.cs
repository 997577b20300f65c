/*
 * Runs a task on a fixed list of dated day points, each carrying a daily frequency. Init parses
 * every day-point element into a list sorted by its occur-at date and links points that reference
 * another point's frequency. ComputedNextActionDateTime then scans that list in date order against
 * the context's current time and returns the first point still to come. Once the last date has
 * passed, it throws SequenceStrategyIsDoneException. Init must run before any computation.
 */
using System;

using System.Xml;
using System.Collections ;
using System.Collections.Generic;

namespace UFIDA.U8.IF.QuartzScheduler
{
	/// <summary>
	/// DailyStrategy 的摘要说明。
	/// </summary>
	public class DailyStrategyForSequence:BaseDailyStrategy
	{
		#region 字段定义
		/// <summary>
		/// Sorted ascending by the parsed occur-at value, so foreach visits the earliest point
		/// first; two points with the same occur-at make Add throw ArgumentException.
		/// </summary>
		private SortedList<DateTime,DayPoint> _dayPoints = new SortedList<DateTime,DayPoint>();  //主执行方式：执行时间点列表
		/// <summary>
		/// Key of the latest point; it stays DateTime.MinValue when there are no points, so the
		/// first check in ComputedNextActionDateTime then reports the sequence as done.
		/// </summary>
		private DateTime _maxDayPoint;

		/// <summary>
		/// Maps each point's Id to the point and is used only to resolve ref links; a repeated Id
		/// throws on Add.
		/// </summary>
		private Hashtable _Ids = new Hashtable();
		#endregion

		#region 构造函数

		/// <summary>
		/// Constructor
		/// </summary>
		public DailyStrategyForSequence()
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
			//当至序列的最大值小于当前时间时，抛出异常
			if(this._maxDayPoint.Date < this._taskStateContext.CurrentDateTime.Date)
			{
				throw new SequenceStrategyIsDoneException("SequenceStrategy is done!");
			}

            #region 果任务状态上下文对象为新建或没有设置 NextActionDateTime,
            
			if(this._taskStateContext.IsNullForNextActionDateTime)
			{
				//遍历各时点，与时点日期比较，获取下一个非当天时点或当天尚未轮到的时点.
				// 如果时点的日期为当前日期，并且时点的结束时间大于当前时间时，获取当天剩余执行时点 的下一个的时间点执
				DayPoint dp;
                // Example: points on days D and D+3, with the current time on day D after D's
                // frequency has ended; D is skipped, and D+3 yields GetNextTime at the start of
                // that day.
                foreach(DateTime dt in this._dayPoints.Keys)
                {
                    dp =  this._dayPoints[dt];
                    
                    //当前时点的日期大于当前日期时，以执行规则时点获取下一个时点
                    //当前时点的日期等于当前日期，并且当前执行的时点点 小于当前日期时获取下一个执行时间点
                    //以上条件满足则不需要进一步判断，因为先执行最近的，最近的没有就执行下一个
                    if(dt.Date > this._taskStateContext.CurrentDateTime.Date)
                    {
                        return dp.DailyFrequency.GetNextTime(dt.Date);
                    }

                    if(dt.Date == this._taskStateContext.CurrentDateTime.Date && !dp.DailyFrequency.IsOvertime(this._taskStateContext.CurrentDateTime))
                    {
                        return dp.DailyFrequency.GetNextTime(this._taskStateContext.CurrentDateTime);
                    }
                }

                //如果没有能够进行的执行方式，则抛出“执行方式已结束”的异常
                throw new SequenceStrategyIsDoneException("SequenceStrategy is done!");
            }
            #endregion

            #region 任务状态上下文对象已设置 NextActionDateTime
            //当前时间的日期等于最大时点的日期时，获取此时点的下一个执行点
            if(this._taskStateContext.CurrentDateTime.Date == this._maxDayPoint.Date)
            {
                // On the last day only the last point can still run; once its frequency is over,
                // the sequence ends.
                DayPoint dp = this._dayPoints[this._maxDayPoint.Date];
                if (!dp.DailyFrequency.IsOvertime(this._taskStateContext.CurrentDateTime))
                    return dp.DailyFrequency.GetNextTime(this._taskStateContext.CurrentDateTime);
                else
                    throw new SequenceStrategyIsDoneException("SequenceStrategy is done!");
            }
            
            //当前时间日期小于时点的最大日期时,获取大于当前时间日期的下一个时点.
            if(this._taskStateContext.CurrentDateTime.Date < this._maxDayPoint.Date)
            {
                DayPoint dp;
                // This is the same earliest-first scan as in the first-run branch; because the
                // last point lies after today, the loop returns at the latest when it reaches that
                // point.
                foreach(DateTime dt in this._dayPoints.Keys)
                {
                    dp =  this._dayPoints[dt];
                    
                    //当前时点的日期大于当前日期时，以执行规则时点获取下一个时点
                    //当前时点的日期等于当前日期，并且当前执行的时点点 小于当前日期时获取下一个执行时间点
                    //以上条件满足则不需要进一步判断，因为先执行最近的，最近的没有就执行下一个
                    if (dt.Date > this._taskStateContext.CurrentDateTime.Date)
                    {
                        return dp.DailyFrequency.GetNextTime(dt.Date);
                    }

                    if (dt.Date == this._taskStateContext.CurrentDateTime.Date && !dp.DailyFrequency.IsOvertime(this._taskStateContext.CurrentDateTime))
                    {
                        return dp.DailyFrequency.GetNextTime(this._taskStateContext.CurrentDateTime);
                    }
                }
            }
            #endregion

            throw new Exception("unknown error!");
		}
		#endregion
		
		#region 内部私有方法
		
		private void _InternalInit()
		{
			// Both collections are cleared so that calling Init again rebuilds the points instead
			// of adding duplicates.
			this._Ids.Clear();
			this._dayPoints.Clear();

			XmlNode exeSequeneceNode = _planStrategyNode.SelectSingleNode("exe-sequence"); 
			XmlNodeList dayPointNodes = exeSequeneceNode.SelectNodes("day-point");
			if(dayPointNodes!=null)
			{
                DayPoint dp;
				foreach(XmlNode node in dayPointNodes)
				{
					dp = new DayPoint(node as XmlElement);
					this._dayPoints.Add(DateTime.Parse(dp.OccurAt),dp);
					this._Ids.Add(dp.Id,dp);
				}
				
				//==========================================
				//节点引用的设置
				//==========================================
				DayPoint dp2;
				if(this._dayPoints.Count > 0)
				{
					//最大执行日期
                    this._maxDayPoint = this._dayPoints.Keys[this._dayPoints.Count-1];
				
					//引用处理
					foreach(DateTime dt in this._dayPoints.Keys)
					{
						dp2 =  this._dayPoints[dt];
						// A point with a ref shares the referenced point's DailyFrequency object.
						// The loop runs in date order, so if the target itself has a ref that has
						// not been resolved yet, null is copied.
						if(dp2.RefId >= 0 && this._Ids.ContainsKey(dp2.RefId))
						{
							dp2.DailyFrequency = (this._Ids[dp2.RefId] as DayPoint).DailyFrequency;
						}
					}
				}
			}
		}
		#endregion

	}
}

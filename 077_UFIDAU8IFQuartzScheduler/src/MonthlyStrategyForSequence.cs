/*
 * Runs a task in a set of listed months, each month point carrying its own day rule. Init keys the
 * points by month number in ascending order and shares rules for points that reference another
 * point. ComputedNextActionDateTime compares the current month with the first and last listed
 * months and asks the matching point's rule for a time in this month. Otherwise it rolls forward
 * to the next listed month this year, or to the first listed month next year.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Collections ;

namespace UFIDA.U8.IF.QuartzScheduler
{
	/// <summary>
	/// MonthlyStrategyForSequence 的摘要说明。
	/// </summary>
	public class MonthlyStrategyForSequence:BaseMonthlyStrategy
	{
		#region 私有字段定义
        /// <summary>
        /// Keyed by OccurAt, a month number, so two points for the same month make Add throw
        /// ArgumentException.
        /// </summary>
        private SortedList<int, MonthPoint> _monthPoints = new SortedList<int, MonthPoint>();  //主执行方式：执行时间点列表
		/// <summary>
		/// Largest month key, or -1 when there are no points; EndMonth returns it.
		/// </summary>
		private int _maxMonthPoint = -1;

		private Hashtable _Ids = new Hashtable();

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
			#region 是否是首次初始化
			//如果是首次初始化,
			if(_taskStateContext.IsNullForNextActionDateTime)
			{
				// Before the first month, the run lands in the first month of this year. For
				// example, points 3 and 9 in February give March of this year.
				if(_taskStateContext.CurrentDateTime.Month < StartMonth)
				{
					return this._monthPoints[StartMonth].GetStartDateTime(this._taskStateContext.CurrentDateTime.Year,StartMonth);
				}

				// Example: with points 3 and 9 and a current month of 10, the result is the start
				// of month 3 in the next year.
				if(_taskStateContext.CurrentDateTime.Month > EndMonth)
				{
					return this._monthPoints[StartMonth].GetStartDateTime(this._taskStateContext.CurrentDateTime.Year+1,StartMonth);
				}
                
                //等于最后一个点
				if(_taskStateContext.CurrentDateTime.Month == EndMonth)
				{
					// In the last listed month the last point decides; when its rule reports the
					// month as passed, the run moves to the first listed month of next year.
					bool isMonthOvertime=false;
					DateTime dt = this._monthPoints[EndMonth].ComputedNextActionDateTime(ref isMonthOvertime);
					if(isMonthOvertime)
					{
						return this._monthPoints[StartMonth].GetStartDateTime(this._taskStateContext.CurrentDateTime.Year+1,StartMonth);
					}

					return dt;
				}
				
				#region 小于最后一个点
				//-----------------------检查是否能找到当前月的节点
				bool isOK = false;
				// isOK comes back true when the point's rule reports this month as passed, so
				// false means the rule found a time still within this month.
				MonthPoint curMP = this.GetMatchMonth(this._taskStateContext.CurrentDateTime.Month);
				if(curMP != null)
				{
					DateTime dt = curMP.ComputedNextActionDateTime(ref isOK);
					if(!isOK)
					{
						return dt;
					}
				}
				
				//----------------------检查下一个月份点
				MonthPoint nextMP = this.GetNextMonth(this._taskStateContext.CurrentDateTime.Month);
				// Example: with points 3, 6 and 9 and a current month of 4, month 4 has no point,
				// so GetNextMonth(4) returns 6 and the start of month 6 this year is used.
				if(nextMP!=null)
				{
					return nextMP.GetStartDateTime(this._taskStateContext.CurrentDateTime.Year,nextMP.OccurAt);
				}

				//******************************
				//发生在逻辑判断错误
				//******************************
				throw new Exception("the next month not found!"); 
				#endregion
			}
			#endregion

			#region 任务状态上下文对象已设置 NextActionDateTime
			// With a stored next run, the rollover year comes from NextActionDateTime. No separate
			// before-first-month check is needed, because the scan below then returns StartMonth
			// as the next month.
			if(this._taskStateContext.CurrentDateTime.Month > EndMonth)
			{
				return this._monthPoints[StartMonth].GetStartDateTime(this._taskStateContext.NextActionDateTime.Year+1,StartMonth);
			}

			//等于最后一个点
			if(this._taskStateContext.CurrentDateTime.Month == EndMonth)
			{
				bool isMonthOvertime=false;
				DateTime dt = this._monthPoints[EndMonth].ComputedNextActionDateTime(ref isMonthOvertime);
				if(isMonthOvertime)
				{
					return this._monthPoints[StartMonth].GetStartDateTime(this._taskStateContext.NextActionDateTime.Year+1,StartMonth);
				}

				return dt;
			}

			#region 小于最后一个点
			//-----------------------检查是否能找到当前月的节点
			bool isOK2 = false;
			MonthPoint mp;
			mp = this.GetMatchMonth(this._taskStateContext.CurrentDateTime.Month);
			if(mp != null)
			{
				DateTime dt = mp.ComputedNextActionDateTime(ref isOK2);
				if(!isOK2)
				{
					return dt;
				}
			}
				
			//----------------------检查下一个月份点
			MonthPoint nextMP2 = this.GetNextMonth(this._taskStateContext.CurrentDateTime.Month);
			if(nextMP2 != null)
			{
				return nextMP2.GetStartDateTime(this._taskStateContext.CurrentDateTime.Year,nextMP2.OccurAt);
			}

			//******************************
			//发生在逻辑判断错误 
			//******************************
			throw new Exception("the next month not found!");
			#endregion 
			#endregion
		}
		#endregion


		private void _InternalInit()
		{
			this._Ids.Clear();
			// Clearing both collections lets Init be called again without duplicate-key errors.
			this._monthPoints.Clear();
			
			XmlNode exeSequeneceNode = _planStrategyNode.SelectSingleNode("exe-sequence"); 
			XmlNodeList monthPointNodes = exeSequeneceNode.SelectNodes("month-point");
			if(monthPointNodes!=null)
			{
				MonthPoint mp;
				foreach(XmlNode node in monthPointNodes)
				{
					mp = new MonthPoint(node as XmlElement,this._taskStateContext);
					this._monthPoints.Add(mp.OccurAt,mp);
					this._Ids.Add(mp.Id,mp);
				}

				//==========================================
				//节点引用的设置
				//==========================================
				MonthPoint mp2;
				if(this._monthPoints.Count > 0)
				{
					//最大执行日期
					this._maxMonthPoint = this._monthPoints.Keys[this._monthPoints.Count-1];

					//引用处理
					foreach(int month in this._monthPoints.Keys)
					{
						mp2 =  this._monthPoints[month];
						// A point with a ref shares the referenced point's MonthExeRule object.
						// The loop runs in month order, so a target that itself has an unresolved
						// ref passes on null.
						if(mp2.RefId >= 0 && this._Ids.ContainsKey(mp2.RefId))
						{
							mp2.MonthExeRule = (this._Ids[mp2.RefId] as MonthPoint).MonthExeRule;
						}
					}
				}
			}
		}

		#region internal private method
		
		/// <summary>
		/// 第一个月点
		/// </summary>
		/// <returns></returns>
		private int StartMonth
		{
			get
			{
				// With no points, StartMonth and EndMonth are both -1, and indexing _monthPoints
				// with them throws KeyNotFoundException.
				if(this._monthPoints.Count > 0)
				{
					return this._monthPoints.Keys[0];
				}

				return -1;
			}
		}
		
		/// <summary>
		/// 结束月点
		/// </summary>
		/// <returns></returns>
		private int EndMonth
		{
			get
			{
				return this._maxMonthPoint;
			}
		}

		/// <summary>
		/// 获取刚好匹配此月份值的月份点对象
		/// </summary>
		private MonthPoint GetMatchMonth(int curMonth)
		{
			if(this._monthPoints.ContainsKey(curMonth))
			{
				return this._monthPoints[curMonth];
			}

			return null;
		}


		private MonthPoint GetNextMonth(int curMonth)
		{
			// The keys are ascending, so the first key above curMonth is the nearest later month;
			// null means no listed month remains this year.
			foreach(int month in this._monthPoints.Keys)
			{
				if(month > curMonth)
				{
					return this._monthPoints[month] ;
				}
			}

			return null;
		}
		
		#endregion
	}
}

/*
 * Represents one month-point element of a monthly sequence. It parses id, occur-at (the month key)
 * and an optional ref, and, when there is no ref, builds a month execution rule from the exe-rule
 * child. Both business methods forward to that rule. For a point with a ref, the rule must first
 * be copied from the referenced point, as MonthlyStrategyForSequence does.
 */
using System;
using System.Xml;

namespace UFIDA.U8.IF.QuartzScheduler
{
	/// <summary>
	/// MonthPoint 的摘要说明。
	/// </summary>
	public class MonthPoint
	{
		#region 公开字段定义
		/// <summary>
		/// 节点ID
		/// </summary>
		public int Id;
		
		/// <summary>
		/// 执行时点
		/// </summary>
		public int OccurAt;
		
		/// <summary>
		/// 引用的ID
		/// </summary>
		public int RefId = -1;

		/// <summary>
		/// 执行规则的选择项 1: 按月选择执行日期, 2: 按星期选择执行日期
		/// </summary>
		private int _option = 1;

		/// <summary>
		/// Null after construction when a ref is present; otherwise it is set by _InternalInit.
		/// </summary>
		public IMonthExeRule MonthExeRule;

		/// <summary>
		/// Kept only to be passed on to the rule constructor.
		/// </summary>
		private ITaskStateContext _taskStateContext;

		#endregion

		#region 构造函数定义

		/// <summary>
		/// 构造函数
		/// </summary>
		public MonthPoint(XmlElement monthPointEle,ITaskStateContext taskStateContext)
		{
			this._taskStateContext = taskStateContext;
			this.Id = System.Int32.Parse(monthPointEle.Attributes["id"].Value);
			this.OccurAt = System.Int32.Parse(monthPointEle.Attributes["occur-at"].Value);
			
			XmlAttribute refAttribute = monthPointEle.Attributes["ref"];
			if(refAttribute!=null)
			{
				this.RefId = System.Int32.Parse(refAttribute.Value);
			}
			//************************
			//没有引用，初始化
			//************************
			if(this.RefId<0)
			{
				_InternalInit(monthPointEle);
			}
		}

		private void _InternalInit(XmlElement monthPointEle)
		{
			//----------------------
			//exe -rule
			//----------------------
			XmlNode exeRuleNode = monthPointEle.SelectSingleNode("exe-rule"); 
			// Option 1 builds a MonthlyDayExeRule from monthly-days; any other value, not just 2,
			// builds a WeeklyDayExeRule from weekly-days. A missing exe-rule element or option
			// attribute throws NullReferenceException.
			this._option = System.Int32.Parse(exeRuleNode.Attributes["option"].Value);

			//----------------------
			//monthly-days
			//----------------------
			
			if(this._option==1)
			{
                this.MonthExeRule = new MonthlyDayExeRule(exeRuleNode.SelectSingleNode("monthly-days"),this._taskStateContext);
			}
			else
			{
                this.MonthExeRule = new WeeklyDayExeRule(exeRuleNode.SelectSingleNode("weekly-days"),this._taskStateContext);
			}
			// Sequence points set IsCycle to false, whereas MonthlyStrategyForCycle sets it to
			// true on its single rule.
			this.MonthExeRule.IsCycle = false;
		}
		#endregion

		#region 业务方法
		
		/// <summary>
		/// 获取开始时间点
		/// </summary>
		/// <param name="theYear">年</param>
		/// <param name="theMonth">月</param>
		/// <returns></returns>
		public DateTime GetStartDateTime(int theYear,int theMonth)
		{
			return this.MonthExeRule.GetStartDateTime(theYear,theMonth);
		}
		#endregion

		#region 辅助函数、私有方法
		
		
		/// <summary>
		/// 获取下一个执行时间
		/// </summary>
		/// <param name="isMonthOvertime">此月是否已经过了</param>
		/// <returns></returns>
        public DateTime ComputedNextActionDateTime(ref bool isMonthOvertime)
        {
            // The rule sets isMonthOvertime, and the sequence strategy reads it to decide whether
            // to move on to a later month.
            return this.MonthExeRule.ComputedNextActionDateTime(ref isMonthOvertime);
        }
		#endregion
	}
}

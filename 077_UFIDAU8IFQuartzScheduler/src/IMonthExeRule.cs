namespace UFIDA.U8.IF.QuartzScheduler
{
    using System;

    /// <summary>
    /// 月规则 
    /// </summary>
    public interface IMonthExeRule
    {
        /// <summary>
        /// 获取 或 设置 设置月循环，循环执行？默认为YES
        /// </summary>
        bool IsCycle
        {get;set;}

        /// <summary>
        /// 设置 执行周期，月间隔
        /// </summary>
        int MonthInterval
        {set;}

        /// <summary>
        /// 获取 根据年月,得到月调度调度的开始时间
        /// </summary>
        /// <param name="theYear">年</param>
        /// <param name="theMonth">月</param>
        /// <returns>开始时间</returns>
        DateTime GetStartDateTime(int theYear, int theMonth);

        /// <summary>
        /// 获取 根据月调度规则,计算下次执行时间
        /// </summary>
        /// <param name="isMonthOvertime">月循环结束为true，否则返回false</param>
        /// <returns>返回工作时间信息</returns>
        DateTime ComputedNextActionDateTime(ref bool isMonthOvertime);
    }
}

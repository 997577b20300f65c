/*
 * Computes the next run of a monthly task that fires on a set of days of the month, each day with
 * its own daily time window. The constructor reads monthly-day entries into a list sorted by day
 * and a table keyed by id, then copies DailyFrequency from referenced entries.
 * ComputedNextActionDateTime picks today's remaining slot, a later configured day, or the start
 * day of a later month. It clamps each day to the month length through
 * DateTimeExtensionHelper.GetRealDay. It sets isMonthOvertime when a task with IsCycle false has
 * no day left in the month.
 */
using System;
using System.Xml;
using System.Collections;
using System.Collections.Generic;

namespace UFIDA.U8.IF.QuartzScheduler
{
    /// <summary>
    ///MonthlyDay执行规则
    /// </summary>
    public class MonthlyDayExeRule : IMonthExeRule
    {
        ITaskStateContext _taskStateContext;
        bool _isCycle;
        int _repeatInterval;
        int _option = 1;
        /// <summary>
        /// 月天列表（DayOfMonth中的OccurAt为key）
        /// </summary>
        SortedList<int, DayOfMonth> DayOfMonths = new SortedList<int, DayOfMonth>();
        /// <summary>
        /// 月天列表（DayOfMonth中的ID为key）
        /// </summary>
        Hashtable Ids = new Hashtable();
        /// <summary>
        /// Holds the largest configured day, or 0 when a day-0 entry exists, because day 0 stands
        /// for the month's last day. It stays 1 only while there are no entries. EndDay returns
        /// this value.
        /// </summary>
        int MaxDayOfMonth = 1;

        /// <summary>
        /// Entries are keyed twice: by occur-at day for ordered lookups and by id for resolving
        /// refs.
        /// </summary>
        public MonthlyDayExeRule(XmlNode monthlyDaysNode, ITaskStateContext taskStateContext)
        {
            _taskStateContext = taskStateContext;
            XmlNodeList monthlyDayNodeList = monthlyDaysNode.SelectNodes("monthly-day");
            if (monthlyDayNodeList != null)
            {
                DayOfMonth theDayOfMonth;
                foreach (XmlNode monthlyDayNode in monthlyDayNodeList)
                {
                    theDayOfMonth = new DayOfMonth((XmlElement)monthlyDayNode);
                    // SortedList.Add and Hashtable.Add throw ArgumentException on a repeated day
                    // or id, so each day and each id may appear only once.
                    this.DayOfMonths.Add(theDayOfMonth.OccurAt, theDayOfMonth);
                    this.Ids.Add(theDayOfMonth.Id, theDayOfMonth);
                }
                if (DayOfMonths.Count > 0)
                {
                    // Key 0 sorts first, so it can only appear at index 0.
                    if (DayOfMonths.Keys[0] == 0)
                    {
                        MaxDayOfMonth = 0;
                    }
                    else
                    {
                        MaxDayOfMonth = DayOfMonths.Keys[DayOfMonths.Count - 1];
                    }
                    DayOfMonth dayOfMonth;
                    // References are resolved only after every entry is loaded, so an entry may
                    // point at one listed later. A ref to an unknown id leaves DailyFrequency as
                    // constructed.
                    foreach (int occurAt in DayOfMonths.Keys)
                    {
                        dayOfMonth = DayOfMonths[occurAt];
                        if (dayOfMonth.RefId >= 0
                            && Ids.ContainsKey(dayOfMonth.RefId))
                        {
                            dayOfMonth.DailyFrequency = ((DayOfMonth)Ids[dayOfMonth.RefId]).DailyFrequency;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 任务开始的月天，
        /// </summary>
        private int StartDay
        {
            // Key 0 is skipped when other days exist, because it means the last day. So {0, 5, 20}
            // starts on day 5 and a lone {0} starts on day 0. No entries give -1, which makes the
            // DayOfMonths[StartDay] lookups throw KeyNotFoundException.
            get
            {
                if (DayOfMonths.Count > 0)
                {
                    if (DayOfMonths.Count > 1 && DayOfMonths.Keys[0] == 0)
                    {
                        return DayOfMonths.Keys[1];
                    }
                    return DayOfMonths.Keys[0];
                }
                return -1;
            }
        }

        /// <summary>
        /// 任务结束的月天，如果任务计划不包括结束月天，则为当前月的天数
        /// </summary>
        private int EndDay
        {
            get
            {
                return MaxDayOfMonth;
            }
        }

        /// <summary>
        /// Matches the exact calendar day, so a day-0 entry never matches here.
        /// </summary>
        private DayOfMonth GetMatchDay(int curDay)
        {
            if (DayOfMonths.ContainsKey(curDay))
            {
                return DayOfMonths[curDay];
            }
            return null;
        }

        /// <summary>
        /// Keys are in ascending order, so the first key above curDay is the nearest later
        /// configured day.
        /// </summary>
        private DayOfMonth GetNextDay(int curDay)
        {
            foreach (int day in this.DayOfMonths.Keys)
            {
                if (day > curDay)
                {
                    return this.DayOfMonths[day];
                }
            }
            return null;
        }

        public bool IsCycle
        {
            get { return _isCycle; }
            set { _isCycle = value; }
        }
        /// <summary>
        /// Write-only. It sets the month step used when a cycling task moves past its end day.
        /// </summary>
        public int MonthInterval
        {
            set { _repeatInterval = value; }
        }

        public DateTime GetStartDateTime(int theYear, int theMonth)
        {
            // StartDay is clamped to the month length, and day 0 gives the last day.
            DateTime tempDateTime = new DateTime(theYear, theMonth, DateTimeExtensionHelper.GetRealDay(StartDay, DateTime.DaysInMonth(theYear, theMonth)));
            // The time of day comes from the start entry's DailyFrequency.StartAt.
            return tempDateTime.Date.Add(DayOfMonths[StartDay].DailyFrequency.StartAt);
        }

        /// <summary>
        /// 计算下一次执行时间
        /// </summary>
        /// <param name="isMonthOvertime">出否已经超出本月</param>
        /// <returns></returns>
        public DateTime ComputedNextActionDateTime(ref bool isMonthOvertime)
        {
            // The flag is cleared on every call. The checks run in order: past the end day,
            // today's remaining slot, a later configured day, then the end day. The first check
            // that applies gives the result.
            isMonthOvertime = false;
            if (_taskStateContext.IsNullForNextActionDateTime)
            {
                int curMaxDayOfMonth = DateTime.DaysInMonth(_taskStateContext.CurrentDateTime.Year, _taskStateContext.CurrentDateTime.Month);
                int realStartDay = DateTimeExtensionHelper.GetRealDay(this.StartDay, curMaxDayOfMonth);
                DayOfMonth startDayOfMonth = DayOfMonths[this.StartDay];
                // Only a first computation jumps to the start day. With StartDay 10 and today the
                // 5th, the result is the 10th at the start entry's StartAt.
                if (_taskStateContext.CurrentDateTime.Day < realStartDay)
                {//当任务是每月执行时，则下次执行时间计算规则为：开始执行天数
                    DateTime tempDate = new DateTime(_taskStateContext.CurrentDateTime.Year, _taskStateContext.CurrentDateTime.Month, realStartDay);
                    return tempDate.Date.Add(startDayOfMonth.DailyFrequency.StartAt);
                }

                int realEndDay = DateTimeExtensionHelper.GetRealDay(this.EndDay, curMaxDayOfMonth);
                DayOfMonth endDayOfMonth = DayOfMonths[this.EndDay];
                bool isMonthDayOvertime = false;
                // With EndDay 15, the 20th is past the end. An end day of 0 resolves to the
                // month's last day, so in that case only the equality case below can occur.
                if (_taskStateContext.CurrentDateTime.Day > realEndDay)
                {
                    isMonthDayOvertime = true;
                }
                else if (_taskStateContext.CurrentDateTime.Day == realEndDay)
                {
                    if (endDayOfMonth.DailyFrequency.IsOvertime(_taskStateContext.CurrentDateTime))
                    {
                        isMonthDayOvertime = true;
                    }
                    else
                    {
                        return endDayOfMonth.DailyFrequency.GetNextTime(_taskStateContext.CurrentDateTime);
                    }
                }

                if (isMonthDayOvertime)
                {
                    if (_isCycle)
                    {
                        // The next cycle month is counted from today, and only its year and month
                        // are used. StartDay is clamped in that month, so StartDay 31 landing in a
                        // 30-day month gives the 30th.
                        DateTime preTempDate = _taskStateContext.CurrentDateTime.Date.AddMonths(_repeatInterval);
                        int tempDaysInMonth = DateTime.DaysInMonth(preTempDate.Year, preTempDate.Month);
                        int realTempDays = DateTimeExtensionHelper.GetRealDay(this.StartDay, tempDaysInMonth);
                        DateTime tempDate = new DateTime(preTempDate.Year, preTempDate.Month, realTempDays);
                        return tempDate.Date.Add(startDayOfMonth.DailyFrequency.StartAt);
                    }
                    else
                    {
                        // Callers should check isMonthOvertime before they use the returned
                        // DateTime.Now.
                        isMonthOvertime = true;
                        return DateTime.Now;
                    }
                }
                DayOfMonth monthDay = this.GetMatchDay(_taskStateContext.CurrentDateTime.Day);
                // Today's own slot is used while its window is not over.
                if (monthDay != null && !monthDay.DailyFrequency.IsOvertime(_taskStateContext.CurrentDateTime))
                {
                    return monthDay.DailyFrequency.GetNextTime(_taskStateContext.CurrentDateTime);
                }
                DayOfMonth nextDayOfMonth = GetNextDay(_taskStateContext.CurrentDateTime.Day);
                if (nextDayOfMonth != null)
                {
                    // The day is clamped because a later key may exceed a short month: day 31 in a
                    // 30-day month becomes the 30th.
                    int realDay = DateTimeExtensionHelper.GetRealDay(nextDayOfMonth.OccurAt, curMaxDayOfMonth);
                    DateTime tempDate = new DateTime(_taskStateContext.CurrentDateTime.Year, _taskStateContext.CurrentDateTime.Month, realDay);
                    return tempDate.Date.Add(nextDayOfMonth.DailyFrequency.StartAt);
                }
                // This is reached when the end entry is day 0. With days {0, 5} and today the 10th
                // of a 30-day month, no later key exists, so the run is the 30th at the end
                // entry's StartAt.
                if (_taskStateContext.CurrentDateTime.Day < realEndDay)
                {
                    DateTime tempDate = new DateTime(_taskStateContext.CurrentDateTime.Year, _taskStateContext.CurrentDateTime.Month, realEndDay);
                    return tempDate.Date.Add(endDayOfMonth.DailyFrequency.StartAt);
                }

                throw new Exception("the next day not found!");
            }
            else
            {
                // A next action time already exists. Unlike the branch above, there is no jump to
                // the start day, and the cycle step counts from the planned date rather than from
                // today.
                int curMaxDayOfMonth = DateTime.DaysInMonth(_taskStateContext.CurrentDateTime.Year, _taskStateContext.CurrentDateTime.Month);
                int realEndDay = DateTimeExtensionHelper.GetRealDay(this.EndDay, curMaxDayOfMonth);

                DayOfMonth startDayOfMonth = DayOfMonths[this.StartDay];
                DayOfMonth endDayOfMonth = DayOfMonths[this.EndDay];
                bool isMonthDayOvertime = false;
                if (_taskStateContext.CurrentDateTime.Day > realEndDay)
                {
                    isMonthDayOvertime = true;
                }
                else if (_taskStateContext.CurrentDateTime.Day == realEndDay)
                {
                    if (endDayOfMonth.DailyFrequency.IsOvertime(_taskStateContext.CurrentDateTime))
                    {
                        isMonthDayOvertime = true;
                    }
                    else
                    {
                        return endDayOfMonth.DailyFrequency.GetNextTime(_taskStateContext.CurrentDateTime);
                    }
                }

                if (isMonthDayOvertime)
                {
                    if (_isCycle)
                    {
                        // A run planned with interval 2 moves to StartDay in the month two months
                        // after the planned month, clamped to that month's length.
                        DateTime preTempDate = _taskStateContext.NextActionDateTime.Date.AddMonths(_repeatInterval);
                        int tempDaysInMonth = DateTime.DaysInMonth(preTempDate.Year, preTempDate.Month);
                        int realTempDays = DateTimeExtensionHelper.GetRealDay(this.StartDay, tempDaysInMonth);
                        DateTime tempDate = new DateTime(preTempDate.Year, preTempDate.Month, realTempDays);
                        return tempDate.Date.Add(startDayOfMonth.DailyFrequency.StartAt);
                    }
                    else
                    {
                        isMonthOvertime = true;
                        return DateTime.Now;
                    }
                }
                DayOfMonth monthDay = this.GetMatchDay(_taskStateContext.CurrentDateTime.Day);
                if (monthDay != null && !monthDay.DailyFrequency.IsOvertime(_taskStateContext.CurrentDateTime))
                {
                    return monthDay.DailyFrequency.GetNextTime(_taskStateContext.CurrentDateTime);
                }
                DayOfMonth nextDayOfMonth = this.GetNextDay(_taskStateContext.CurrentDateTime.Day);
                if (nextDayOfMonth != null)
                {
                    int realDay = DateTimeExtensionHelper.GetRealDay(nextDayOfMonth.OccurAt, curMaxDayOfMonth);
                    DateTime tempDate = new DateTime(_taskStateContext.CurrentDateTime.Year, _taskStateContext.CurrentDateTime.Month, realDay);
                    return tempDate.Date.Add(nextDayOfMonth.DailyFrequency.StartAt);
                }

                if (_taskStateContext.CurrentDateTime.Day < realEndDay)
                {
                    DateTime tempDate = new DateTime(_taskStateContext.CurrentDateTime.Year, _taskStateContext.CurrentDateTime.Month, realEndDay);
                    return tempDate.Date.Add(endDayOfMonth.DailyFrequency.StartAt);
                }

                throw new Exception("the next day not found!");
            }
        }
    }
}

/*
 * Turns configured week-of-month/weekday entries into run times within a month. Each entry is
 * keyed by its week number, where 0 stands for the month's last week, and an entry that references
 * another entry's id borrows that entry's daily frequency. GetStartDateTime gives the first slot
 * in a given month. ComputedNextActionDateTime works from the current and stored times in the
 * shared ITaskStateContext to return the next slot, either stepping forward MonthInterval months
 * when the cycle flag is set or raising its ref flag when the month is used up. Week counts and
 * day numbers come from DateTimeExtensionHelper, whose result 0 is treated as "no such day".
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;

namespace UFIDA.U8.IF.QuartzScheduler
{
    /// <summary>
    /// 每月中按周的每日计划定义(注:以周为单位的任务计划)
    /// </summary>
    public class WeeklyDayExeRule : IMonthExeRule
    {
        /// <summary>
        /// A week number of 0 is read as the last week of the month; every computation replaces it
        /// with that month's week count.
        /// </summary>
        private const int END_DAY_OF_MONTH = 0;

        /// <summary>
        /// Shared with the owning task. CurrentDateTime and NextActionDateTime drive every
        /// computation, and this class only reads them.
        /// </summary>
        private ITaskStateContext _taskStateContext;

        /// <summary>
        /// Set through IsCycle. When false, running past the last slot sets isMonthOvertime instead
        /// of moving to a later month.
        /// </summary>
        private bool _isCycle;
        /// <summary>
        /// Number of months to step when the cycle moves on. It stays 0 until MonthInterval is set,
        /// and AddMonths(0) keeps the same month.
        /// </summary>
        private int _repeatInterval;
        /// <summary>
        /// Entries sorted by week number, so a key of 0 (last week) is always first in Keys;
        /// SortedList.Add throws ArgumentException when two entries share a week number.
        /// </summary>
        private SortedList<int, DayOfWeek> DayOfWeeks
            = new SortedList<int, DayOfWeek>();

        /// <summary>
        /// Id lookup used only to resolve RefId in the constructor; Hashtable.Add throws
        /// ArgumentException on a duplicate id.
        /// </summary>
        private Hashtable Ids = new Hashtable();
        /// <summary>
        /// Key of the end entry: 0 when a last-week entry exists, otherwise the highest week
        /// number. It stays 1 when no entries are configured.
        /// </summary>
        private int MaxWeekNum = 1;  //最大序列


        //---
        private int _option = 2;

        public WeeklyDayExeRule(XmlNode weeklyDaysNode, ITaskStateContext taskStateContext)
        {
            _taskStateContext = taskStateContext;
            XmlNodeList nodes = weeklyDaysNode.SelectNodes("weekly-day");
            if (nodes != null)
            {
                foreach (XmlNode node in nodes)
                {
                    // DayOfWeek here is a type constructed from the XML element, not the
                    // System.DayOfWeek enum, which has no such constructor.
                    DayOfWeek dayOfWeek = new DayOfWeek(node as XmlElement);
                    // SequenceForMonth is the entry's week number and its sort key; Id is used
                    // only to resolve references.
                    DayOfWeeks.Add(dayOfWeek.SequenceForMonth, dayOfWeek);
                    Ids.Add(dayOfWeek.Id, dayOfWeek);
                }
                if (DayOfWeeks.Count > 0)
                {
                    // A 0 key sorts first, and its presence makes the last-week entry the end
                    // entry; otherwise the highest key is the end entry. Example: keys {0, 2, 3}
                    // give 0, keys {1, 3} give 3.
                    if (DayOfWeeks.Keys[0] == 0) MaxWeekNum = 0;
                    else MaxWeekNum = DayOfWeeks.Keys[DayOfWeeks.Count - 1];

                    // Second pass, run only after every id is known, so an entry may reference an
                    // entry that appears later in the XML.
                    foreach (int key in DayOfWeeks.Keys)
                    {
                        DayOfWeek dayOfWeek = DayOfWeeks[key];
                        // A negative RefId, or one that matches no id, leaves the entry's own
                        // DailyFrequency in place.
                        if (dayOfWeek.RefId >= 0 && Ids.ContainsKey(dayOfWeek.RefId))
                        {
                            dayOfWeek.DailyFrequency = (Ids[dayOfWeek.RefId] as DayOfWeek).DailyFrequency;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Smallest real week number. When key 0 is present alongside other entries it is skipped,
        /// because 0 means the last week. Example: keys {0, 2, 3} give 2, a lone key {0} gives 0,
        /// and no entries give -1.
        /// </summary>
        private int StartWeekNum
        {
            get
            {
                if (DayOfWeeks.Count > 0)
                {
                    if (DayOfWeeks.Count > 1 && DayOfWeeks.Keys[0] == 0 ) return DayOfWeeks.Keys[1];
                    else return DayOfWeeks.Keys[0];
                }
                return -1;
            }

        }

        /// <summary>
        /// Fixed at construction; see MaxWeekNum.
        /// </summary>
        private int EndWeekNum
        {
            get 
            {  return MaxWeekNum;  } 
        }

        /// <summary>
        /// Exact lookup of the entry for a week number, or null if there is none.
        /// </summary>
        private DayOfWeek GetMatchWeekNum(int curWeekNum)
        {
            if (DayOfWeeks.ContainsKey(curWeekNum))
            {
                return DayOfWeeks[curWeekNum];
            }
            return null;
        }

        /// <summary>
        /// Returns the first entry whose week number is strictly greater, in ascending order. Key 0
        /// sorts first and is never greater, so a last-week entry is never returned for a
        /// non-negative week. Example: with keys {0, 2, 4}, week 2 gives the week-4 entry and week
        /// 4 gives null.
        /// </summary>
        private DayOfWeek GetNextWeekNum(int curWeekNum)
        {
            foreach (int id in DayOfWeeks.Keys)
            {
                if (id > curWeekNum)
                {
                    return DayOfWeeks[id];
                }
            }
            return null;
        }
        #region WeeklyDayExeRule 成员

        /// <summary>
        /// Read only by the overtime handling in ComputedNextActionDateTime.
        /// </summary>
        public bool IsCycle
        {
            get { return _isCycle; }
            set { _isCycle = value; }
        }

        /// <summary>
        /// Write-only; must be set before ComputedNextActionDateTime steps to a later month.
        /// </summary>
        public int MonthInterval
        {
            set
            {
                _repeatInterval = value;
            }
        }

        /// <summary>
        /// 获取指定月份中开始执行的日期时间
        /// </summary>
        /// <param name="theYear">日期</param>
        /// <param name="theMonth">执行计划应用的月份</param>
        /// <returns>执行日期时间</returns>
        public DateTime GetStartDateTime(int theYear, int theMonth)
        {

            // 获得月份第一天
            DateTime dtMonthFirst = new DateTime(theYear, theMonth, 1);

            // 一周序列(weekNum--本月的第（1,2,3,...）星期 )
            int monthDays = DateTime.DaysInMonth(theYear, theMonth);
            // The week number of the month's last day is taken as the month's week count; it is
            // the upper bound for every clamped week number below.
            int maxWeekNum = DateTimeExtensionHelper.GetWeekNumByDay(new DateTime(theYear, theMonth, monthDays));

            // The clamped value is used for date arithmetic, while StartWeekNum itself stays the
            // key for lookups such as DayOfWeeks[StartWeekNum].
            int curMinWeekNum = StartWeekNum;
            if (curMinWeekNum == END_DAY_OF_MONTH
                || curMinWeekNum > maxWeekNum)
            {
                curMinWeekNum = maxWeekNum;
            }

            // A result of 0 means the start entry's weekday does not fall inside that week of this
            // month.
            int curMinDay = DateTimeExtensionHelper.GetDayOfMonthByDayOfWeekNum(
                curMinWeekNum, DayOfWeeks[StartWeekNum].OccurAt, dtMonthFirst);

            if (curMinDay == 0)
            {
                // With a single entry there is no other week to fall back on, so this throws a
                // plain Exception.
                if (DayOfWeeks.Count == 1)
                    throw new Exception("the next week not found!");
                //-----
                DayOfWeek dayOfWk = GetNextWeekNum(curMinWeekNum);
                // Falls back to the next configured week after the clamped start week, clamped the
                // same way before its day is looked up.
                if (dayOfWk != null )
                {
                    int weekNum = dayOfWk.SequenceForMonth;
                    if (weekNum == END_DAY_OF_MONTH
                        || weekNum > maxWeekNum)
                    {
                        weekNum = maxWeekNum;
                    }
                    curMinDay = DateTimeExtensionHelper.GetDayOfMonthByDayOfWeekNum(
                   weekNum, dayOfWk.OccurAt, dtMonthFirst);

                    DateTime result = new DateTime(dtMonthFirst.Year, dtMonthFirst.Month, curMinDay);
                    return result.Date.Add(dayOfWk.DailyFrequency.StartAt);
                }
                else
                {
                    // 跳转到上个月
                    DayOfWeek endDayOfWk = DayOfWeeks[EndWeekNum];
                    // No later week exists, so the end entry is used instead, with its week number
                    // clamped inline the same way (0 or beyond the month becomes the month's week
                    // count).
                    curMinDay = DateTimeExtensionHelper.GetDayOfMonthByDayOfWeekNum(
                    (EndWeekNum == END_DAY_OF_MONTH || EndWeekNum > maxWeekNum) ? maxWeekNum : EndWeekNum, endDayOfWk.OccurAt, dtMonthFirst);

                    DateTime result = new DateTime(dtMonthFirst.Year, dtMonthFirst.Month, curMinDay);
                    return result.Date.Add(endDayOfWk.DailyFrequency.StartAt);

                }


            }
            else
            {
                // Normal case: the start entry's weekday in the clamped start week, at the entry's
                // daily start time.
                DateTime result = new DateTime(theYear, theMonth, curMinDay);
                return result.Date.Add(DayOfWeeks[StartWeekNum].DailyFrequency.StartAt);

            }
        }


        /// <summary>
        /// 计算下次执行任务的日期时间
        /// </summary>
        /// <returns></returns>
        public DateTime ComputedNextActionDateTime(ref bool isMonthOvertime)
        {
            // Cleared first, so callers see true only from the non-cycle overtime returns below.
            isMonthOvertime = false;

            // First calculation, when no next time is stored: the month is scanned from the
            // context's current time. The else branch repeats this scan but steps to a later month
            // from the stored next time and re-checks the end-week slot against the current time.
            if (this._taskStateContext.IsNullForNextActionDateTime)
            {
                /* 获得最大的周序列 */
                int monthDays = DateTime.DaysInMonth(this._taskStateContext.CurrentDateTime.Year,
                    this._taskStateContext.CurrentDateTime.Month);
                // Week count of the current month; configured week numbers of 0, or beyond this
                // count, are clamped to it.
                int maxWeekNum =
                    DateTimeExtensionHelper.GetWeekNumByDay(
                    new DateTime(this._taskStateContext.CurrentDateTime.Year,
                    this._taskStateContext.CurrentDateTime.Month, monthDays));
                /**************/

                int curWeekNum = DateTimeExtensionHelper.GetWeekNumByDay(_taskStateContext.CurrentDateTime);


                /* 取出执行周开始序列 */
                int startWeekNum = StartWeekNum;
                // Example: a week-5 entry in a month with only 4 weeks acts as week 4, and a
                // week-0 entry also acts as week 4.
                if (startWeekNum == END_DAY_OF_MONTH || startWeekNum > maxWeekNum)
                {
                    startWeekNum = maxWeekNum;
                }
                /*********/

                /* 取出执行周结束序列 */
                int endWeekNum = EndWeekNum;
                if (endWeekNum == END_DAY_OF_MONTH || endWeekNum > maxWeekNum)
                {
                    endWeekNum = maxWeekNum;
                }
                /**********/

                // 获得列表中第一个配置week of day配置
                DayOfWeek firstDayOfWk = DayOfWeeks[StartWeekNum];
                // The start entry is looked up by its raw key; only the week numbers used for date
                // arithmetic are clamped.
                int firstWeekOfDay = firstDayOfWk.OccurAt;

                //-- if 当前处理周序列小于最小的周序列 then 获取其最小day
                if (curWeekNum < startWeekNum)
                {
                    // Before the first configured week, the next slot is the start entry's weekday
                    // in the start week, at its daily start time.
                    int curMinDay = DateTimeExtensionHelper.GetDayOfMonthByDayOfWeekNum(
                        startWeekNum, firstWeekOfDay, _taskStateContext.CurrentDateTime);
                    var curMinDate = new DateTime(_taskStateContext.CurrentDateTime.Year,
                       _taskStateContext.CurrentDateTime.Month, curMinDay);
                    return curMinDate.Date.Add(firstDayOfWk.DailyFrequency.StartAt);
                }
                //------
                else
                {
                    // Set when no slot remains in the current month at or after the current time.
                    bool isOvertime = false;
                    // The end entry is looked up by its raw key, which is 0 for a last-week entry.
                    DayOfWeek lastDayOfWk = DayOfWeeks[EndWeekNum];
                    // Past the last configured week, the month is finished.
                    if (curWeekNum > endWeekNum)
                    {
                        // 大于最后一个配置的周，传向下个月
                        isOvertime = true;

                    }
                    else if (curWeekNum == endWeekNum)
                    {
                        // 等于最后一个配置的周, 需比较每日计划的开始时间
                        if ((int)_taskStateContext.CurrentDateTime.DayOfWeek > lastDayOfWk.OccurAt)
                        {
                            // 大于最后一个配置的周的day， 传向下个月
                            isOvertime = true;
                        }
                        else if ((int)_taskStateContext.CurrentDateTime.DayOfWeek == lastDayOfWk.OccurAt)
                        {
                            // 每日计划是否超时
                            if (!lastDayOfWk.DailyFrequency.IsOvertime(_taskStateContext.CurrentDateTime))
                                return lastDayOfWk.DailyFrequency.GetNextTime(_taskStateContext.CurrentDateTime);
                            else
                            {
                                // 传到下个月
                                isOvertime = true;

                            }

                        }
                        else
                        {
                            // (int)DateTime.DayOfWeek counts Sunday as 0 and Saturday as 6, and
                            // OccurAt is compared in that numbering. For an earlier weekday in the
                            // end week, the date moves forward by the difference. Example: if day
                            // 10 is a Tuesday (2) and OccurAt is 5, then curDay = 5 - 2 + 10 = 13,
                            // which GetRealDay receives together with the month length.
                            if ((int)_taskStateContext.CurrentDateTime.DayOfWeek < lastDayOfWk.OccurAt)
                            {
                                // 小于最后一个配置的周的day
                                int curDay = lastDayOfWk.OccurAt - (int)_taskStateContext.CurrentDateTime.DayOfWeek
                                     + _taskStateContext.CurrentDateTime.Day;
                                curDay = DateTimeExtensionHelper.GetRealDay(curDay, monthDays);

                                var curDateTime = new DateTime(_taskStateContext.CurrentDateTime.Year,
                                    _taskStateContext.CurrentDateTime.Month, curDay);

                                return curDateTime.Date.Add(lastDayOfWk.DailyFrequency.StartAt);

                            }

                        }

                    }

                    // With the cycle flag set, the first slot of the month _repeatInterval months
                    // ahead is returned; otherwise the month is reported as used up.
                    if (isOvertime)
                    {
                        if (this._isCycle)
                        {
                            // On the first calculation the step is counted from the current date.
                            DateTime dtTo = _taskStateContext.CurrentDateTime.Date;
                            DateTime newMonth = dtTo.AddMonths(_repeatInterval);
                            int newMonthDays = DateTime.DaysInMonth(newMonth.Year, newMonth.Month);
                            int newMonthMaxWeekNum = DateTimeExtensionHelper.GetWeekNumByDay(new DateTime(newMonth.Year, newMonth.Month, newMonthDays));
                            int newMonthCurMinWeekNum = StartWeekNum;
                            // Same clamping as for the current month, but against the target
                            // month's week count.
                            if (newMonthCurMinWeekNum == END_DAY_OF_MONTH || newMonthCurMinWeekNum > newMonthMaxWeekNum)
                            {
                                newMonthCurMinWeekNum = newMonthMaxWeekNum;
                            }

                            int nextMinDay = DateTimeExtensionHelper.GetDayOfMonthByDayOfWeekNum(
                                newMonthCurMinWeekNum, firstDayOfWk.OccurAt, newMonth);
                            // The start entry's weekday is missing from that week of the target
                            // month, so the same fallback as in GetStartDateTime applies: first
                            // the next configured week, then the end entry.
                            if (nextMinDay == 0)
                            {
                                if (DayOfWeeks.Count == 1)
                                    throw new Exception("the next week not found!");

                                DayOfWeek dayOfWk = GetNextWeekNum(newMonthCurMinWeekNum);
                                if (dayOfWk != null)
                                {
                                    int weekNum = dayOfWk.SequenceForMonth;
                                    if (weekNum == END_DAY_OF_MONTH
                                        || weekNum > newMonthMaxWeekNum)
                                    {
                                        weekNum = newMonthMaxWeekNum;
                                    }
                                    nextMinDay = DateTimeExtensionHelper.GetDayOfMonthByDayOfWeekNum(
                                    weekNum, dayOfWk.OccurAt, newMonth);

                                    var result = new DateTime(newMonth.Year,
                                        newMonth.Month, nextMinDay);
                                    return result.Date.Add(dayOfWk.DailyFrequency.StartAt);
                                }
                                else
                                {
                                    //  转为上月
                                    nextMinDay = DateTimeExtensionHelper.GetDayOfMonthByDayOfWeekNum(
                                        (EndWeekNum == END_DAY_OF_MONTH || EndWeekNum > newMonthMaxWeekNum) ? newMonthMaxWeekNum : EndWeekNum, lastDayOfWk.OccurAt, newMonth);

                                    var result = new DateTime(newMonth.Year, newMonth.Month, nextMinDay);
                                    return result.Date.Add(lastDayOfWk.DailyFrequency.StartAt);


                                }

                            }
                            else
                            {
                                var result = new DateTime(newMonth.Year, newMonth.Month, nextMinDay);
                                return result.Date.Add(firstDayOfWk.DailyFrequency.StartAt);

                            }
                        }
                        else
                        {
                            isMonthOvertime = true;
                            // isMonthOvertime is true on this return, which is how the caller
                            // learns that no slot is left this month.
                            return DateTime.Now;
                        }
                    }

                    // Inside the configured range: the entry for the current week itself is tried
                    // first.
                    DayOfWeek matchedDayOfWk = GetMatchWeekNum(curWeekNum);
                    if (matchedDayOfWk != null)
                    {
                        // 任务时间两周序列都匹配了，只有两周中每日计划的时间段

                        // 当前处理的每月中的某天与匹配了的周中的日一样
                        if (matchedDayOfWk.OccurAt == (int)_taskStateContext.CurrentDateTime.DayOfWeek)
                        {
                            // 每日计划是没超时
                            if (!matchedDayOfWk.DailyFrequency.IsOvertime(_taskStateContext.CurrentDateTime))
                            {
                                // Same weekday, and the daily frequency still has a time left
                                // today, so its next time is returned. If today's times are over,
                                // the search continues with later weeks below.
                                return matchedDayOfWk.DailyFrequency.GetNextTime(_taskStateContext.CurrentDateTime);
                            }
                            //每日计划已超时,需要获得下个日计划，在周循环中是以星期进行循环的
                        }
                        else
                        {
                            // 当前处理的每月中的某天与匹配了的周中的日不一样
                            // 只要当前处理的每月中的某天小于匹配了的周中的日
                            // 那这两个为同一周中，只是因为每个时间不一样导致以前处理同一周中的第一个配置时间不一样
                            if ((int)_taskStateContext.CurrentDateTime.DayOfWeek < matchedDayOfWk.OccurAt)
                            {
                                // 小于最后一个配置的周的day
                                int curDay = matchedDayOfWk.OccurAt - (int)_taskStateContext.CurrentDateTime.DayOfWeek
                                     + _taskStateContext.CurrentDateTime.Day;
                                // Same forward-by-weekday arithmetic as in the end-week case,
                                // applied to the current week's entry.
                                curDay = DateTimeExtensionHelper.GetRealDay(curDay, monthDays);

                                var curDateTime = new DateTime(_taskStateContext.CurrentDateTime.Year,
                                    _taskStateContext.CurrentDateTime.Month, curDay);

                                return curDateTime.Date.Add(matchedDayOfWk.DailyFrequency.StartAt);
                            }

                        }
                    }

                    // Next configured week after the current one, clamped to this month's week
                    // count. Its day comes from the helper, at the entry's daily start time.
                    DayOfWeek nextDayOfWk = GetNextWeekNum(curWeekNum);
                    if (nextDayOfWk != null)
                    {
                        int nextWeekNum = nextDayOfWk.SequenceForMonth;
                        if (nextWeekNum == END_DAY_OF_MONTH || nextWeekNum > maxWeekNum)
                        {
                            nextWeekNum = maxWeekNum;
                        }
                        int nextDay = DateTimeExtensionHelper.GetDayOfMonthByDayOfWeekNum(
                            nextWeekNum, nextDayOfWk.OccurAt, _taskStateContext.CurrentDateTime);
                        var nextDateTime = new DateTime(_taskStateContext.CurrentDateTime.Year,
                               _taskStateContext.CurrentDateTime.Month, nextDay);
                        return nextDateTime.Date.Add(nextDayOfWk.DailyFrequency.StartAt);

                    }
                    else
                    {
                        // Reached when the end entry is a last-week (key 0) entry, which
                        // GetNextWeekNum cannot return; it is placed in the clamped last week.
                        // Example: keys {0, 2} in week 3 of a 5-week month find no key above 3,
                        // but 3 < 5, so the last-week entry is used in week 5.
                        if (curWeekNum < endWeekNum)
                        {
                            int nextDay = DateTimeExtensionHelper.GetDayOfMonthByDayOfWeekNum(
                                 endWeekNum, lastDayOfWk.OccurAt, _taskStateContext.CurrentDateTime);

                            var nextDateTime = new DateTime(_taskStateContext.CurrentDateTime.Year,
                                   _taskStateContext.CurrentDateTime.Month, nextDay);
                            return nextDateTime.Date.Add(lastDayOfWk.DailyFrequency.StartAt);

                        }
                        else
                        {
                            // Thrown as a plain Exception; Execute in ScheduledTask handles it in
                            // its general catch by resetting the state context.
                            throw new Exception("the next week not found!");
                        }
                    }
                }
            }
            else
            {
                /* 获得最大的周序列 */
                int monthDays = DateTime.DaysInMonth(_taskStateContext.CurrentDateTime.Year,
                    _taskStateContext.CurrentDateTime.Month);
                // Week count of the current month, recomputed for this branch.
                int maxWeekNum =
                    DateTimeExtensionHelper.GetWeekNumByDay(
                    new DateTime(_taskStateContext.CurrentDateTime.Year,
                    _taskStateContext.CurrentDateTime.Month, monthDays));
                /**************/

                int curWeekNum = DateTimeExtensionHelper.GetWeekNumByDay(
                    _taskStateContext.CurrentDateTime);


                /* 取出执行周开始序列 */
                int startWeekNum = StartWeekNum;
                // Same clamping of the start week as in the first-calculation branch.
                if (startWeekNum == END_DAY_OF_MONTH
                    || startWeekNum > maxWeekNum)
                {
                    startWeekNum = maxWeekNum;
                }
                /*********/

                /* 取出执行周结束序列 */
                int endWeekNum = EndWeekNum;
                // Same clamping of the end week; a last-week entry (key 0) becomes the month's
                // week count.
                if (endWeekNum == END_DAY_OF_MONTH || endWeekNum > maxWeekNum)
                {
                    endWeekNum = maxWeekNum;
                }
                /**********/

                // 获得列表中第一个配置周of day配置
                var firstDayOfWk = DayOfWeeks[StartWeekNum];
                // The start entry is looked up by its raw key; only week numbers are clamped.
                int firstWeekOfDay = firstDayOfWk.OccurAt;


                bool isOvertime = false;
                // End entry by its raw key, 0 for a last-week entry.
                var lastDayOfWk = DayOfWeeks[EndWeekNum];
                if (curWeekNum > endWeekNum)
                {
                    // 大于最后一个配置的周，传向下个月
                    isOvertime = true;

                }
                else if (curWeekNum == endWeekNum)
                {
                    // 等于最后一个配置的周, 需比较每日计划的开始时间
                    if ((int)_taskStateContext.CurrentDateTime.DayOfWeek > lastDayOfWk.OccurAt)
                    {
                        // 大于最后一个配置的周的day， 传向下个月
                        isOvertime = true;
                    }
                    else if ((int)_taskStateContext.CurrentDateTime.DayOfWeek == lastDayOfWk.OccurAt)
                    {
                        // 每日计划是否超时
                        if (!lastDayOfWk.DailyFrequency.IsOvertime(_taskStateContext.CurrentDateTime))
                            return lastDayOfWk.DailyFrequency.GetNextTime(_taskStateContext.CurrentDateTime);
                        else
                        {
                            // 传到下个月
                            isOvertime = true;

                        }

                    }
                    else
                    {
                        if ((int)_taskStateContext.CurrentDateTime.DayOfWeek < lastDayOfWk.OccurAt)
                        {

                            // 小于最后一个配置的周的day
                            int curDay = lastDayOfWk.OccurAt - (int)_taskStateContext.CurrentDateTime.DayOfWeek
                                 + _taskStateContext.CurrentDateTime.Day;
                            curDay = DateTimeExtensionHelper.GetRealDay(curDay, monthDays);

                            var curDateTime = new DateTime(_taskStateContext.CurrentDateTime.Year,
                                _taskStateContext.CurrentDateTime.Month, curDay);
                            // Unlike the first-calculation branch, this candidate slot is compared
                            // with the current time before it is returned.
                            var nextTime = curDateTime.Date.Add(lastDayOfWk.DailyFrequency.StartAt);


                            // A slot that is not later than now cannot be the next run.
                            if (nextTime <= _taskStateContext.CurrentDateTime)
                            {
                                // A computed date before today's date marks the month as finished.
                                // A computed date of today falls back to the daily frequency: if
                                // today's times are over the month is finished, otherwise the next
                                // time today is returned.
                                if (nextTime.Date < _taskStateContext.CurrentDateTime.Date)
                                {
                                    // 下月时间,传下个月
                                    isOvertime = true;
                                }
                                // 当前应处理的每月中的某天与计算的时间相同

                                else if (lastDayOfWk.DailyFrequency.IsOvertime(
                                    _taskStateContext.CurrentDateTime))
                                {

                                    // 传到下个月

                                    isOvertime = true;

                                }
                                else
                                {
                                    // 下次处理时间 = 匹配了的周的当天的下一个每日配置中的时间
                                    return lastDayOfWk.DailyFrequency.GetNextTime(_taskStateContext.CurrentDateTime);
                                }
                            }
                            else
                            {
                                // 下次处理时间 = 匹配了的周的当天的下一个每日配置中的时间
                                return nextTime;
                            }
                        }
                    }
                }

                if (isOvertime)
                {
                    if (this._isCycle)
                    {
                        // Here the later month is counted from the stored next action date, not
                        // from the current date. Example: a stored next time in January with an
                        // interval of 2 targets March.
                        var dtTo = _taskStateContext.NextActionDateTime.Date.Date;
                        var newMonth = dtTo.AddMonths(_repeatInterval);
                        int newMonthDays = DateTime.DaysInMonth(newMonth.Year, newMonth.Month);
                        int newMonthMaxWeekNum =
                            DateTimeExtensionHelper.GetWeekNumByDay(new DateTime(newMonth.Year,
                            newMonth.Month, newMonthDays));
                        // Clamped against the target month's week count, which may differ from the
                        // current month's.
                        int newMonthCurMinWeekNum = StartWeekNum;
                        if (newMonthCurMinWeekNum == END_DAY_OF_MONTH
                            || newMonthCurMinWeekNum > newMonthMaxWeekNum)
                        {
                            newMonthCurMinWeekNum = newMonthMaxWeekNum;
                        }

                        int nextMinDay = DateTimeExtensionHelper.GetDayOfMonthByDayOfWeekNum(
                            newMonthCurMinWeekNum, firstDayOfWk.OccurAt, newMonth);
                        // Same fallback as the first-calculation branch when the start weekday is
                        // missing from the target week: first the next configured week, then the
                        // end entry.
                        if (nextMinDay == 0)
                        {
                            if (DayOfWeeks.Count == 1)
                                throw new Exception("the next week not found!");

                            var dayOfWk = GetNextWeekNum(newMonthCurMinWeekNum);
                            if (dayOfWk != null)
                            {
                                int weekNum = dayOfWk.SequenceForMonth;
                                if (weekNum == END_DAY_OF_MONTH
                                    || weekNum > newMonthMaxWeekNum)
                                {
                                    weekNum = newMonthMaxWeekNum;
                                }
                                nextMinDay = DateTimeExtensionHelper.GetDayOfMonthByDayOfWeekNum(
                                weekNum, dayOfWk.OccurAt, newMonth);

                                var result = new DateTime(newMonth.Year,
                                    newMonth.Month, nextMinDay);
                                return result.Date.Add(dayOfWk.DailyFrequency.StartAt);
                            }
                            else
                            {
                                //  转为上月
                                nextMinDay = DateTimeExtensionHelper.GetDayOfMonthByDayOfWeekNum(
                                    (EndWeekNum == END_DAY_OF_MONTH || EndWeekNum > newMonthMaxWeekNum) ? newMonthMaxWeekNum : EndWeekNum, lastDayOfWk.OccurAt, newMonth);

                                var result = new DateTime(newMonth.Year, newMonth.Month, nextMinDay);
                                return result.Date.Add(lastDayOfWk.DailyFrequency.StartAt);


                            }

                        }
                        else
                        {
                            var result = new DateTime(newMonth.Year, newMonth.Month, nextMinDay);
                            return result.Date.Add(firstDayOfWk.DailyFrequency.StartAt);

                        }

                    }
                    else
                    {
                        // Without the cycle flag the flag is raised, and the returned time is not
                        // a slot.
                        isMonthOvertime = true;
                        // 传向下个月
                        return DateTime.Now;
                    }

                }

                /* 计算下次执行时间 */
                var matchedDayOfWk = GetMatchWeekNum(curWeekNum);
                // Inside the configured range: the entry for the current week is tried first; an
                // expired day or a later weekday falls through to the next-week search.
                if (matchedDayOfWk != null)
                {
                    // 任务时间两周序列都匹配了，只有两周中每日计划的时间段

                    // 当前处理的每月中的某天与匹配了的一周中of day相同
                    if (matchedDayOfWk.OccurAt == (int)_taskStateContext.CurrentDateTime.DayOfWeek)
                    {
                        // 每日计划是没超时
                        if (!matchedDayOfWk.DailyFrequency.IsOvertime(_taskStateContext.CurrentDateTime))
                        {
                            return matchedDayOfWk.DailyFrequency.GetNextTime(_taskStateContext.CurrentDateTime);
                        }

                        //每日计划已超时,需要获得下个日计划，在周循环中是以星期进行循环的
                    }
                    else
                    {
                        // 当前处理的每月中的某天与匹配了的周中的日不一样
                        // 只要当前处理的每月中的某天小于匹配了的周中的日
                        // 那这两个为同一周中，只是因为每个时间不一样导致以前处理同一周中的第一个配置时间不一样
                        if ((int)_taskStateContext.CurrentDateTime.DayOfWeek < matchedDayOfWk.OccurAt)
                        {
                            // 小于最后一个配置的周的day
                            int curDay = matchedDayOfWk.OccurAt - (int)_taskStateContext.CurrentDateTime.DayOfWeek
                                 + _taskStateContext.CurrentDateTime.Day;
                            // Same forward-by-weekday arithmetic as in the end-week case, then
                            // passed through GetRealDay with the month length.
                            curDay = DateTimeExtensionHelper.GetRealDay(curDay, monthDays);

                            var curDateTime = new DateTime(_taskStateContext.CurrentDateTime.Year,
                                _taskStateContext.CurrentDateTime.Month, curDay);

                            return curDateTime.Date.Add(matchedDayOfWk.DailyFrequency.StartAt);
                        }

                    }
                }

                // Next configured week after the current one; a 0 key is never returned here, so a
                // last-week entry is handled by the fallback below.
                var nextDayOfWk = GetNextWeekNum(curWeekNum);
                if (nextDayOfWk != null)
                {
                    int nextWeekNum = nextDayOfWk.SequenceForMonth;
                    // Clamps the week the same way as above, so a week number beyond this month's
                    // weeks lands in its last week.
                    if (nextWeekNum == END_DAY_OF_MONTH
                        || nextWeekNum > maxWeekNum)
                    {
                        nextWeekNum = maxWeekNum;
                    }
                    int nextDay = DateTimeExtensionHelper.GetDayOfMonthByDayOfWeekNum(
                        nextWeekNum, nextDayOfWk.OccurAt, _taskStateContext.CurrentDateTime);
                    var nextDateTime = new DateTime(_taskStateContext.CurrentDateTime.Year,
                           _taskStateContext.CurrentDateTime.Month, nextDay);

                    return nextDateTime.Date.Add(nextDayOfWk.DailyFrequency.StartAt);

                }
                else
                {
                    // Uses the last-week entry in the clamped last week when the current week is
                    // still before it.
                    if (curWeekNum < endWeekNum)
                    {
                        int nextDay = DateTimeExtensionHelper.GetDayOfMonthByDayOfWeekNum(
                             endWeekNum, lastDayOfWk.OccurAt, _taskStateContext.CurrentDateTime);

                        var nextDateTime = new DateTime(_taskStateContext.CurrentDateTime.Year,
                               _taskStateContext.CurrentDateTime.Month, nextDay);
                        return nextDateTime.Date.Add(lastDayOfWk.DailyFrequency.StartAt);

                    }
                    else
                    {
                        // Thrown as a plain Exception when neither a later week nor a last-week
                        // entry remains.
                        throw new Exception("the next week not found!");
                    }

                }

            }

        }

        #endregion
    }
}

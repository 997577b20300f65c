/*
 * Computes the next run of a task that fires on chosen weekdays every N weeks, each weekday with
 * its own daily time window. Init reads complex-cycle's repeat-interval and its weekly-point
 * entries into a list sorted by weekday number (0 = Sunday, as in System.DayOfWeek) and a table
 * keyed by id. It then copies DailyFrequency from referenced entries. ComputedNextActionDateTime
 * first picks the target weekday and whether it lies in a later cycle; _ComputedNextTime then
 * turns that into a day offset and a time of day.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
namespace UFIDA.U8.IF.QuartzScheduler
{


    public class WeeklyStrategyForComplexCycle : BaseWeeklyStrategy
    {
        int _repeatInterval = 1;
        /// <summary>
        /// The largest configured weekday number, used to tell whether today is past every point of
        /// the week.
        /// </summary>
        int _maxWeekPoint;

        SortedList<int, WeekPoint> _weekPoints = new SortedList<int, WeekPoint>();

        Hashtable _Ids = new Hashtable();

        public override void Init(XmlNode planStrategyNode, ITaskStateContext taskStateContext)
        {
            base.Init(planStrategyNode, taskStateContext);
            _InternalInit();
        }

        private void _InternalInit()
        {
            // Clearing first lets Init run again without the Add calls below throwing on duplicate
            // keys.
            _Ids.Clear();
            _weekPoints.Clear();

            // A missing repeat-interval attribute leaves the result null, so .Value throws
            // NullReferenceException.
            XmlAttribute taskComplexCycleRepeatIntervalAtt = (XmlAttribute)_planStrategyNode.SelectSingleNode("complex-cycle/@repeat-interval");

            this._repeatInterval = int.Parse(taskComplexCycleRepeatIntervalAtt.Value);

            XmlNodeList weekPointNodeList = _planStrategyNode.SelectNodes("complex-cycle/weekly-point");

            if (weekPointNodeList != null)
            {
                WeekPoint theWeekPoint;
                foreach (XmlNode weekPointNode in weekPointNodeList)
                {
                    theWeekPoint = new WeekPoint((XmlElement)weekPointNode);
                    // A repeated weekday or id makes Add throw ArgumentException.
                    this._weekPoints.Add(theWeekPoint.OccurAt, theWeekPoint);
                    this._Ids.Add(theWeekPoint.Id, theWeekPoint);
                }
                if (_weekPoints.Count > 0)
                {
                    this._maxWeekPoint = _weekPoints.Keys[_weekPoints.Count - 1];
                    WeekPoint weekPoint;
                    // Refs resolve only after all points load, so a point can share the window of
                    // a point listed later.
                    foreach (int postion in this._weekPoints.Keys)
                    {
                        weekPoint = this._weekPoints[postion];
                        if (weekPoint.RefId >= 0
                            && _Ids.ContainsKey(weekPoint.RefId))
                        {
                            weekPoint.DailyFrequency = ((WeekPoint)_Ids[weekPoint.RefId]).DailyFrequency;
                        }
                    }
                }
            }
        }

        public override DateTime ComputedNextActionDateTime()
        {
            bool nextWeek;
            int theNextDayOfWeek = _ComputedNextDayOfWeek(out nextWeek);
            return _ComputedNextTime(theNextDayOfWeek, nextWeek);
        }

        private int _ComputedNextDayOfWeek(out bool nextWeek)
        {
            nextWeek = false;
            int theNextDayOfWeek = 0;
            // With no points the result is weekday 0 in a later cycle, and _ComputedNextTime then
            // throws KeyNotFoundException when it looks that weekday up.
            if (_weekPoints.Count == 0)
            {
                nextWeek = true;
                return theNextDayOfWeek;
            }

            // On the first computation, today is chosen if it is a configured weekday, whatever
            // the time, since _ComputedNextTime handles the time. Otherwise the nearest later
            // weekday is chosen, else the first weekday of the next cycle: points {1, 3} on a
            // Friday (5) give Monday with nextWeek set.
            if (_taskStateContext.IsNullForNextActionDateTime)
            {
                int theCurrentWeek = (int)_taskStateContext.CurrentDateTime.DayOfWeek;

                if (_weekPoints.Count > 0)
                {
                    if (_weekPoints.ContainsKey(theCurrentWeek))
                    {
                        theNextDayOfWeek = theCurrentWeek;
                    }
                    else
                    {
                        theNextDayOfWeek = -1;
                        for (int i = 0; i < _weekPoints.Count; i++)
                        {
                            int dayOfWeek = _weekPoints.Keys[i];

                            if (dayOfWeek > theCurrentWeek)
                            {
                                theNextDayOfWeek = dayOfWeek;
                                break;
                            }
                        }
                        if (theNextDayOfWeek == -1)
                        {
                            nextWeek = true;
                            theNextDayOfWeek = _weekPoints.Keys[0];
                        }
                    }
                }
            }
            else
            {
                int nextIndex = 0;
                // Today is later in the week than the planned run. If some point is still ahead or
                // on today, today's point is kept unless its window is over, in which case the
                // next point is taken, wrapping to the next cycle after the last one.
                if (_taskStateContext.CurrentDateTime.DayOfWeek > _taskStateContext.NextActionDateTime.DayOfWeek)
                {
                    if (_maxWeekPoint >= (int)_taskStateContext.CurrentDateTime.DayOfWeek)
                    {//上一次执行时间日期小于下一次执行的日期时
                        int theCurrentWeek = (int)_taskStateContext.CurrentDateTime.DayOfWeek;
                        if (_weekPoints.ContainsKey(theCurrentWeek))
                        {
                            int curIndex = _weekPoints.IndexOfKey(theCurrentWeek);
                            WeekPoint theWeekPoint = _weekPoints[theCurrentWeek];

                            if (theWeekPoint.DailyFrequency.IsOvertime(_taskStateContext.CurrentDateTime))
                            {
                                if ((curIndex + 1) < _weekPoints.Count)
                                {
                                    nextIndex = curIndex + 1;
                                }
                                else
                                {
                                    nextWeek = true;
                                    nextIndex = 0;
                                }
                            }
                            else
                            {
                                nextIndex = curIndex;
                            }
                            theNextDayOfWeek = _weekPoints.Keys[nextIndex];
                        }
                        else
                        {
                            // Today has no point, so the first later weekday is taken, or the
                            // first point of the next cycle if none is later.
                            foreach (int dayOfWeek in _weekPoints.Keys)
                            {
                                if (dayOfWeek > theCurrentWeek)
                                {
                                    theNextDayOfWeek = dayOfWeek;
                                    return theNextDayOfWeek;
                                }
                            }
                            nextWeek = true;
                            nextIndex = 0;
                            return _weekPoints.Keys[nextIndex];
                        }
                    }
                    else
                    {
                        // Today is after the latest point, so the next run is in the next
                        // cycle.
                        nextWeek = true;
                        nextIndex = 0;
                        return _weekPoints.Keys[nextIndex];
                    }

                }
                else
                {
                    // Otherwise the planned weekday is the reference. It is kept while its window
                    // is not over at the current time, else the code moves to the following point
                    // or wraps. A planned weekday with no point also wraps to the next cycle.
                    int theCurrentWeek = (int)_taskStateContext.NextActionDateTime.DayOfWeek;
                    if (_weekPoints.ContainsKey(theCurrentWeek))
                    {
                        int curIndex = _weekPoints.IndexOfKey(theCurrentWeek);
                        WeekPoint theWeekPoint = _weekPoints[theCurrentWeek];
                        if (theWeekPoint.DailyFrequency.IsOvertime(_taskStateContext.CurrentDateTime))
                        {
                            if ((curIndex + 1) < _weekPoints.Count)
                            {
                                nextIndex = curIndex + 1;
                            }
                            else
                            {
                                nextWeek = true;
                                nextIndex = 0;
                            }
                        }
                        else
                        {
                            nextIndex = curIndex;
                        }
                    }
                    else
                    {
                        nextWeek = true;
                        nextIndex = 0;
                    }
                    theNextDayOfWeek = _weekPoints.Keys[nextIndex];
                }
            }

            return theNextDayOfWeek;
        }

        /// <summary>
        /// Converts the chosen weekday into a number of days from today and adds the time of day.
        /// Moving to a later cycle lands repeat-interval weeks after this week's instance of that
        /// weekday.
        /// </summary>
        private DateTime _ComputedNextTime(int nextDayOfWeek, bool nextWeek)
        {
            int daysFromNowToSpecificDay = 0;
            WeekPoint theWeekPoint = _weekPoints[nextDayOfWeek];
            if (nextWeek)
            {
                // A Sunday counts as the start of a week, so from Sunday the target lies 7 *
                // (interval - 1) + weekday days ahead: interval 2 from Sunday to Wednesday (3) is
                // 10 days.
                if (_taskStateContext.CurrentDateTime.DayOfWeek == System.DayOfWeek.Sunday)
                {
                    if (nextDayOfWeek == 0)
                    {
                        daysFromNowToSpecificDay = (7 * _repeatInterval);
                    }
                    else
                    {
                        daysFromNowToSpecificDay = 7 * (_repeatInterval - 1) + nextDayOfWeek;
                    }
                }
                else
                {
                    // From any other day, the offset is 7 * interval minus the gap back to the
                    // target: interval 1 from Friday (5) to Monday (1) is 7 - 4 = 3 days.
                    daysFromNowToSpecificDay = (int)_taskStateContext.CurrentDateTime.DayOfWeek - nextDayOfWeek;
                    daysFromNowToSpecificDay = (7 * _repeatInterval) - daysFromNowToSpecificDay;
                }
            }
            else
            {
                daysFromNowToSpecificDay = nextDayOfWeek - (int)_taskStateContext.CurrentDateTime.DayOfWeek;
            }
            DateTime nextPlanDate = _taskStateContext.CurrentDateTime.Date;
            nextPlanDate = nextPlanDate.AddDays(daysFromNowToSpecificDay);

            // For a same-day target, a time before StartAt runs at StartAt; otherwise
            // DailyFrequency gives the next slot from now.
            if (daysFromNowToSpecificDay == 0)
            {
                if (_taskStateContext.CurrentDateTime.TimeOfDay <= theWeekPoint.DailyFrequency.StartAt)
                {
                    return nextPlanDate.Date.Add(theWeekPoint.DailyFrequency.StartAt);
                }
                else
                {
                    return theWeekPoint.DailyFrequency.GetNextTime(_taskStateContext.CurrentDateTime);
                }
            }
            else
            {
                // Runs on other days start at the window's StartAt.
                return nextPlanDate.Date.Add(theWeekPoint.DailyFrequency.StartAt);
            }
        }
    }
}

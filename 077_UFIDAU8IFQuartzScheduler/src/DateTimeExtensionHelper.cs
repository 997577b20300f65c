/*
 * Calendar helpers for monthly plans. Weeks are counted Sunday-first, and any days before the
 * month's first Sunday form week 1. GetRealDay clamps a configured day to the month, and
 * GetWeekNumByDay maps a date to its week number. GetDayOfMonthByWeekNum gives the day a numbered
 * week starts on, and GetDayOfMonthByDayOfWeekNum adds a weekday offset to that to find a given
 * weekday in a given week.
 */
using System;

namespace UFIDA.U8.IF.QuartzScheduler
{
    public class DateTimeExtensionHelper
    {
        /// <summary>
        /// Day 0 or a day beyond the month means the last day, so 0 and 31 in a 30-day month both
        /// give 30.
        /// </summary>
        public static int GetRealDay(int theDay, int maxDayOfCurMonth)
        {
            if (theDay == 0
                || theDay > maxDayOfCurMonth)
            {
                return maxDayOfCurMonth;
            }
            return theDay;
        }

        /// <summary>
        /// 根据日期计算其为本月的第几周(每周从周日开始,月初不满一周的几天计为第1周)
        /// </summary>
        /// <param name="currentDate"></param>
        /// <returns></returns>
        public static int GetWeekNumByDay(DateTime currentDate)
        {
            int day = currentDate.Day;
            DateTime firstDay = new DateTime(currentDate.Year, currentDate.Month, 1);

            int firstWeekDay = (int)firstDay.DayOfWeek; //第一天的WeekDay值
            // Weekday values follow System.DayOfWeek, with Sunday as 0. For a month that does not
            // start on Sunday, this ends up as the date of its first Sunday: a Monday start gives
            // 7 - 1 + 1 = 7.
            int firstDaysOfCurentMonth;
            if (firstWeekDay != 0)
            {
                firstDaysOfCurentMonth = 0;
                if (firstWeekDay == 6)
                {
                    firstDaysOfCurentMonth = 2;
                }
                else
                {
                    firstDaysOfCurentMonth = 7 - firstWeekDay + 1;
                }

                if (day == firstDaysOfCurentMonth)
                {
                    return 2;
                }
                else if (day < firstDaysOfCurentMonth)
                {
                    return 1;
                }
                else
                {
                    // This is the ceiling of (day - firstSunday + 1) / 7, plus one for week 1.
                    // With the first Sunday on the 7th, day 14 gives 8 / 7 = 1 with remainder 1,
                    // so week 3.
                    int number = (day - firstDaysOfCurentMonth + 1) / 7 + 1;
                    if ((day - firstDaysOfCurentMonth + 1) % 7 > 0)
                    {
                        number++;
                    }
                    return number;
                }
            }
            else
            {
                // A month starting on Sunday has only full weeks, so the week is day / 7 rounded
                // up: day 7 is week 1 and day 8 is week 2.
                int number = day / 7;
                if (day % 7 > 0)
                {
                    number++;
                }
                return number;
            }
        }

        /// <summary>
        /// Returns the day of the month on which the given week begins. Week 1 starts on day 1, and
        /// later weeks start on a Sunday.
        /// </summary>
        public static int GetDayOfMonthByWeekNum(int weekNum, DateTime currentDate)
        {
            if (weekNum == 1)
            {
                return 1;
            }

            DateTime firstDay = new DateTime(currentDate.Year, currentDate.Month, 1);

            int firstWeekDay = (int)firstDay.DayOfWeek; //第一天的WeekDay值
            if (firstWeekDay != 0)
            {
                int firstDaysOfCurentMonth = 0;
                if (firstWeekDay == 6)
                {
                    firstDaysOfCurentMonth = 2;
                }
                else
                {
                    firstDaysOfCurentMonth = 7 - firstWeekDay + 1;
                }
                if (weekNum == 2)
                {
                    return firstDaysOfCurentMonth;
                }
                else
                {
                    // For a month starting on Wednesday, the first Sunday is the 5th. Week 2 then
                    // starts on day 5, and week 4 on day 5 + 2 * 7 = 19.
                    return firstDaysOfCurentMonth + (weekNum - 2) * 7;
                }
            }
            else
            {
                return (weekNum - 1) * 7 + 1;
            }

        }

        /// <summary>
        /// Finds the day of the month of weekday dayOfWeek (0 = Sunday) in week weekNum. A result
        /// of 0 means that weekday is absent from the partial first week. Days in later weeks are
        /// clamped to the month's last day.
        /// </summary>
        public static int GetDayOfMonthByDayOfWeekNum(int weekNum, int dayOfWeek, DateTime dt)
        {
            int dayOfMonth = -1;
            if (weekNum == 1)
            {
                DateTime theFirstDay = new DateTime(dt.Year, dt.Month, 1);

                int dayOfFirstDayInCurrentMonth = (int)theFirstDay.DayOfWeek;

                if (dayOfWeek < dayOfFirstDayInCurrentMonth)
                {
                    return 0;
                }
                else if (dayOfWeek == dayOfFirstDayInCurrentMonth)
                {
                    dayOfMonth = 1;
                }
                else
                {
                    // For a month starting on Wednesday (3), Friday (5) in week 1 is day 5 - 3 + 1
                    // = 3.
                    dayOfMonth = dayOfWeek - dayOfFirstDayInCurrentMonth + 1;
                }
            }
            if (dayOfMonth == -1)
            {
                // Week start plus weekday offset: with the 5th as the first Sunday, Tuesday (2) of
                // week 2 is day 7.
                dayOfMonth = GetDayOfMonthByWeekNum(weekNum, dt) + dayOfWeek;

                int theMaxInMonth = DateTime.DaysInMonth(dt.Year, dt.Month);
                if (dayOfMonth > theMaxInMonth)
                {
                    dayOfMonth = theMaxInMonth;
                }
            }
            return dayOfMonth;
        }
    }
}

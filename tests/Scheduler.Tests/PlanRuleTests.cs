/*
 * Checks, on fixed 2024 dates, the next run time that each plan strategy and its daily frequency
 * compute, plus the week-of-month helpers and the factory's null result for unsupported plan
 * types. Plans are built as XML strings, and Scratch.Next creates the strategy over a task state
 * whose current time is fixed and whose stored next run is given only in the cases that follow a
 * previous run.
 */
using System;
using UFIDA.U8.IF.QuartzScheduler;
using Xunit;

namespace Scheduler.Tests
{
    /// <summary>How each plan computes a task's next run time.</summary>
    public class PlanRuleTests
    {
        /// <summary>
        /// One daily time point at 08:00, reused as the daily frequency of the weekly and monthly
        /// plans.
        /// </summary>
        const string At0800 = "<daily-frequency type=\"exe-sequence\"><exe-sequence><time-point occur-at=\"08:00\" /></exe-sequence></daily-frequency>";

        static DateTime T(int month, int day, int hour, int minute = 0)
        {
            return new DateTime(2024, month, day, hour, minute, 0);
        }

        [Fact]
        public void DailyFrequencyWithTimePoints()
        {
            DailyFrequency points = new DailyFrequency(Scratch.Xml(
                "<daily-frequency type=\"EXE-SEQUENCE\"><exe-sequence><time-point occur-at=\"17:30\" /><time-point occur-at=\"08:00\" /></exe-sequence></daily-frequency>"));

            Assert.False(points.IsCycleExe);
            // The points are given out of order and the type in upper case; from exactly 08:00 the
            // next point is 17:30, so a point equal to the current time is not returned.
            Assert.Equal(T(5, 10, 17, 30), points.GetNextTime(T(5, 10, 8)));
            // Overtime starts only after the last point: 17:30 itself is not overtime, 17:31 is,
            // and asking for a next time after it throws.
            Assert.False(points.IsOvertime(T(5, 10, 17, 30)));
            Assert.True(points.IsOvertime(T(5, 10, 17, 31)));
            Assert.Throws<OvertimeException>(() => points.GetNextTime(T(5, 10, 18)));
        }

        [Fact]
        public void DailyFrequencyWithCycleAndWindow()
        {
            DailyFrequency hourly = new DailyFrequency(Scratch.Xml(
                "<daily-frequency type=\"exe-cycle\"><exe-cycle time-unit=\"hour\" repeat-interval=\"1\"><duration-time><start-at>09:00</start-at><end-at>17:30</end-at></duration-time></exe-cycle></daily-frequency>"));
            DailyFrequency seconds = new DailyFrequency(Scratch.Xml(
                "<daily-frequency type=\"exe-cycle\"><exe-cycle time-unit=\"second\" repeat-interval=\"10\"><duration-time /></exe-cycle></daily-frequency>"));

            // Before the window the next time is its start; inside it, one interval after the
            // current time rather than aligned to the start, so 10:15 gives 11:15.
            Assert.Equal(T(5, 10, 9), hourly.GetNextTime(T(5, 10, 7)));
            Assert.Equal(T(5, 10, 11, 15), hourly.GetNextTime(T(5, 10, 10, 15)));
            // hours are compared by the hour alone: 17:59 is still inside a window ending 17:30
            Assert.False(hourly.IsOvertime(T(5, 10, 16, 59)));
            Assert.True(hourly.IsOvertime(T(5, 10, 17, 0)));
            // second cycles wait five seconds more; an empty window is the whole day
            Assert.Equal(T(5, 10, 10).AddSeconds(15), seconds.GetNextTime(T(5, 10, 10)));
            Assert.True(seconds.IsOvertime(new DateTime(2024, 5, 10, 23, 59, 50)));
        }

        [Fact]
        public void DailyCycleStrategy()
        {
            string plan = "<plan-strategy type=\"daily\"><daily-strategy type=\"exe-cycle\"><exe-cycle repeat-interval=\"2\">" +
                "<daily-frequency type=\"exe-cycle\"><exe-cycle time-unit=\"hour\" repeat-interval=\"1\"><duration-time><start-at>09:00</start-at><end-at>17:00</end-at></duration-time></exe-cycle></daily-frequency>" +
                "</exe-cycle></daily-strategy></plan-strategy>";

            Assert.IsType<DailyStrategyForCycle>(PlanStrategyFactory.CreatePlanStrategy(Scratch.Xml(plan), Scratch.State(T(5, 10, 8))));
            // With the window 09:00 to 17:00, 08:00 gives the window's start and 10:15 gives one
            // hour later.
            Assert.Equal(T(5, 10, 9), Scratch.Next(plan, T(5, 10, 8)));
            Assert.Equal(T(5, 10, 11, 15), Scratch.Next(plan, T(5, 10, 10, 15)));
            // a closed window skips repeat-interval days, counted from today on a first run...
            Assert.Equal(T(5, 12, 9), Scratch.Next(plan, T(5, 10, 23)));
            // ...and from the previous planned run after that
            Assert.Equal(T(5, 11, 9), Scratch.Next(plan, T(5, 10, 17, 5), T(5, 9, 17)));
        }

        [Fact]
        public void DailySequenceStrategy()
        {
            string plan = "<plan-strategy type=\"daily\"><daily-strategy type=\"exe-sequence\"><exe-sequence>" +
                "<day-point id=\"1\" occur-at=\"2024-05-10\"><daily-frequency type=\"exe-sequence\"><exe-sequence><time-point occur-at=\"08:00\" /><time-point occur-at=\"12:00\" /></exe-sequence></daily-frequency></day-point>" +
                "<day-point id=\"2\" occur-at=\"2024-05-20\" ref=\"1\" />" +
                "</exe-sequence></daily-strategy></plan-strategy>";

            // Day points May 10 and May 20 at 08:00 and 12:00: at 09:00 on May 10 the next is the
            // same day's 12:00.
            Assert.Equal(T(5, 10, 12), Scratch.Next(plan, T(5, 10, 9)));
            // today's points are over: the next day point, which borrows point 1's times
            Assert.Equal(T(5, 20, 8), Scratch.Next(plan, T(5, 10, 13)));
            // With a stored run of May 10 at 12:00, the next point after it is May 20, even when
            // checked on May 15.
            Assert.Equal(T(5, 20, 8), Scratch.Next(plan, T(5, 15, 13), T(5, 10, 12)));
            // Once the last point's last time has run, or the current date is past every point,
            // the sequence throws SequenceStrategyIsDoneException instead of returning a time.
            Assert.Throws<SequenceStrategyIsDoneException>(() => Scratch.Next(plan, T(5, 20, 13), T(5, 20, 12)));
            Assert.Throws<SequenceStrategyIsDoneException>(() => Scratch.Next(plan, T(5, 21, 0)));
        }

        [Fact]
        public void WeeklyComplexCycleStrategy()
        {
            // Tuesdays and Thursdays at 08:00, every second week (May 1st 2024 is a Wednesday)
            string plan = "<plan-strategy type=\"weekly\"><weekly-strategy type=\"complex-cycle\"><complex-cycle repeat-interval=\"2\">" +
                "<weekly-point id=\"1\" occur-at=\"2\">" + At0800 + "</weekly-point><weekly-point id=\"2\" occur-at=\"4\" ref=\"1\" />" +
                "</complex-cycle></weekly-strategy></plan-strategy>";

            // From Wednesday May 8 the next point is Thursday May 9; from Sunday May 12, which
            // opens a new week, its Tuesday May 14, with no two-week skip when no run is stored.
            Assert.Equal(T(5, 9, 8), Scratch.Next(plan, T(5, 8, 10)));
            Assert.Equal(T(5, 14, 8), Scratch.Next(plan, T(5, 12, 10)));
            // past the week's last point: the first point two weeks on
            Assert.Equal(T(5, 21, 8), Scratch.Next(plan, T(5, 10, 10)));
            // after a run on Thursday whose window has closed
            Assert.Equal(T(5, 21, 8), Scratch.Next(plan, T(5, 9, 9), T(5, 9, 8)));
            // A weekly plan of type cycle rather than complex-cycle is expected to give no
            // strategy at all.
            Assert.Null(PlanStrategyFactory.CreatePlanStrategy(Scratch.Xml(plan.Replace("type=\"complex-cycle\"", "type=\"cycle\"")), Scratch.State(T(5, 8, 10))));
        }

        [Fact]
        public void MonthlyCycleOnDaysOfMonth()
        {
            string plan = "<plan-strategy type=\"monthly\"><monthly-strategy type=\"exe-cycle\"><exe-cycle repeat-interval=\"1\"><exe-rule option=\"1\"><monthly-days>" +
                "<monthly-day id=\"1\" occur-at=\"15\">" + At0800 + "</monthly-day><monthly-day id=\"2\" occur-at=\"31\" ref=\"1\" />" +
                "</monthly-days></exe-rule></exe-cycle></monthly-strategy></plan-strategy>";
            string monthEnd = "<plan-strategy type=\"monthly\"><monthly-strategy type=\"exe-cycle\"><exe-cycle repeat-interval=\"3\"><exe-rule option=\"1\"><monthly-days>" +
                "<monthly-day id=\"1\" occur-at=\"0\">" + At0800 + "</monthly-day></monthly-days></exe-rule></exe-cycle></monthly-strategy></plan-strategy>";

            // Days 15 and 31 of every month: from April 2 the next is day 15.
            Assert.Equal(T(4, 15, 8), Scratch.Next(plan, T(4, 2, 10)));
            // day 31 of a 30-day month is its last day
            Assert.Equal(T(4, 30, 8), Scratch.Next(plan, T(4, 20, 10)));
            // the month is over: the start day of the next cycle
            Assert.Equal(T(5, 15, 8), Scratch.Next(plan, T(4, 30, 9)));
            // With a stored run on May 31, May's last listed day, a one-month cycle gives June's
            // first listed day, the 15th.
            Assert.Equal(T(6, 15, 8), Scratch.Next(plan, T(5, 31, 9), T(5, 31, 8)));
            // day 0 is the month's last day
            Assert.Equal(T(2, 29, 8), Scratch.Next(monthEnd, T(2, 10, 10)));
            // Every third month on its last day: after February 29 the next is May 31.
            Assert.Equal(T(5, 31, 8), Scratch.Next(monthEnd, T(2, 29, 9)));
        }

        [Fact]
        public void MonthlyCycleOnWeekdays()
        {
            // the Tuesday of each month's second week; weeks start on Sunday
            string plan = "<plan-strategy type=\"monthly\"><monthly-strategy type=\"exe-cycle\"><exe-cycle repeat-interval=\"1\"><exe-rule option=\"2\"><weekly-days>" +
                "<weekly-day id=\"1\" sequence=\"2\" occur-at=\"2\">" + At0800 + "</weekly-day></weekly-days></exe-rule></exe-cycle></monthly-strategy></plan-strategy>";

            // Week two of May 2024 runs from Sunday May 5 to Saturday May 11, so its Tuesday is
            // May 7; June's week two starts Sunday June 2, so its Tuesday is June 4.
            Assert.Equal(T(5, 7, 8), Scratch.Next(plan, T(5, 2, 10)));
            Assert.Equal(T(6, 4, 8), Scratch.Next(plan, T(5, 20, 10)));
            Assert.Equal(T(6, 4, 8), Scratch.Next(plan, T(5, 7, 9), T(5, 7, 8)));
            // A stored run on April 9 moves to the next month's point, May 7, which is still after
            // May 6.
            Assert.Equal(T(5, 7, 8), Scratch.Next(plan, T(5, 6, 9), T(4, 9, 8)));
        }

        [Fact]
        public void MonthlySequenceStrategy()
        {
            // March and September, on the 10th
            string plan = "<plan-strategy type=\"monthly\"><monthly-strategy type=\"exe-sequence\"><exe-sequence>" +
                "<month-point id=\"1\" occur-at=\"3\"><exe-rule option=\"1\"><monthly-days><monthly-day id=\"1\" occur-at=\"10\">" + At0800 + "</monthly-day></monthly-days></exe-rule></month-point>" +
                "<month-point id=\"2\" occur-at=\"9\" ref=\"1\" /></exe-sequence></monthly-strategy></plan-strategy>";

            // From February 5 the next is March 10, from May 5 September 10, and from November 5
            // it wraps to March 10 of 2025.
            Assert.Equal(T(3, 10, 8), Scratch.Next(plan, T(2, 5, 10)));
            Assert.Equal(T(9, 10, 8), Scratch.Next(plan, T(5, 5, 10)));
            Assert.Equal(new DateTime(2025, 3, 10, 8, 0, 0), Scratch.Next(plan, T(11, 5, 10)));
            // September's day has passed: March of the next year
            Assert.Equal(new DateTime(2025, 3, 10, 8, 0, 0), Scratch.Next(plan, T(9, 10, 9), T(9, 10, 8)));
        }

        [Fact]
        public void WeekOfMonthRules()
        {
            // Weeks start on Sunday and week 1 is the partial one holding the 1st: May 1 2024 is a
            // Wednesday, so May 4 is in week 1, May 5 in week 2 and May 31 in week 5; September 1
            // is a Sunday, so September 29 opens week 5.
            Assert.Equal(1, DateTimeExtensionHelper.GetWeekNumByDay(T(5, 4, 0)));
            Assert.Equal(2, DateTimeExtensionHelper.GetWeekNumByDay(T(5, 5, 0)));
            Assert.Equal(5, DateTimeExtensionHelper.GetWeekNumByDay(T(5, 31, 0)));
            Assert.Equal(5, DateTimeExtensionHelper.GetWeekNumByDay(T(9, 29, 0)));
            // a Monday of May's first week falls in April
            Assert.Equal(0, DateTimeExtensionHelper.GetDayOfMonthByDayOfWeekNum(1, 1, T(5, 1, 0)));
            // Arguments are read as week number then weekday, Sunday 0: week 1's Friday is May 3,
            // and week 6's Saturday, past May's five weeks, is expected as 31.
            Assert.Equal(3, DateTimeExtensionHelper.GetDayOfMonthByDayOfWeekNum(1, 5, T(5, 1, 0)));
            Assert.Equal(31, DateTimeExtensionHelper.GetDayOfMonthByDayOfWeekNum(6, 6, T(5, 1, 0)));
            // GetRealDay clamps a day to the month's length, so 31 becomes 30, and maps day 0 to
            // the last day.
            Assert.Equal(30, DateTimeExtensionHelper.GetRealDay(31, 30));
            Assert.Equal(28, DateTimeExtensionHelper.GetRealDay(0, 28));
        }

        [Theory]
        [InlineData("daily", "daily-strategy", "exe-once")]
        [InlineData("Daily", "daily-strategy", "exe-cycle")]
        [InlineData("monthly", "monthly-strategy", "complex-cycle")]
        public void UnknownPlanTypesGiveNoPlan(string type, string child, string childType)
        {
            // Each case leaves the child element empty; the factory is expected to return null
            // rather than throw.
            string plan = "<plan-strategy type=\"" + type + "\"><" + child + " type=\"" + childType + "\" /></plan-strategy>";
            Assert.Null(PlanStrategyFactory.CreatePlanStrategy(Scratch.Xml(plan), Scratch.State(T(5, 1, 0))));
        }
    }
}

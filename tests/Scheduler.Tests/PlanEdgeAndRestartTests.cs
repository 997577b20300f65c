using System;
using UFIDA.U8.IF.QuartzScheduler;
using Xunit;

namespace Scheduler.Tests
{
    /// <summary>Next run times at month and week edges, and an engine started again after a stop.</summary>
    public class PlanEdgeAndRestartTests
    {
        const string At0800 = "<daily-frequency type=\"exe-sequence\"><exe-sequence><time-point occur-at=\"08:00\" /></exe-sequence></daily-frequency>";

        static DateTime T(int month, int day, int hour)
        {
            return new DateTime(2024, month, day, hour, 0, 0);
        }

        [Fact]
        public void MonthlySequenceStartsOnTheMonthsLastDayAndSkipsAPassedFirstMonth()
        {
            string plan = "<plan-strategy type=\"monthly\"><monthly-strategy type=\"exe-sequence\"><exe-sequence>" +
                "<month-point id=\"1\" occur-at=\"2\"><exe-rule option=\"1\"><monthly-days><monthly-day id=\"1\" occur-at=\"31\">" + At0800 + "</monthly-day></monthly-days></exe-rule></month-point>" +
                "<month-point id=\"2\" occur-at=\"9\" ref=\"1\" /></exe-sequence></monthly-strategy></plan-strategy>";

            // day 31 in February is its last day
            Assert.Equal(T(2, 29, 8), Scratch.Next(plan, T(1, 5, 10)));
            // February's day has passed: September, not the past February date
            Assert.Equal(T(9, 30, 8), Scratch.Next(plan, T(2, 29, 9)));
        }

        [Fact]
        public void WeeklyComplexCycleRunsOnTodayWhenItIsTheLastPoint()
        {
            // Tuesdays and Thursdays at 08:00, every second week; the last run was Tuesday
            string plan = "<plan-strategy type=\"weekly\"><weekly-strategy type=\"complex-cycle\"><complex-cycle repeat-interval=\"2\">" +
                "<weekly-point id=\"1\" occur-at=\"2\">" + At0800 + "</weekly-point><weekly-point id=\"2\" occur-at=\"4\" ref=\"1\" />" +
                "</complex-cycle></weekly-strategy></plan-strategy>";

            Assert.Equal(T(5, 9, 8), Scratch.Next(plan, T(5, 9, 7), T(5, 7, 8)));
        }

        [Theory]
        [InlineData("1", "6")]   // Sundays of the first and the sixth week
        [InlineData("1", "0")]   // Sundays of the first and the last week
        public void MonthlyWeekdaysRollIntoAMonthWithFewerWeeks(string first, string second)
        {
            string plan = "<plan-strategy type=\"monthly\"><monthly-strategy type=\"exe-cycle\"><exe-cycle repeat-interval=\"1\"><exe-rule option=\"2\"><weekly-days>" +
                "<weekly-day id=\"1\" sequence=\"" + first + "\" occur-at=\"0\">" + At0800 + "</weekly-day>" +
                "<weekly-day id=\"2\" sequence=\"" + second + "\" occur-at=\"0\" ref=\"1\" /></weekly-days></exe-rule></exe-cycle></monthly-strategy></plan-strategy>";

            // March 2024 has six week rows, April five, and April's first week has no Sunday:
            // the last week's Sunday of April, with and without a stored next time
            Assert.Equal(T(4, 28, 8), Scratch.Next(plan, T(3, 31, 9)));
            Assert.Equal(T(4, 28, 8), Scratch.Next(plan, T(3, 31, 9), T(3, 31, 8)));
            // the same days as a month point starting in April
            string sequence = plan.Replace("<monthly-strategy type=\"exe-cycle\"><exe-cycle repeat-interval=\"1\">", "<monthly-strategy type=\"exe-sequence\"><exe-sequence><month-point id=\"1\" occur-at=\"4\">")
                .Replace("</exe-cycle></monthly-strategy>", "</month-point></exe-sequence></monthly-strategy>");
            Assert.Equal(T(4, 28, 8), Scratch.Next(sequence, T(3, 5, 9)));
        }

        [Theory]
        [InlineData("thread")]
        [InlineData("timer")]
        public void EngineStoppedAndStartedAgainRunsDueTasks(string engineType)
        {
            ScheduledTaskEngine engine = Scratch.DueCleanerEngine(Scratch.NewProgramDir(), engineType);
            IScheduledTask task = engine.ScheduledTasks["Cleaner"];

            DateTime started = DateTime.Now;
            engine.Start();
            Assert.True(Scratch.WaitFor(() => task.TaskStateContext.NextActionDateTime > started && task.TaskRunState == TaskRunState.Stopped));
            engine.Stop();

            task.TaskStateContext.NextActionDateTime = DateTime.Now.AddMinutes(-1);
            DateTime restarted = DateTime.Now;
            engine.Start();
            bool ranAgain = Scratch.WaitFor(() => task.TaskStateContext.NextActionDateTime > restarted && task.TaskRunState == TaskRunState.Stopped);
            engine.Stop();
            engine.Shutdown();
            Assert.True(ranAgain);
        }
    }
}

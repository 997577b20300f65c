/*
 * Tests the scheduler's per-task state file and how the engine decides when a task is due. Open
 * binds a TaskStateContext to one XML file and loads it. Engine writes a task list into a scratch
 * program directory and initialises a ScheduledTaskEngine over it, with the TaskStateContexts and
 * TaskExecutors folders beside it, so any state written beforehand with Scratch.WriteState is what
 * the engine picks up. The tests set CurrentDateTime on each task before asking whether it is due,
 * because every verdict is judged against that clock.
 */
using System;
using System.IO;
using System.Xml;
using UFIDA.U8.IF.QuartzScheduler;
using Xunit;

namespace Scheduler.Tests
{
    /// <summary>A task's saved state and when the engine takes it up.</summary>
    public class TaskStateTests
    {
        /// <summary>
        /// Init must come before Load. A file that does not exist yet loads as fresh state: no next
        /// run, and a successful last status, as the first test checks.
        /// </summary>
        static TaskStateContext Open(string file)
        {
            TaskStateContext ctx = new TaskStateContext();
            ctx.Init(new FileInfo(file));
            ctx.Load();
            return ctx;
        }

        /// <summary>
        /// The list is saved to disk as well as handed over parsed. The engine gets the file's
        /// path, and the finished-sequence test reads that file back to see the task disabled.
        /// </summary>
        static ScheduledTaskEngine Engine(string dir, string tasks)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(Scratch.TaskList(tasks));
            string file = Path.Combine(dir, "QuartzScheduledTasks.xml");
            doc.Save(file);
            ScheduledTaskEngine engine = new ScheduledTaskEngine(new LogHelper("QuartzScheduler"));
            engine.Init(doc, file, new DirectoryInfo(Path.Combine(dir, "TaskStateContexts")), new DirectoryInfo(Path.Combine(dir, "TaskExecutors")));
            return engine;
        }

        [Fact]
        public void StateIsSavedAndResetKeepsTheLastResult()
        {
            // A new file name on each run ensures that no earlier state is loaded.
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml");
            TaskStateContext ctx = Open(file);
            Assert.True(ctx.IsNullForNextActionDateTime);
            Assert.True(ctx.LastPerformStatus.Success);

            ctx.NextActionDateTime = new DateTime(2024, 5, 10, 8, 0, 0);
            ctx.LastPerformStatus.Success = false;
            ctx.LastPerformStatus.Description = "failed";
            // Saving and then opening a second context proves the values reached the file and did
            // not just stay in memory.
            ctx.Save();
            TaskStateContext reloaded = Open(file);
            Assert.Equal(new DateTime(2024, 5, 10, 8, 0, 0), reloaded.NextActionDateTime);
            Assert.False(reloaded.IsNullForNextActionDateTime);
            Assert.Equal("failed", reloaded.LastPerformStatus.Description);

            // Reset clears the saved next run, but the reload still shows the failed status, so
            // the last result survives a reset.
            reloaded.Reset();
            TaskStateContext reset = Open(file);
            Assert.True(reset.IsNullForNextActionDateTime);
            Assert.False(reset.LastPerformStatus.Success);
        }

        [Fact]
        public void TaskIsDueOnlyWithinItsDatesAndAtItsNextRun()
        {
            string dir = Scratch.NewProgramDir();
            DateTime now = DateTime.Now;
            // A start one day ahead keeps "NotYet" from running even though its plan is hourly,
            // and an end one day back makes "Expired" overtime.
            string from = "<duration-date><start-at>" + now.AddDays(1).ToString("yyyy-MM-dd HH:mm:ss") + "</start-at></duration-date>";
            string until = "<duration-date><end-at>" + now.AddDays(-1).ToString("yyyy-MM-dd HH:mm:ss") + "</end-at></duration-date>";
            // The sequence's only day point lies in the past, so "Done" has no next run to work
            // out, and it has no saved state either.
            string done = "<plan-strategy type=\"daily\"><daily-strategy type=\"exe-sequence\"><exe-sequence><day-point id=\"1\" occur-at=\"2020-01-01\">" +
                "<daily-frequency type=\"exe-sequence\"><exe-sequence><time-point occur-at=\"08:00\" /></exe-sequence></daily-frequency></day-point></exe-sequence></daily-strategy></plan-strategy>";
            // "Due" fell due a minute ago and "Later" falls due in five minutes; "New" gets no
            // state file at all.
            Scratch.WriteState(dir, "Due", now.AddMinutes(-1));
            Scratch.WriteState(dir, "Later", now.AddMinutes(5));
            ScheduledTaskEngine engine = Engine(dir, Scratch.Task("NotYet", Scratch.HourlyPlan, from) + Scratch.Task("Expired", Scratch.HourlyPlan, until)
                + Scratch.Task("Due", Scratch.HourlyPlan) + Scratch.Task("Later", Scratch.HourlyPlan) + Scratch.Task("New", Scratch.HourlyPlan)
                + Scratch.Task("Done", done));
            // tasks without a start date start when they are loaded
            foreach (IScheduledTask task in engine.ScheduledTasks.Values)
                task.CurrentDateTime = DateTime.Now;

            Assert.False(engine.ScheduledTasks["NotYet"].NeedImmediatelyExecute);
            Assert.True(engine.ScheduledTasks["Expired"].IsOvertime);
            Assert.False(engine.ScheduledTasks["Due"].IsOvertime);
            // "Due" is inside its dates and past its saved next run, so it is the only one that
            // runs at once.
            Assert.True(engine.ScheduledTasks["Due"].NeedImmediatelyExecute);
            Assert.False(engine.ScheduledTasks["Later"].NeedImmediatelyExecute);
            // a new task first works out and saves its next run
            Assert.False(engine.ScheduledTasks["New"].NeedImmediatelyExecute);
            // Asking "New" whether it is due makes the engine write New.xml; a non-empty next-at
            // shows that a run time was computed and saved.
            Assert.NotEqual("", Scratch.ReadState(Path.Combine(dir, "TaskStateContexts", "New.xml")).SelectSingleNode("//next-at").InnerText);
            // a plan that cannot be worked out leaves the task waiting
            Assert.False(engine.ScheduledTasks["Done"].NeedImmediatelyExecute);
            Assert.True(engine.ScheduledTasks["Done"].TaskStateContext.IsNullForNextActionDateTime);
        }

        [Fact]
        public void FinishedSequenceDisablesTheTask()
        {
            string dir = Scratch.NewProgramDir();
            // A single day point yesterday at 08:00, matched by state saying the next run was
            // yesterday at 08:00, makes that run the sequence's last.
            string plan = "<plan-strategy type=\"daily\"><daily-strategy type=\"exe-sequence\"><exe-sequence><day-point id=\"1\" occur-at=\"" + DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd") + "\">" +
                "<daily-frequency type=\"exe-sequence\"><exe-sequence><time-point occur-at=\"08:00\" /></exe-sequence></daily-frequency></day-point></exe-sequence></daily-strategy></plan-strategy>";
            Scratch.WriteState(dir, "Once", DateTime.Today.AddDays(-1).AddHours(8));
            ScheduledTaskEngine engine = Engine(dir, Scratch.Task("Once", plan));
            IScheduledTask task = engine.ScheduledTasks["Once"];
            task.CurrentDateTime = DateTime.Now;
            // Execute is called directly, with the task marked Running as if the engine had
            // started it.
            task.TaskRunState = TaskRunState.Running;

            task.Execute();

            Assert.Equal(TaskRunState.Stopped, task.TaskRunState);
            // With no point left, the next run becomes DateTime.MaxValue and the task stops.
            Assert.Equal(DateTime.MaxValue, task.TaskStateContext.NextActionDateTime);
            // The disable is written into the task list file itself, not only kept in memory.
            Assert.Contains("enabled=\"false\"", File.ReadAllText(Path.Combine(dir, "QuartzScheduledTasks.xml")));
        }
    }
}

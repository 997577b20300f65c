/*
 * Runs the scheduler end to end: the service's start and stop handlers, the engine's timer,
 * reloading of a changed task list, executor loading with a real clear of a log store, and the
 * logger. Parallel runs are turned off for the assembly because these tests share the static
 * TaskExecutorFactory.TaskExecutorDir, the EAILOG_STORE environment variable and, in the first
 * test, the log and state files in the test run's own folder.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml;
using UFIDA.U8.IF.QuartzScheduler;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Scheduler.Tests
{
    /// <summary>One test per job, through the program's own joins.</summary>
    public class JobTests
    {
        [Fact]
        public void ServiceStartsEngineFromProgramFolderAndStops()
        {
            // the shipped task list and logging configuration sit beside the executable
            string dir = Scratch.BinDir;
            Directory.CreateDirectory(Path.Combine(dir, "TaskExecutors"));
            // The engine loads executors from TaskExecutors under the program folder, so the built
            // cleaner is copied there, overwriting a copy left by an earlier run.
            File.Copy(Path.Combine(dir, "EAILogGarbagesCleaner.dll"), Path.Combine(dir, "TaskExecutors", "EAILogGarbagesCleaner.dll"), true);
            string log = Path.Combine(dir, "QuartzScheduler.log");
            string state = Path.Combine(dir, "TaskStateContexts", "EAILogGarbagesCleaner.xml");
            // Old log and state files are removed so the wait and the text checks below see only
            // this run's output.
            File.Delete(log);
            if (File.Exists(state)) File.Delete(state);

            QuartzSchedulerNTSrv service = new QuartzSchedulerNTSrv();
            // OnStart and OnStop are not public, so they are called through reflection; OnStart
            // takes the usual string argument array.
            MethodInfo onStart = typeof(QuartzSchedulerNTSrv).GetMethod("OnStart", BindingFlags.Instance | BindingFlags.NonPublic);
            MethodInfo onStop = typeof(QuartzSchedulerNTSrv).GetMethod("OnStop", BindingFlags.Instance | BindingFlags.NonPublic);
            DateTime started = DateTime.Now;
            onStart.Invoke(service, new object[] { new string[0] });
            try
            {
                Assert.True(Scratch.WaitFor(() => File.Exists(state)));
            }
            finally
            {
                // Stopping in finally keeps the engine from running on after a failed wait; the
                // log text is read only after this stop.
                onStop.Invoke(service, null);
            }

            DateTime nextAt = DateTime.Parse(Scratch.ReadState(state).SelectSingleNode("//next-at").InnerText);
            // The shipped task list must give a next run within two minutes of the start.
            Assert.InRange(nextAt, started, started.AddMinutes(2));
            string text = File.ReadAllText(log);
            Assert.Contains("EAILogGarbagesCleaner Init:", text);
            Assert.Contains("石英钟定时任务调度器停止", text);
        }

        [Fact]
        public void EngineRunsDueTaskOnTimerAndKeepsItsState()
        {
            string dir = Scratch.NewProgramDir();
            ScheduledTaskEngine engine = Scratch.DueCleanerEngine(dir);
            string state = Path.Combine(dir, "TaskStateContexts", "Cleaner.xml");
            IScheduledTask task = engine.ScheduledTasks["Cleaner"];
            DateTime started = DateTime.Now;

            engine.Start();
            // A run counts as over only when its next time has moved past the start and the task
            // is back in Stopped.
            bool ran = Scratch.WaitFor(() => task.TaskStateContext.NextActionDateTime > started && task.TaskRunState == TaskRunState.Stopped);
            engine.Stop();
            engine.Shutdown();

            Assert.True(ran);
            XmlDocument saved = Scratch.ReadState(state);
            Assert.True(DateTime.Parse(saved.SelectSingleNode("//next-at").InnerText) > started);
            Assert.True(DateTime.Parse(saved.SelectSingleNode("//execute-at").InnerText) >= started.AddSeconds(-1));
        }

        [Fact]
        public void ServiceReloadsTasksWhenTheTaskListChanges()
        {
            string dir = Scratch.NewProgramDir();
            string file = Path.Combine(dir, "QuartzScheduledTasks.xml");
            File.WriteAllText(file, Scratch.TaskList(Scratch.Task("Cleaner", Scratch.HourlyPlan)));
            // The stored next run is a day ahead, so the task does not run during the test and
            // only the reload is exercised.
            Scratch.WriteState(dir, "Cleaner", DateTime.Now.AddDays(1));
            QuartzSchedulerService service = new QuartzSchedulerService(dir);
            service.Begin();
            try
            {
                // Adding modify="true" marks the task as changed; the service is expected to log
                // that it clears the task's state context and to write the list back without the
                // flag.
                File.WriteAllText(file, Scratch.TaskList(Scratch.Task("Cleaner", Scratch.HourlyPlan).Replace("enabled=\"true\"", "enabled=\"true\" modify=\"true\"")));
                // ReadShared is used because the logger may still hold the log file open.
                Assert.True(Scratch.WaitFor(() => Scratch.ReadShared(Path.Combine(dir, "QuartzScheduler.log")).Contains("清除任务状态上下文")));
            }
            finally
            {
                service.End();
            }
            // the changed task starts again from a fresh state
            Assert.DoesNotContain("modify=\"true\"", File.ReadAllText(file));
        }

        [Fact]
        public void ExecutorIsLoadedFromTaskExecutorsAndReadsItsPolicy()
        {
            string dir = Scratch.NewProgramDir();
            // The factory's executor folder is static, so it must point at this test's folder
            // before loading.
            TaskExecutorFactory.TaskExecutorDir = Path.Combine(dir, "TaskExecutors");
            XmlElement node = Scratch.Xml(Scratch.Executor.Replace("interval=\"30\" timeUnit=\"day\"", "interval=\"2\" timeUnit=\"week\" rule=\"all\""));

            ITaskExecutor executor = TaskExecutorFactory.GetTaskExecutor(node, new LogHelper("QuartzScheduler"));

            Assert.Equal("EAILogGarbagesCleaner.EAILogGarbagesCleaner", executor.GetType().FullName);
            // Rule all with two weeks maps to interval 2, time unit 1 and rule 0.
            Assert.Equal(new[] { 2, 1, 0 }, ExecutorPolicyTests.Policy(executor));
            // the EAILog.clsLog component, found by its ProgID in the program's folder, clears the store it is pointed at:
            // with rule "all" every entry older than two weeks goes, failed or not
            string store = Path.Combine(dir, "EAILog.xml");
            // Entries are 20, 15 and 10 days old; against a 14-day limit the first two go, the
            // failed one included, and only the 10-day entry stays.
            File.WriteAllText(store, "<eai-log>" +
                "<entry time=\"" + XmlConvert.ToString(DateTime.Now.AddDays(-20), XmlDateTimeSerializationMode.Local) + "\" success=\"true\">old</entry>" +
                "<entry time=\"" + XmlConvert.ToString(DateTime.Now.AddDays(-15), XmlDateTimeSerializationMode.Local) + "\" success=\"false\">old failed</entry>" +
                "<entry time=\"" + XmlConvert.ToString(DateTime.Now.AddDays(-10), XmlDateTimeSerializationMode.Local) + "\" success=\"true\">recent</entry></eai-log>");
            Environment.SetEnvironmentVariable("EAILOG_STORE", store);
            string msg = "";
            try
            {
                Assert.True(executor.Execute(ref msg));
            }
            finally
            {
                // Clearing the variable in finally keeps later tests from pointing the component
                // at this store.
                Environment.SetEnvironmentVariable("EAILOG_STORE", null);
            }
            Assert.Equal(new[] { "recent" }, Scratch.ReadState(store).SelectNodes("/eai-log/entry").Cast<XmlNode>().Select(e => e.InnerText));
        }

        [Fact]
        public void LogHelperWritesWhereTheLoggingConfigurationSays()
        {
            string dir = Scratch.NewProgramDir();
            // The service is built only for its effect: after it, the logger is expected to write
            // into this folder's QuartzScheduler.log.
            new QuartzSchedulerService(dir);
            LogHelper logger = new LogHelper("QuartzScheduler");

            logger.WriteError("清除任务状态上下文失败！", new Exception("outer", new InvalidOperationException("inner")));
            // A warning with empty text is expected to write nothing, so no line may contain
            // Warning.
            logger.WriteWarning("");

            string[] lines = File.ReadAllLines(Path.Combine(dir, "QuartzScheduler.log"));
            Assert.Contains("Error [QuartzScheduler] EventId=100 Priority=1 清除任务状态上下文失败！: outer 在 ", lines[0]);
            Assert.Contains(lines, l => l.Contains("System.InvalidOperationException"));
            Assert.DoesNotContain(lines, l => l.Contains("Warning"));
        }
    }
}

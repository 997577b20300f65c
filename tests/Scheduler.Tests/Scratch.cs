/*
 * Builds what the scheduler tests run against: a program folder in the temp directory holding the
 * cleaner executor and the scheduler's config file, task list and task state XML, an engine whose
 * one task is already due, and plan strategies over a fixed current time. WaitFor and ReadShared
 * let the tests watch a running engine from outside, by polling and by reading files it may hold
 * open.
 */
using System;
using System.IO;
using System.Threading;
using System.Xml;
using UFIDA.U8.IF.QuartzScheduler;

namespace Scheduler.Tests
{
    /// <summary>Folders, task lists and task states made for the tests.</summary>
    static class Scratch
    {
        /// <summary>
        /// The test run's output folder, from which the built cleaner assembly and the scheduler's
        /// config file are copied.
        /// </summary>
        public static readonly string BinDir = AppDomain.CurrentDomain.BaseDirectory;

        /// <summary>
        /// The cleaner as a task executor with a 30-day clear policy; Task appends it to every task
        /// it builds.
        /// </summary>
        public const string Executor =
            "<task-executor name=\"EAILogGarbagesCleaner\" type=\"EAILogGarbagesCleaner.EAILogGarbagesCleaner,EAILogGarbagesCleaner\">" +
            "<executor-configuration><eaiLogClearPolicy interval=\"30\" timeUnit=\"day\" /></executor-configuration></task-executor>";

        /// <summary>
        /// Runs every day, each hour, within a window covering the whole day.
        /// </summary>
        public const string HourlyPlan =
            "<plan-strategy type=\"daily\"><daily-strategy type=\"exe-cycle\"><exe-cycle repeat-interval=\"1\">" +
            "<daily-frequency type=\"exe-cycle\"><exe-cycle time-unit=\"hour\" repeat-interval=\"1\">" +
            "<duration-time><start-at>00:00:00</start-at><end-at>23:59:59</end-at></duration-time>" +
            "</exe-cycle></daily-frequency></exe-cycle></daily-strategy></plan-strategy>";

        /// <summary>A program folder: the logging configuration and TaskExecutors\ with 049.</summary>
        public static string NewProgramDir()
        {
            // A new GUID per call gives each test its own folder, so state and log files from
            // different tests never collide.
            string dir = Path.Combine(Path.GetTempPath(), "scheduler-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(dir, "TaskExecutors"));
            Directory.CreateDirectory(Path.Combine(dir, "TaskStateContexts"));
            File.Copy(Path.Combine(BinDir, "EAILogGarbagesCleaner.dll"), Path.Combine(dir, "TaskExecutors", "EAILogGarbagesCleaner.dll"));
            File.Copy(Path.Combine(BinDir, "UFIDA.U8.IF.QuartzScheduler.dll.config"), Path.Combine(dir, "UFIDA.U8.IF.QuartzScheduler.dll.config"));
            return dir;
        }

        public static string TaskList(string tasks, string engineType = "timer")
        {
            // The default engine type is timer; elapsedTime is set on the same configuration
            // element.
            return "<scheduled-tasks><configuration elapsedTime=\"100\" engineType=\"" + engineType + "\" /><tasks>" + tasks + "</tasks></scheduled-tasks>";
        }

        public static string Task(string name, string plan, string extra = "")
        {
            return "<task name=\"" + name + "\" enabled=\"true\"><description>test</description>" + extra + plan + Executor + "</task>";
        }

        public static void WriteState(string dir, string task, DateTime nextAt)
        {
            // next-at is written with DateTime's default ToString, in the current culture's
            // format, which is the same format that DateTime.Parse reads back in the tests.
            File.WriteAllText(Path.Combine(dir, "TaskStateContexts", task + ".xml"),
                "<task-state-context task=\"" + task + "\"><last-perform-status><execute-at></execute-at><success></success>" +
                "<description></description></last-perform-status><next-at>" + nextAt + "</next-at></task-state-context>");
        }

        /// <summary>An engine (not started) over the program folder, with the hourly Cleaner task due a minute ago.</summary>
        public static ScheduledTaskEngine DueCleanerEngine(string dir, string engineType = "timer")
        {
            // A next run one minute in the past makes the task due as soon as the engine starts.
            WriteState(dir, "Cleaner", DateTime.Now.AddMinutes(-1));
            XmlDocument tasks = new XmlDocument();
            tasks.LoadXml(TaskList(Task("Cleaner", HourlyPlan), engineType));
            ScheduledTaskEngine engine = new ScheduledTaskEngine(new LogHelper("QuartzScheduler"));
            engine.Init(tasks, Path.Combine(dir, "QuartzScheduledTasks.xml"),
                new DirectoryInfo(Path.Combine(dir, "TaskStateContexts")), new DirectoryInfo(Path.Combine(dir, "TaskExecutors")));
            return engine;
        }

        public static XmlDocument ReadState(string stateFile)
        {
            XmlDocument doc = new XmlDocument();
            doc.Load(stateFile);
            return doc;
        }

        public static XmlElement Xml(string xml)
        {
            XmlDocument doc = new XmlDocument();
            doc.LoadXml(xml);
            return doc.DocumentElement;
        }

        /// <summary>A fresh task state at the given time, with a planned next run when one is given.</summary>
        public static ITaskStateContext State(DateTime now, DateTime? nextAt = null)
        {
            TaskStateContext ctx = new TaskStateContext();
            // A new random file name per call keeps states from sharing a file.
            ctx.Init(new FileInfo(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".xml")));
            ctx.Load();
            // Plans compute from this fixed time, not from the clock; leaving the stored next run
            // unset is how the plan tests model a first run.
            ctx.CurrentDateTime = now;
            if (nextAt.HasValue)
                ctx.NextActionDateTime = nextAt.Value;
            return ctx;
        }

        public static DateTime Next(string planXml, DateTime now, DateTime? nextAt = null)
        {
            // A plan the factory does not support yields null here and so a
            // NullReferenceException; the tests for such plans call the factory directly.
            return PlanStrategyFactory.CreatePlanStrategy(Xml(planXml), State(now, nextAt)).ComputedNextActionDateTime();
        }

        public static bool WaitFor(Func<bool> condition, int seconds = 10)
        {
            DateTime until = DateTime.Now.AddSeconds(seconds);
            // Polls every 100 ms; the result is false only when a check made after the deadline
            // still fails.
            while (!condition())
            {
                if (DateTime.Now > until) return false;
                Thread.Sleep(100);
            }
            return true;
        }

        public static string ReadShared(string file)
        {
            if (!File.Exists(file)) return "";
            // FileShare.ReadWrite lets this open a log the running logger still has open for
            // writing; a missing file reads as empty, so polling can begin before the file exists.
            using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            using (StreamReader reader = new StreamReader(fs))
                return reader.ReadToEnd();
        }
    }
}

/*
 * Tests how the EAILogGarbagesCleaner executor reads its clear policy from an
 * executor-configuration element, and how TaskExecutorFactory treats bad executor entries. Policy
 * reads the executor's three private policy fields by reflection, so these tests and JobTests
 * depend on the names _iInterval, _iTimeUnit and _iRule staying as they are.
 */
using System;
using System.IO;
using System.Reflection;
using UFIDA.U8.IF.QuartzScheduler;
using Xunit;

namespace Scheduler.Tests
{
    /// <summary>Loading executor plug-ins, and 049's clear policy.</summary>
    public class ExecutorPolicyTests
    {
        /// <summary>interval, time unit code and rule code, as 049 hands them to EAILog.clsLog.</summary>
        internal static int[] Policy(ITaskExecutor executor)
        {
            // GetField returns null for a name that does not exist, and the GetValue call on it
            // then throws NullReferenceException; each field must also hold an int, or the cast
            // throws.
            Func<string, int> field = name => (int)executor.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(executor);
            return new[] { field("_iInterval"), field("_iTimeUnit"), field("_iRule") };
        }

        /// <summary>
        /// The cases expect day and year as time unit 0, week as 1 and Month as 2 whatever its
        /// case, rule ALL as 0, and a missing, empty or normal rule as 1.
        /// </summary>
        [Theory]
        [InlineData("interval=\"30\" timeUnit=\"day\"", 30, 0, 1)]
        [InlineData("interval=\"3\" timeUnit=\"Month\" rule=\"ALL\"", 3, 2, 0)]
        [InlineData("interval=\"3\" timeUnit=\"year\" rule=\"\"", 3, 0, 1)]
        [InlineData("interval=\"1\" timeUnit=\"week\" rule=\"normal\"", 1, 1, 1)]
        public void CleanerReadsItsClearPolicy(string policy, int interval, int timeUnit, int rule)
        {
            ITaskExecutor cleaner = new EAILogGarbagesCleaner.EAILogGarbagesCleaner();
            cleaner.Init(Scratch.Xml("<executor-configuration><eaiLogClearPolicy " + policy + " /></executor-configuration>"), new LogHelper("QuartzScheduler"));
            Assert.Equal(new[] { interval, timeUnit, rule }, Policy(cleaner));
        }

        [Fact]
        public void CleanerRejectsAPolicyWithoutInterval()
        {
            ITaskExecutor cleaner = new EAILogGarbagesCleaner.EAILogGarbagesCleaner();
            // A missing interval is expected to surface as NullReferenceException and a
            // non-numeric one as FormatException, both straight out of Init.
            Assert.Throws<NullReferenceException>(() => cleaner.Init(
                Scratch.Xml("<executor-configuration><eaiLogClearPolicy timeUnit=\"day\" /></executor-configuration>"), new LogHelper("QuartzScheduler")));
            Assert.Throws<FormatException>(() => cleaner.Init(
                Scratch.Xml("<executor-configuration><eaiLogClearPolicy interval=\"often\" timeUnit=\"day\" /></executor-configuration>"), new LogHelper("QuartzScheduler")));
        }

        [Fact]
        public void ExecutorLoadingErrors()
        {
            string dir = Scratch.NewProgramDir();
            TaskExecutorFactory.TaskExecutorDir = Path.Combine(dir, "TaskExecutors");
            Func<string, string, ITaskExecutor> load = (name, type) => TaskExecutorFactory.GetTaskExecutor(
                Scratch.Xml("<task-executor name=\"" + name + "\" type=\"" + type + "\" />"), new LogHelper("QuartzScheduler"));

            // The factory is expected to return null for the name ESBService, for a type without
            // an assembly part and for an unknown type in a known assembly, but to let
            // FileNotFoundException through when the named assembly cannot be found.
            Assert.Null(load("ESBService", "EAILogGarbagesCleaner.EAILogGarbagesCleaner,EAILogGarbagesCleaner"));
            Assert.Null(load("cleaner", "EAILogGarbagesCleaner.EAILogGarbagesCleaner"));
            Assert.Null(load("cleaner", "EAILogGarbagesCleaner.NoSuchCleaner,EAILogGarbagesCleaner"));
            Assert.Throws<FileNotFoundException>(() => load("cleaner", "Other.Cleaner,Other"));
        }
    }
}

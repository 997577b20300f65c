/*
 * Checks that VBLogger writes through U8Log to log4net. Capture replaces the root appenders of
 * U8Log's repository with one in-memory appender at a chosen level, so each test reads back
 * exactly the events logged since its own Capture. The root logger is shared by the whole process.
 */
using System.Linq;
using log4net;
using log4net.Appender;
using log4net.Core;
using log4net.Repository.Hierarchy;
using SelsaRo.U8.Framework.Log;
using VBLog;
using Xunit;

namespace Framework.Tests
{
    /// <summary>Job: the VB logging facade (part 103) writing through U8Log to log4net.</summary>
    public class VBLogTests
    {
        private static MemoryAppender Capture(Level level)
        {
            Hierarchy h = (Hierarchy)LogManager.GetRepository(typeof(U8Log).Assembly);
            MemoryAppender appender = new MemoryAppender();
            h.Root.RemoveAllAppenders();
            h.Root.AddAppender(appender);
            h.Root.Level = level;
            // An unconfigured log4net hierarchy counts as disabled and drops events, so it is
            // marked configured.
            h.Configured = true;
            return appender;
        }

        [Fact]
        public void MessagesGoToTheLoggerNamedBySetName()
        {
            MemoryAppender appender = Capture(Level.All);
            IVBLog log = new VBLogger();
            log.Info("before");
            log.SetName("Voucher");
            log.Error("failed");

            LoggingEvent[] events = appender.GetEvents();
            // Messages before SetName go to the logger "VB"; messages after it go to the logger it
            // names.
            Assert.Equal(new[] { "VB", "Voucher" }, events.Select(e => e.LoggerName).ToArray());
            Assert.Equal(new[] { Level.Info, Level.Error }, events.Select(e => e.Level).ToArray());
            Assert.Equal("failed", events[1].RenderedMessage);
        }

        [Fact]
        public void LevelsBelowTheConfiguredOneAreDropped()
        {
            MemoryAppender appender = Capture(Level.Warn);
            VBLogger logger = new VBLogger();
            IVBLog log = logger;
            log.Debug("d");
            log.Info("i");
            log.Warn("w");
            log.Fatal("f");

            // The enabled flags follow the root level: Warn passes warn and fatal and drops debug
            // and info.
            Assert.False(logger.IsDebugEnabled);
            Assert.True(logger.IsWarnEnabled);
            Assert.Equal(new[] { "w", "f" }, appender.GetEvents().Select(e => e.RenderedMessage).ToArray());
        }
    }
}

using System;
using System.IO;
using log4net;

namespace SelsaRo.U8.Framework.Log
{
    /// <summary>
    /// A named logger of the program, written through log4net. Logging is configured once per
    /// process: from log4net.config beside the program when there is one, else from a log4net
    /// section of the program's own config file; with neither, nothing is written.
    /// </summary>
    public class U8Log
    {
        private static readonly object configLock = new object();
        private static bool configured;
        private readonly ILog log;

        public U8Log(string name)
        {
            Configure();
            log = LogManager.GetLogger(typeof(U8Log).Assembly, name);
        }

        private static void Configure()
        {
            lock (configLock)
            {
                if (configured)
                {
                    return;
                }
                configured = true;
                string file = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "log4net.config");
                if (File.Exists(file))
                {
                    log4net.Config.XmlConfigurator.ConfigureAndWatch(LogManager.GetRepository(typeof(U8Log).Assembly), new FileInfo(file));
                }
                else if (System.Configuration.ConfigurationManager.GetSection("log4net") != null)
                {
                    log4net.Config.XmlConfigurator.Configure(LogManager.GetRepository(typeof(U8Log).Assembly));
                }
            }
        }

        public bool IsDebugEnabled { get { return log.IsDebugEnabled; } }
        public bool IsInfoEnabled { get { return log.IsInfoEnabled; } }
        public bool IsWarnEnabled { get { return log.IsWarnEnabled; } }
        public bool IsErrorEnabled { get { return log.IsErrorEnabled; } }
        public bool IsFatalEnabled { get { return log.IsFatalEnabled; } }

        public void Debug(object message) { log.Debug(message); }
        public void Info(object message) { log.Info(message); }
        public void Warn(object message) { log.Warn(message); }
        public void Error(object message) { log.Error(message); }
        public void Fatal(object message) { log.Fatal(message); }
    }
}

using SelsaRo.U8.Framework.Log;

namespace SelsaRo.U8.WELNOREN.Log
{
    /// <summary>
    /// Whether the modules' debug log (logger WELNOREN.Debug at level DEBUG) and trace log (logger
    /// WELNOREN.Trace at level INFO) are switched on in the log4net settings.
    /// </summary>
    public sealed class WELNORENLogManager
    {
        internal const string DebugLoggerName = "WELNOREN.Debug";
        internal const string TraceLoggerName = "WELNOREN.Trace";

        private WELNORENLogManager() { }

        public static bool DebugLogEnabled
        {
            get { return new U8Log(DebugLoggerName).IsDebugEnabled; }
        }

        public static bool TraceLogEnabled
        {
            get { return new U8Log(TraceLoggerName).IsInfoEnabled; }
        }
    }
}

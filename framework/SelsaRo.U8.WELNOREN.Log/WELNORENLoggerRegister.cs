/*
 * Adds log listeners to the process-wide Trace listener collection, at most one of each kind, with
 * one lock shared by both register methods. Once both are registered, each message written to
 * Trace is logged twice: by the debug logger at DEBUG and by the trace logger at INFO.
 */
using System.Diagnostics;
using SelsaRo.U8.Framework.Log;

namespace SelsaRo.U8.WELNOREN.Log
{
    /// <summary>
    /// Registers, once per process, a listener that writes what the modules write to Debug/Trace
    /// into the debug log or the trace log.
    /// </summary>
    public sealed class WELNORENLoggerRegister
    {
        private static readonly object __lock = new object();
        private static bool __debugRegistered;
        private static bool __traceRegistered;

        private WELNORENLoggerRegister() { }

        public static void RegisterToDebugCatalog()
        {
            lock (__lock)
            {
                // The flag is checked and set under the lock, so concurrent first calls still add
                // only one listener.
                if (__debugRegistered) return;
                __debugRegistered = true;
                Trace.Listeners.Add(new __LogListener(new U8Log(WELNORENLogManager.DebugLoggerName), true));
            }
        }

        public static void RegisterToTraceCatalog()
        {
            lock (__lock)
            {
                if (__traceRegistered) return;
                __traceRegistered = true;
                Trace.Listeners.Add(new __LogListener(new U8Log(WELNORENLogManager.TraceLoggerName), false));
            }
        }

        private sealed class __LogListener : TraceListener
        {
            private readonly U8Log __log;
            private readonly bool __debug;

            public __LogListener(U8Log log, bool debug)
            {
                __log = log;
                __debug = debug;
            }

            public override void Write(string message)
            {
                // Partial writes are not buffered, so each Write becomes its own log entry.
                WriteLine(message);
            }

            public override void WriteLine(string message)
            {
                if (__debug) __log.Debug(message); else __log.Info(message);
            }
        }
    }
}

using System;
using System.Diagnostics;

namespace SelsaRo.U8.WELNOREN.Common
{
    /// <summary>Tracing of exceptions that the caller handles itself.</summary>
    public sealed class Utils
    {
        private Utils() { }

        /// <summary>Writes the exception with the place it was caught to the trace listeners.</summary>
        public static void TraceWriteException(Exception e, string position)
        {
            Trace.WriteLine(position + ": " + e.ToString());
        }
    }
}

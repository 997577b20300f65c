// Stand-in for the HRRptDBWrap component: its trace log, written to the trace listeners of the process.
namespace HRRptDBWrap
{
    using System;
    using System.Diagnostics;

    public partial class Log
    {
        /// <summary>Appends a line, with the time, to the trace.</summary>
        public static void Append(string message)
        {
            Trace.WriteLine(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss ") + message, "HRRptDBWrap");
        }
    }
}

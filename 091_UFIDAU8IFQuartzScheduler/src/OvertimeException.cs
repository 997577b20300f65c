/*
 * Signals that no run remains for the current day. DailyFrequency.GetNextTime throws it in
 * sequence mode.
 */
using System;

namespace UFIDA.U8.IF.QuartzScheduler
{
    public class OvertimeException:Exception
    {
        public OvertimeException():base()
        {}
        public OvertimeException(string message) : base(message) { }

        public OvertimeException(string message, Exception innerException) : base(message, innerException) { }
    }
}

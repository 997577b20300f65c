/*
 * Logging contract for the scheduler: errors with an optional exception or priority, and warnings
 * with an optional priority.
 */
using System;

namespace UFIDA.U8.IF.QuartzScheduler
{
    public interface ILogHelper
    {
        void WriteError(string sErrorMsg, Exception ex);

        void WriteError(string sErrorMsg, int iPriority);

        void WriteError(string sErrorMsg);

        void WriteError(Exception ex);

        void WriteWarning(string sErrorMsg, int iPriority);

        void WriteWarning(string sErrorMsg);
    }
}

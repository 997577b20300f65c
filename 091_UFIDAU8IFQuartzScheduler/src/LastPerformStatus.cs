/*
 * Plain record of a task's last run: its time, a description, and a success flag that starts true.
 */
using System;

namespace UFIDA.U8.IF.QuartzScheduler
{
    public class LastPerformStatus
    {
        public DateTime ExecuteAt;
        public string Description;
        public bool Success = true;
    }
}

/*
 * Single-method contract that computes a task's next run date and time.
 */
using System;

namespace UFIDA.U8.IF.QuartzScheduler
{
    public interface ITaskPerformPlanCalculator
    {
        DateTime ComputedNextActionDateTime();
    }


}

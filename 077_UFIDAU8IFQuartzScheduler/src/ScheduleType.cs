/*
 * Schedule kinds: one run, period, daily, weekly, monthly.
 */
namespace UFIDA.U8.IF.QuartzScheduler
{
    /// <summary>
    /// [调度类型]枚举
    /// </summary>
    public enum ScheduleType
    {
        //单次
        Once,
        Period,
        Daily,
        Weekly,
        Monthly
    }
}

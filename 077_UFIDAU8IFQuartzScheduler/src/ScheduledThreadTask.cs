/*
 * Wraps an IScheduledTask so that ThreadPoolAssistor can run it on a pool thread. Perform ignores
 * the thread parameter and calls Execute when a task was supplied.
 */
namespace UFIDA.U8.IF.QuartzScheduler
{
    public class ScheduledThreadTask : WorkTask
    {
        IScheduledTask _scheduledTask;
        public ScheduledThreadTask(IScheduledTask scheduledTask)
        {
            _scheduledTask = scheduledTask;
        }

        public override void Perform(object threadParam)
        {
            if (_scheduledTask != null)
                _scheduledTask.Execute();
        }
    }
}

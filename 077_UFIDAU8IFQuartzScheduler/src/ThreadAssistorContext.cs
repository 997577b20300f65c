/*
 * Pairs the argument for a pool thread with that thread's slot event. SetComplete signals the
 * event, which frees the slot in ThreadPoolAssistor for the next task.
 */
using System.Threading;
namespace UFIDA.U8.IF.QuartzScheduler
{
    public class ThreadAssistorContext
    {
        public ThreadAssistorContext(EventWaitHandle completeEvent, object arg)
        {
            _completeEvent = completeEvent;
            this.Parameter = arg;
        }

        private EventWaitHandle _completeEvent;
        public object Parameter;

        public void SetComplete()
        {
            _completeEvent.Set();
        }
    }
}

/*
 * Runs work tasks on a fixed number of dedicated threads, each slot guarded by an AutoResetEvent
 * that is signalled while the slot is free. QueueUserWorkTask blocks until a slot frees, then
 * starts task.Proc with a context holding that slot's event, and WorkTask.Proc sets the event once
 * Perform returns. Dispose raises the stop event and waits for every slot before it closes the
 * handles.
 */
using System;
using System.Threading;

namespace UFIDA.U8.IF.QuartzScheduler
{
    public class ThreadPoolAssistor
    {
        private Thread[] _threadPool;
        private WaitHandle[] _threadResTickets;
        private int _capacity;
        private ManualResetEvent _stopEvent = new ManualResetEvent(false);

        public ThreadPoolAssistor(int threadCapacity)
        {
            // WaitHandle.WaitAny and WaitAll accept at most 64 handles, and index 0 holds the stop
            // event, so 63 slots is the limit. Zero or a negative value also gives 63.
            if (threadCapacity <= 0 || threadCapacity > 63)
            {
                _capacity = 63;
            }
            else
            {
                _capacity = threadCapacity;
            }
            _threadPool = new Thread[_capacity];

            _threadResTickets = new WaitHandle[_capacity + 1];
            _threadResTickets[0] = _stopEvent;
            for (int i = 1; i < _capacity + 1; i++)
            {
                _threadResTickets[i] = new AutoResetEvent(true);
            }
        }


        public void QueueUserWorkTask(IWorkTask task, object arg)
        {
            // WaitAny returns the lowest signalled index, so once the stop event at index 0 is
            // set, no new task starts.
            int pos = WaitHandle.WaitAny(_threadResTickets);
            if (pos > 0 && pos <= _capacity)
            {
                int idx = pos - 1;
                if (_threadPool[idx] != null)
                    _threadPool[idx].Join();
                _threadPool[idx] = new Thread(task.Proc);
                ThreadAssistorContext tdCtx = new ThreadAssistorContext((AutoResetEvent)_threadResTickets[pos], arg);
                _threadPool[idx].Start(tdCtx);
            }
            else if (pos != 0)
            {
                throw new Exception("没有可用的线程或AutoResetEvent的Mutex没有释放.");
            }
        }

        public void Dispose()
        {
            _stopEvent.Set();
            // Blocks until every slot event is signalled, that is, until all running tasks have
            // called SetComplete.
            WaitHandle.WaitAll(_threadResTickets);

            int idx = 0;
            for (int i = 1; i < _capacity + 1; i++)
            {
                if (_threadResTickets[i] != null)
                    _threadResTickets[i].Close();

                idx = i - 1;
                if (_threadPool[idx] != null)
                    _threadPool[idx].Join();
            }

            _stopEvent.Close();
        }
    }
}

/*
 * Base class for pool work. Proc is the thread entry: it unwraps the ThreadAssistorContext, runs
 * Perform with its Parameter, then calls SetComplete to free the slot. Perform does nothing unless
 * overridden.
 */
namespace UFIDA.U8.IF.QuartzScheduler
{
    public abstract class WorkTask : IWorkTask
    {
        public void Proc(object tdCtx)
        {
            ThreadAssistorContext threadAssistorContext = tdCtx as ThreadAssistorContext;
            this.Perform(threadAssistorContext.Parameter);
            threadAssistorContext.SetComplete();
        }

        public virtual void Perform(object threadParam)
        {
        }
    }
}

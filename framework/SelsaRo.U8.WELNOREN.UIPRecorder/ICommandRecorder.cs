using System;
using SelsaRo.U8.Framework.UIProcess;

namespace SelsaRo.U8.WELNOREN.UIPRecorder
{
    /// <summary>Records one screen's session: its start, each task it runs, its end.</summary>
    public interface ICommandRecorder
    {
        void StartRecorder(Guid recorderId, object controller, TaskResult startResult);

        void RecordTask(Task task, string taskName, DateTime start);

        void StopRecorder();
    }
}

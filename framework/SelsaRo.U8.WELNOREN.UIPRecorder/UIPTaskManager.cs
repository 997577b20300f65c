using System;
using SelsaRo.U8.Framework.Log;
using SelsaRo.U8.Framework.UIProcess;

namespace SelsaRo.U8.WELNOREN.UIPRecorder
{
    /// <summary>
    /// Writes a screen's session to the logger WELNOREN.UIPRecorder: which program it opened, then
    /// each task with its values and how long it took. Recording is on when that logger logs INFO.
    /// </summary>
    public class UIPTaskManager : ICommandRecorder
    {
        private const string LoggerName = "WELNOREN.UIPRecorder";
        private readonly U8Log __log = new U8Log(LoggerName);
        private Guid __recorderId;

        public static bool Actived
        {
            get { return new U8Log(LoggerName).IsInfoEnabled; }
        }

        public void StartRecorder(Guid recorderId, object controller, TaskResult startResult)
        {
            __recorderId = recorderId;
            __log.Info(__recorderId + " start " + controller.GetType().FullName + " " + startResult["ModuleName"] + "/" + startResult["ProgramName"]);
        }

        public void RecordTask(Task task, string taskName, DateTime start)
        {
            System.Text.StringBuilder values = new System.Text.StringBuilder();
            foreach (System.Collections.DictionaryEntry value in task)
            {
                values.Append(' ').Append(value.Key).Append('=').Append(value.Value);
            }
            __log.Info(__recorderId + " task " + taskName + values + " (" + (DateTime.Now - start).TotalMilliseconds + " ms)");
        }

        public void StopRecorder()
        {
            __log.Info(__recorderId + " stop");
        }
    }
}

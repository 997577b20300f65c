/*
 * Contract for the engine that loads every task from a configuration document and file, exposes
 * them in a dictionary keyed by string, and is started, stopped and shut down as a whole.
 */
using System.Collections.Generic;
using System.Xml;
using System.IO;

namespace UFIDA.U8.IF.QuartzScheduler
{
    public interface IScheduledTaskEngine
    {
        /// <summary>
        /// 公开，以便监控状态
        /// </summary>
        Dictionary<string, IScheduledTask> ScheduledTasks
        {
            get;
        }

        void Init(XmlDocument scheduledTasksConfigurationDom, string scheduledTasksConfigurationFile, DirectoryInfo taskStateContextDir, DirectoryInfo taskExecutorDir);


        void Start();


        void Stop();

		//增加停止方法
        void Shutdown();
       
    }
}

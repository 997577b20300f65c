/*
 * Plug-in contract for a task's work. Init receives a configuration node and a logger, and Execute
 * returns success and passes text back through msg.
 */
using System.Xml;

namespace UFIDA.U8.IF.QuartzScheduler
{
    public interface ITaskExecutor
    {
        void Init(XmlNode executorConfigurationNode, ILogHelper logger);


        /// <summary>
        /// 执行任务
        /// </summary>
        /// <param name="msg"></param>
        /// <returns>是否执行成功</returns>
        bool Execute(ref string msg);

    }
}

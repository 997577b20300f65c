/*
 * Static settings shared across the process: the sleep period of the thread that checks for task
 * changes, the loaded task schedule XML document and its file path.
 */
using System.Xml;

namespace UFIDA.U8.IF.QuartzScheduler
{
    /// <summary>
    /// 全局变量
    /// </summary>
    public class GlobalParameters
    {
        /// <summary>
        /// 检查任务变更Thread的休眠时间(ms)
        /// </summary>
        public static int TaskElapsedTime = 1000;
        /// <summary>
        /// 任务执行配置文件
        /// </summary>
        public static XmlDocument TasksScheduleConfigurationDom;

        public static string TasksScheduleConfigurationFile;


        public GlobalParameters()
        {
        }
    }
}

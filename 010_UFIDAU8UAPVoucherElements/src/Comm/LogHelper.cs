/*
 * Sends messages of any type to one lazily created U8 logger, and writes each message only when
 * that logger has the matching level enabled. Info messages also go to the debug output regardless
 * of level. The overload that takes a class and method name puts that location in front of the
 * message.
 */
using System.Diagnostics;
using SelsaRo.U8.Framework.Log;

namespace UFIDA.U8.UAP.Voucher.Elements.Comm
{
    /// <summary>
    /// 日志管理工具.用于输出日志
    /// 方法中可输入任意类型的参数
    /// 输出位置日志可以输出到U8的日志框架，也同时写到Debug中，方便编写的时候减少代码量
    /// </summary>
    public class LogHelper
    {
        /// <summary>
        /// The private constructor stops instances from being created; every member is static.
        /// </summary>
        private LogHelper()
        {
        }

        /// <summary>
        /// 初始化U8日志
        /// </summary>

        static U8Log log = null;
        /// <summary>
        /// Creates the U8Log for category "UAP" on first use and returns that same instance on
        /// later calls, so all levels share one logger.
        /// </summary>
        private static U8Log CreateU8Log()
        {
            if (log == null)
                log = new U8Log("UAP");
            return log;
        }

        /// <summary>
        /// 输出错误
        /// </summary>
        /// <param name="className">类名</param>
        /// <param name="methodName">方法名</param>
        /// <param name="message">消息</param>
        public static void WriteError(string className, string methodName, object message)
        {
            LogHelper.WriteError(Format(className, methodName, message));
        }

        /// <summary>
        /// 输出错误
        /// </summary>
        /// <param name="message">消息</param>
        public static void WriteError(object message)
        {
            if (CreateU8Log().IsErrorEnabled)
                CreateU8Log().Error(message);
        }

        /// <summary>
        /// 输出危险日志
        /// </summary>
        /// <param name="message">消息</param>
        public static void WriteWarn(object message)
        {
            if (CreateU8Log().IsWarnEnabled)
                CreateU8Log().Warn(message);
        }

        /// <summary>
        /// 输出信息日志
        /// </summary>
        /// <param name="message">消息</param>
        public static void WriteInfo(object message)
        {
            // Written to the debug output before the level check, so it appears even when info
            // logging is off.
            System.Diagnostics.Debug.WriteLine(message);

            if (CreateU8Log().IsInfoEnabled)
                CreateU8Log().Info(message);
        }


        /// <summary>
        /// 调试模式输出
        /// 本模式可通过配置文件设定是否输出到U8日志框架
        /// </summary>
        /// <param name="message">消息</param>
        public static void WriteDebug(object message)
        {
            if (CreateU8Log().IsDebugEnabled)
                CreateU8Log().Debug(message);
        }

        /// <summary>
        /// Produces e.g. className:Voucher,methodName:GetTable, then a line break and 信息：text. The
        /// message must not be null, because ToString is called on it.
        /// </summary>
        private static string Format(string className, string methodName, object message)
        {
            return string.Format("className:{0},methodName:{1},\n信息：{2}", className, methodName, message.ToString());
        }
    }

}

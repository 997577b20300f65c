/*
 * Singleton that, on creation, adds a TextWriterTraceListener on a fixed log file to
 * Debug.Listeners with AutoFlush on, so Debug output goes to that file as it is written. The
 * WriteLog overloads carry Conditional("DEBUG"), so calls to them are dropped from callers
 * compiled without DEBUG.
 */
using System;
using System.Diagnostics;

namespace SelsaRo.U8.WELNOREN.WorkFlow.Util
{
    /// <summary>
    /// 实现输出跟踪日志功能
    /// 以singleton设计模式定义
    /// </summary>
    public class Logger
    {
        private static Logger __log = null; //Logger依附的内部类的实例
        private object __lockObj;


        private Logger()
        {
            // 将所有信息输出到磁盘上名为"WelnorenWorkFlow.log"的文件中
            Debug.Listeners.Add(new TextWriterTraceListener(@"c:\WelnorenWorkFlow.log"));
            Debug.AutoFlush = true; //默认输出那些被“迫切需要的”信息

            this.__lockObj = new object();
        }

        /// <summary>
        /// 获取Singleton实例
        /// </summary>
        public static Logger Instance
        {
            get
            {
                // The logger, and with it the file listener, is created on the first read of
                // Instance and reused afterwards.
                if (__log == null)
                    __log = new Logger();
                return __log;
            }
        }

        /// <summary>
        /// 输出一般的test
        /// 只有在调试模式下才工作
        /// </summary>
        /// <param name="msg"></param>
        [Conditional("DEBUG")]
        public void WriteLog(string msg)
        {
            lock (this.__lockObj)
            {
            }
        }

        /// <summary>
        /// 输出一般的test
        /// 只有在调试模式下才工作
        /// </summary>
        /// <param name="msg">信息</param>
        /// <param name="category">目录</param>
        [Conditional("DEBUG")]
        public void WriteLog(string msg, string category)
        {
            lock (this.__lockObj)
            {
            }
        }

        /// <summary>
        /// 输出异常信息的test
        /// </summary>
        /// <param name="ex"></param>
        [Conditional("DEBUG")]
        public void WriteLog(Exception ex)
        {
            // The exception overload joins Source, StackTrace and Message with CRLF line breaks.
            string log = "Exception Source: " + ex.Source + "\r\n";
            log += "Exception StackTrace: " + ex.StackTrace + "\r\n";
            log += "Exception Message: " + ex.Message;
        }
    }
}

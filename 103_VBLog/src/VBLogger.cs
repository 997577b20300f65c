/*
 * Exposes logging to COM callers by forwarding each level call to a wrapped U8Log, created under
 * the name "VB" until SetName replaces it with one under another name. The IsXxxEnabled properties
 * report the current wrapper's level flags.
 */
using System;
using System.Runtime.InteropServices;

namespace VBLog
{
    /// <summary>
    /// COM Interface
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("59AE94EF-1DC7-4f30-B890-D1BBEF771B61")]
    public class VBLogger:IVBLog, IDisposable
    {
        /// <summary>
        /// Single target of every call here; it is set in the constructor and only swapped, never
        /// cleared.
        /// </summary>
        SelsaRo.U8.Framework.Log.U8Log log;

        /// <summary>
        /// 创建一个日志操作COM
        /// </summary>
        public VBLogger()
        {
            log = new SelsaRo.U8.Framework.Log.U8Log("VB");
        }

        #region IVBLog 成员

        /// <summary>
        /// Builds a new logger instead of renaming, so only later calls use Name and the previous
        /// instance is discarded.
        /// </summary>
        void IVBLog.SetName(string Name)
        {
            log = new SelsaRo.U8.Framework.Log.U8Log(Name);
        }

        /// <summary>
        /// Level methods pass the message object through unchanged.
        /// </summary>
        void IVBLog.Debug(object message)
        {
            log.Debug(message);
        }
        void IVBLog.Error(object message)
        {
            log.Error(message);
        }

        void IVBLog.Fatal(object message)
        {
            log.Fatal(message);
        }

        void IVBLog.Info(object message)
        {
            log.Info(message);
        }
        void IVBLog.Warn(object message)
        {
            log.Warn(message);
        }
        #endregion

        #region IVBLog 成员

        /// <summary>
        /// Read from the current logger on each access, so the value follows any SetName call.
        /// </summary>
        public bool IsDebugEnabled
        {
            get { return log.IsDebugEnabled; }
        }

        public bool IsErrorEnabled
        {
            get { return log.IsErrorEnabled; }
        }

        public bool IsFatalEnabled
        {
            get { return log.IsFatalEnabled; }
        }

        public bool IsInfoEnabled
        {
            get { return log.IsInfoEnabled; }
        }

        public bool IsWarnEnabled
        {
            get { return log.IsWarnEnabled; }
        }

        #endregion

        #region IDisposable 成员

        /// <summary>
        /// Empty, so disposing releases nothing and the logger stays usable.
        /// </summary>
        public void Dispose()
        {
        }

        #endregion
    }
}

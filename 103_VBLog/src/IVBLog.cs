using System.Runtime.InteropServices;

namespace VBLog
{
    /// <summary>
    /// The COM interface of the log for VB code: name the logger, then write at a level.
    /// </summary>
    [Guid("5D2A0C1E-4B7F-4C31-9E58-2F6A1B3C7D90"), InterfaceType(ComInterfaceType.InterfaceIsDual)]
    public interface IVBLog
    {
        void SetName(string Name);
        void Debug(object message);
        void Info(object message);
        void Warn(object message);
        void Error(object message);
        void Fatal(object message);
        bool IsDebugEnabled { get; }
        bool IsInfoEnabled { get; }
        bool IsWarnEnabled { get; }
        bool IsErrorEnabled { get; }
        bool IsFatalEnabled { get; }
    }
}

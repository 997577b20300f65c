/*
 * Defines an exception with no behavior of its own: each of the three constructors just forwards
 * to the matching System.Exception constructor, so it carries only a message and an optional inner
 * exception.
 */
using System;

namespace UFIDA.U8.IF.QuartzScheduler
{
    /// <summary>
    /// “每日计划”设置不存在异常类。
    /// </summary>
    public class DailyFrequencyMissingException : System.Exception
    {
        /// <summary>
        /// DailyFrequencyMissingException 的默认构造函数
        /// </summary>
        public DailyFrequencyMissingException() : base()
        {}

        public DailyFrequencyMissingException(string message)
            : base(message)
        { }
  
        public DailyFrequencyMissingException(string message, System.Exception innerException)
            : base(message, innerException)
        {}
    }



}

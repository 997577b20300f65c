/*
 * Exception type with no extra data. It offers the standard empty, message and
 * message-with-inner-exception constructors.
 */
using System;

namespace UFIDA.U8.IF.QuartzScheduler
{
    public class SequenceStrategyIsDoneException : Exception
    {
        public SequenceStrategyIsDoneException() { }
        public SequenceStrategyIsDoneException(string message) : base(message) { }
        public SequenceStrategyIsDoneException(string message, Exception innerException) : base(message, innerException) { }
    }
}

using System;
using System.Runtime.Serialization;

namespace SelsaRo.U8.Framework.DAC.Exceptions
{
    /// <summary>The data-access engine cannot run a definition, a parameter or a command.</summary>
    [Serializable]
    public class DACException : ApplicationException
    {
        public DACException(string message)
            : base(message)
        {
        }

        public DACException(string message, Exception innerException)
            : base(message, innerException)
        {
        }

        protected DACException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}

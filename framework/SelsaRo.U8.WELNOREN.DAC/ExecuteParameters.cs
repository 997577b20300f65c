using System;
using System.Collections;

namespace SelsaRo.U8.WELNOREN.DAC
{
    /// <summary>
    /// Values for a named SQL command, by parameter name ("@MoId", ...). Output parameters are
    /// read back from the same collection after the command ran.
    /// </summary>
    [Serializable]
    public class ExecuteParameters : Hashtable
    {
        public ExecuteParameters()
        {
        }

        /// <summary>The values of the given collection, by the same names.</summary>
        public ExecuteParameters(IDictionary values)
            : base(values)
        {
        }

        protected ExecuteParameters(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }
    }
}

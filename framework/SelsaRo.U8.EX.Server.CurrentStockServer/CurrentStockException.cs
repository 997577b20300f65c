using System;
using System.Runtime.Serialization;

namespace SelsaRo.U8.EX.Server.CurrentStockServer
{
    /// <summary>A voucher would take more stock than is on hand.</summary>
    [Serializable]
    public class CurrentStockException : ApplicationException
    {
        public CurrentStockException(string message)
            : base(message)
        {
        }

        protected CurrentStockException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}

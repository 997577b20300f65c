using System;
using System.Data;

namespace SelsaRo.U8.IM.Server.DAC.Interfaces
{
    /// <summary>Posts quantity changes of arrivals back to their orders and source vouchers.</summary>
    public interface IBackFillDAC
    {
        void DoFillBack(BackFillEntityCollection entities);
        void DoBackFillWhenAddDelete(string id, string objectId, string operation, string sourceUfts);
    }
}

using System;
using System.Data;
using SelsaRo.U8.IM.Common;

namespace SelsaRo.U8.IM.Server.DAC.Interfaces
{
    /// <summary>Queues the current-stock changes of arrivals for the stock ledger.</summary>
    public interface ICurrentStockDAC
    {
        void InsertDataToEntryLedgerBufferByAutoIds(string objectId, CurrentStockChangeAction action, int id, string autoids);
        void InsertDataToEntryLedgerBufferById(string objectId, CurrentStockChangeAction action, int id);
    }
}

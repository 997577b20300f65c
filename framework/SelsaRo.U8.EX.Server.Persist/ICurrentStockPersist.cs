namespace SelsaRo.U8.EX.Server.Persist
{
    /// <summary>The stock ledger buffer: what a voucher's change does to the stock, for the stock ledger to take up.</summary>
    public interface ICurrentStockPersist
    {
        void InsertDataToEntryLedgerBuffer(string objectId, CurrentStockChangeAction action, int id);

        void InsertDataToEntryLedgerBuffer(string objectId, CurrentStockChangeAction action, int id, string autoids);
    }
}

namespace SelsaRo.U8.EX.Server.Persist
{
    /// <summary>What a voucher's change does to the stock ledger buffer.</summary>
    public enum CurrentStockChangeAction
    {
        ActionNew,
        UnconsignSaveFromConsignSave,
        VoucherModifiedAction,
        VoucherUnchangedAction,
        VoucherDeleteAction,
        VoucherLineClosedAction,
        DaghterCancelClosedAction
    }
}
